/*
 * Trains and applies a two-class least-squares support vector classifier with a Gaussian kernel,
 * scored against labels -1 and +1. TrainLssvc builds one bordered linear system from the
 * label-weighted kernel matrix and solves it with ConjugateGradientLinearSystem. It stores the
 * bias, the coefficients and copies of the training data in a LssvcModelStruct. PredictLssvc reads
 * that struct back, so prediction uses the same Sigma and training rows as training.
 * SingleRunTemplate chains loading, splitting, training, prediction and scoring for one fixed
 * dataset, and ConstructGaussKernelMatrix is shared with the regression code.
 */
using System;


namespace Lssvr_Program_Version1
{
    class MyLssvc
    {
        /// <summary>
        /// Everything PredictLssvc needs: the solved system plus copies of the training inputs and
        /// labels, because each prediction sums over every training row.
        /// </summary>
        public struct LssvcModelStruct
        {
            /// <summary>
            /// One coefficient per training row (N x 1), taken from entries 1..N of the solved
            /// system vector.
            /// </summary>
            public double[,] Alpha;
            /// <summary>
            /// Bias term, entry 0 of the solved system vector, added to every decision value.
            /// </summary>
            public double Beta;
            public double Gama;
            public double Sigma;
            public double[,] Xtr_m;
            public double[,] Ytr_m;
        }

       
        /// <summary>
        /// Fixed example run: 360 samples with 16 inputs plus one label column, gamma 10 and sigma
        /// 0.2, printing performance on both training and test sets.
        /// </summary>
        public static void SingleRunTemplate()
        {
            int Nd = 360;
            int DimX = 16;
            string DataLoc = "D:/DataSet/" + "DataSet" + DimX + ".csv";
            
            double Gama = 10;
            double Sigma = 0.2;
            MyMatrix.GetMatrixFromCsvFile(DataLoc, Nd, DimX + 1);

            double TrainingTestingDivisionRate = 0.9;
            // With Nd = 360 and a rate of 0.9 the product is 324.0, so 324 rows train and 36 test.
            int TrainSamplesSize = Convert.ToInt16(Nd * TrainingTestingDivisionRate);
            int TestSamplesSize = Nd - TrainSamplesSize;

            double[,] Xtr = new double[TrainSamplesSize, DimX];
            double[,] Ytr = new double[TrainSamplesSize, 1];
            double[,] Xte = new double[TestSamplesSize, DimX];
            double[,] Yte = new double[TestSamplesSize, 1];

            double[] MeanVector = new double[DimX];
            double[] StdVector = new double[DimX];

            // Fills the four preallocated arrays in place, so their sizes must already match the
            // split computed above.
            MyML.CreateTrainTestDataSets_2Class(DataLoc, DimX, Nd, ref Xtr, ref Ytr, ref Xte, ref Yte, ref MeanVector, ref StdVector);

            LssvcModelStruct LssvcModel = TrainLssvc(Xtr, Ytr, Gama, Sigma);

            int numberSample = Xtr.GetLength(0);
            double[,] vtrp = new double[numberSample, 1];
            double[,] Yhatval = new double[numberSample, 1];
            // Predicting on the training rows themselves gives the training (resubstitution)
            // performance printed below.
            PredictLssvc(LssvcModel, Xtr, ref vtrp, ref Yhatval);

            int numberTestSample = Xte.GetLength(0);
            double[,] vtep = new double[numberTestSample, 1];
            double[,] Yhattest = new double[numberTestSample, 1];
            PredictLssvc(LssvcModel, Xte, ref vtep, ref Yhattest);

            // The -1 and 1 arguments match the values SignValue produces in PredictLssvc.
            double[,] TrainingPerfIndices = MyML.TwoClassPerformance(Ytr, Yhatval, -1, 1);
            double[,] TestingPerfIndices = MyML.TwoClassPerformance(Yte, Yhattest, -1, 1);

            Console.WriteLine("TrainingPerfIndices");
            MyMatrix.PrintMatrix(TrainingPerfIndices);

            Console.WriteLine("TestingPerfIndices");
            MyMatrix.PrintMatrix(TestingPerfIndices);            

        }

        /// <summary>
        /// Decision value for each row is sum over i of K(x, x_i) * alpha_i * y_i plus Beta,
        /// written to Vtep; Ytep gets its sign. Both arrays must already have at least as many rows
        /// as Xte.
        /// </summary>
        public static void PredictLssvc(LssvcModelStruct LssvcModel, double[,] Xte, ref double[,] Vtep, ref double[,] Ytep)
        {
            int NumbTesting = Xte.GetLength(0);
            int NumbTraining = LssvcModel.Xtr_m.GetLength(0);
            double[,] KerMat = new double[1, NumbTraining];
            double[,] KerMatAplhaTr = new double[1, NumbTraining];         
            double YredTemp;

            for (int k = 0; k < NumbTesting; k++)
            {
                // A 1 x N row of kernel values between test row k and every stored training row.
                KerMat = ConstructGaussKernelMatrix(MyMatrix.ExtractMatrixRow(Xte, k), LssvcModel.Xtr_m, LssvcModel.Sigma);

                YredTemp = 0;
                for (int i = 0; i < NumbTraining; i++)
                {
                    KerMatAplhaTr[0, i] = KerMat[0, i] * LssvcModel.Alpha[i, 0] * LssvcModel.Ytr_m[i, 0];
                    YredTemp = YredTemp + KerMatAplhaTr[0, i];
                }
                Vtep[k, 0] = YredTemp + LssvcModel.Beta;
                Ytep[k, 0] = MyMatrix.SignValue(Vtep[k, 0]);
            }

        }

        public static LssvcModelStruct TrainLssvc(double[,] Xtr, double[,] Ytr, double gama, double s)
        {
            int NumbTraining = Xtr.GetLength(0);
            double[,] I = MyMatrix.CreateEyeMatrix(NumbTraining);
            double[,] Omega = ConstructGaussKernelMatrix(Xtr, Xtr, s);
            // Omega_ij = y_i * y_j * K(x_i, x_j), to match the alpha_i * y_i that PredictLssvc uses.
            for (int i = 0; i < NumbTraining; i++)
                for (int j = 0; j < NumbTraining; j++)
                    Omega[i, j] = Omega[i, j] * Ytr[i, 0] * Ytr[j, 0];

            // Adding I / gamma to the diagonal is the regularization; a larger gamma shrinks it,
            // for example gamma 10 adds 0.1 to each diagonal entry.
            double[,] OnedivGama = MyMatrix.MultiplyMatrixWithScalar(I, 1 / gama);
            double[,] Ztemp = MyMatrix.Add2Matrix(Omega, OnedivGama);
            // Top row of the bordered matrix is [0, y_1 .. y_N], the equality constraint sum
            // alpha_i y_i = 0.
            double[,] Coefficientrow = new double[1, NumbTraining + 1]; // Assume that N =4, then Range is from 0, 1,2,3,4
            for (int i = 0; i < NumbTraining + 1; i++)
            {
                if (i == 0)
                    Coefficientrow[0, i] = 0;

                if (i > 0)
                    Coefficientrow[0, i] = Ytr[i - 1, 0];
            }

            double[,] Zcofficient = MyMatrix.Append_Two_Matrix_Xaxis(Ytr, Ztemp);
            // Stacks that row over [Ytr | Omega + I/gamma], giving the (N+1) x (N+1) system [[0,
            // y^T], [y, Omega + I/gamma]] [b; alpha] = [0; 1].
            double[,] Zinv = MyMatrix.Append_Two_Matrix_Yaxis(Coefficientrow, Zcofficient);

            // Right-hand side: 0 for the constraint row and 1 for each sample row.
            double[,] Yco = new double[NumbTraining + 1, 1];

            for (int i = 0; i < NumbTraining + 1; i++)
            {
                if (i == 0)
                    Yco[i, 0] = 0;

                if (i > 0)
                    Yco[i, 0] = 1;
            }

            // At 1e-30 the residual test rarely ends the solve, so maxiter mostly decides how long
            // it runs.
            double tol = 0.000000000000000000000000000001;
            int maxiter = 10;
            Random r = new Random();
            // A new unseeded Random each call gives a different starting vector, so coefficients
            // can differ between calls when the solver stops before converging.
            double[,] x0 = MyMatrix.GenerateRandMatrix(NumbTraining + 1, 1, r);
            double[,] Alpha = ConjugateGradientLinearSystem(Zinv, Yco, x0, tol, maxiter);
            double Beta = Alpha[0, 0];

            double[,] alphaval = new double[NumbTraining, 1];

            for (int i = 0; i < NumbTraining; i++)
            {
                alphaval[i, 0] = Alpha[i + 1, 0];
            }
            LssvcModelStruct LssvcModel = new LssvcModelStruct();
            LssvcModel.Beta = Beta;
            LssvcModel.Alpha = MyMatrix.CopyMatrixValue(alphaval);
            LssvcModel.Gama = gama;
            LssvcModel.Sigma = s;
            LssvcModel.Xtr_m = MyMatrix.CopyMatrixValue(Xtr);
            LssvcModel.Ytr_m = MyMatrix.CopyMatrixValue(Ytr);

            return LssvcModel;

        }


        /// <summary>
        /// Builds the rows(Xa) x rows(Xb) matrix of MyML.RBF_Kernel values between each row of Xa
        /// and each row of Xb; called with one test row it yields a single kernel row.
        /// </summary>
        public static double[,] ConstructGaussKernelMatrix(double[,] Xa, double[,] Xb, double s)
        {
            int numberRowA = Xa.GetLength(0);
            int numberRowB = Xb.GetLength(0);

            double[,] KerMat = new double[numberRowA, numberRowB];

            for (int i = 0; i < numberRowA; i++)
            {
                for (int j = 0; j < numberRowB; j++)
                {
                    double[,] t1 = MyMatrix.ExtractMatrixRow(Xa, i);
                    double[,] t2 = MyMatrix.ExtractMatrixRow(Xb, j);
                    KerMat[i, j] = MyML.RBF_Kernel(t1, t2, s);
                }

            }

            return KerMat;

        }

        /// <summary>
        /// Row-wise Gaussian kernel exp(-||x_i - y_i||^2 / (2 KerPar^2)) between matching rows of x
        /// and y, which must have equal shapes; returns one value per row.
        /// </summary>
        public static double[,] RBF_Kernel_Batch(double[,] x, double[,] y, double KerPar)
        {
            //Redundant Function with Better Matrix Design in Program
            //Bishop (1995) 
            double[,] matrixSubstract = MyMatrix.Substract2Matrix(x, y);
            int numberRow_c = x.GetLength(0);
            int numberColumn_c = x.GetLength(1);
            double[,] matrixPowSquare = new double[numberRow_c, numberColumn_c];

            for (int i = 0; i < numberRow_c; i++)
            {
                for (int j = 0; j < numberColumn_c; j++)
                {
                    matrixPowSquare[i, j] = matrixSubstract[i, j] * matrixSubstract[i, j];
                }
            }

            double[,] sumSquare = MyMatrix.Sum_Row_Matrix(matrixPowSquare);
            double KerPar_Sqr = KerPar * KerPar;

            double[,] ValueRBF = new double[numberRow_c, 1];


            for (int i = 0; i < numberRow_c; i++)
            {
                // Example: squared distance 0.08 with KerPar 0.2 gives exp(-0.08 / 0.08) =
                // exp(-1), about 0.368.
                ValueRBF[i, 0] = Math.Exp((-1) * sumSquare[i, 0] / (2 * KerPar_Sqr));
            }
            return ValueRBF;

        }

        /// <summary>
        /// Conjugate gradient on A x = b from x0, returning the updated copy of x0; x0 itself is
        /// not changed.
        /// </summary>
        public static double[,] ConjugateGradientLinearSystem(double[,] A, double[,] b, double[,] x0, double Tol, int MaxIter)
        {
            //Y. Saad, Iterative Methods for Sparse Linear Systems, SIAM, 2003.
            //https://web.stanford.edu/class/cme324/saad-ch6.pdf
            int numberRow = b.GetLength(0);
            double[,] tempX = MyMatrix.CopyMatrixValue(x0);
            double[,] Ax0 = MyMatrix.MultiplyMatrix(A, tempX);
            double[,] rMat = MyMatrix.Substract2Matrix(b, Ax0);
            double rTrOld = MyMatrix.MultiplyMatrix(MyMatrix.TransposeMatrix(rMat), rMat)[0, 0];
            double rTrNew = 0;
            double[,] p = MyMatrix.CopyMatrixValue(rMat);

            // Outer loop stops once the residual norm falls to Tol or MaxIter passes are done.
            for (int k = 0; Math.Sqrt(rTrOld) > Tol && k < MaxIter; k++)
            {
                // Each outer pass runs up to numberRow conjugate gradient steps, checking only for
                // an exactly zero residual between them, so the total can reach MaxIter times
                // numberRow steps.
                for (int i = 0; i < numberRow; i++)
                {
                    double[,] Ap = MyMatrix.MultiplyMatrix(A, p);
                    double[,] pTrAp = MyMatrix.MultiplyMatrix(MyMatrix.TransposeMatrix(p), Ap);
                    // Step length r^T r / p^T A p; a zero pTrAp makes this infinite or NaN.
                    double lamda = rTrOld / pTrAp[0, 0];

                    int numberRow_temp = tempX.GetLength(0);
                    for (int j = 0; j < numberRow_temp; j++)
                    {
                        tempX[j, 0] = tempX[j, 0] + lamda * p[j, 0];
                        rMat[j, 0] = rMat[j, 0] - lamda * Ap[j, 0];
                    }

                    rTrNew = MyMatrix.MultiplyMatrix(MyMatrix.TransposeMatrix(rMat), rMat)[0, 0];
                    for (int j = 0; j < numberRow_temp; j++)
                    {
                        // New search direction is the residual plus (new r^T r / old r^T r) times
                        // the old direction.
                        p[j, 0] = rMat[j, 0] + (rTrNew / rTrOld) * p[j, 0];
                    }
                    rTrOld = rTrNew;
                    // An exactly zero residual would make the next step length 0 / 0, so the loop
                    // stops here.
                    if (rTrOld == 0)
                    {
                        break;
                    }

                }
            }
            return tempX; 

        }

    }
}
