/*
 * Trains and evaluates a least-squares support vector regression model with a Gaussian kernel,
 * reusing the kernel builder and conjugate gradient solver from MyLssvc. TrainLssvr sets up the
 * bordered system with a ones column and the targets as right-hand side, and PredictLssvr adds
 * weighted kernel values to the bias. SingleRun_ModelEva splits the data, trains, predicts both
 * sets, maps outputs back through the stored mean and std vectors, writes CSV files and returns
 * six error measures. MultipleRun_ModelEva repeats that run, then prints and saves the mean and
 * standard deviation of each measure.
 */
using System;
using System.Linq;

using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;



namespace Lssvr_Program_Version1
{
    class MyLssvr
    {
        /// <summary>
        /// Same layout as the classifier struct; PredictLssvr reads Alpha, Beta, Sigma and Xtr_m,
        /// while Ytr_m is kept only as a copy of the targets.
        /// </summary>
        public struct LssvrModelStruct
        {
            public double[,] Alpha;
            public double Beta;
            public double Gama;
            public double Sigma;
            public double[,] Xtr_m;
            public double[,] Ytr_m;
        }



        /// <summary>
        /// Repeats SingleRun_ModelEva RunNumber times with the same settings; the spread across
        /// runs comes from whatever differs per call, such as the random starting vector in
        /// TrainLssvr.
        /// </summary>
        public static void MultipleRun_ModelEva(string DataLoc, int RunNumber, int Nd, int DimX, double Gama, double Sigma, double TestRate)
        {
            // CreateDirectory also creates D:/DataSet if needed, which SingleRun_ModelEva later
            // writes to directly.
            if (!Directory.Exists("D:/DataSet/Lssvr_Multiple_Run"))
            {
                Directory.CreateDirectory("D:/DataSet/Lssvr_Multiple_Run");
            }

            
            double[] rmseTrainingArray = new double[RunNumber];
            double[] mapeTrainingArray = new double[RunNumber];
            double[] rsquareTrainingArray = new double[RunNumber];

            double[] rmseTestingArray = new double[RunNumber];
            double[] mapeTestingArray = new double[RunNumber];
            double[] rsquareTestingArray = new double[RunNumber];

            for (int i = 0; i < RunNumber; i++)
            {
                Console.WriteLine("Current run = {0}/{1}.", i + 1, RunNumber);
                double[,] ModelPerformance = new double[6, 1];
                // Rows of the returned 6 x 1 matrix are RMSE, MAPE and R-squared on training, then
                // the same three on testing.
                ModelPerformance = SingleRun_ModelEva(DataLoc, Nd, DimX, Gama, Sigma, TestRate);
                rmseTrainingArray[i] = ModelPerformance[0, 0];
                mapeTrainingArray[i] = ModelPerformance[1, 0];
                rsquareTrainingArray[i] = ModelPerformance[2, 0];
                rmseTestingArray[i] = ModelPerformance[3, 0];
                mapeTestingArray[i] = ModelPerformance[4, 0];
                rsquareTestingArray[i] = ModelPerformance[5, 0];
            }

            // Mean and std are taken over runs for each measure; with RunNumber 1 each mean is
            // just that run's value.
            double rmseTrainingMean = 0, mapeTrainingMean = 0, rsquareTrainingMean = 0;
            double rmseTrainingStd = 0, mapeTrainingStd = 0, rsquareTrainingStd = 0;
            rmseTrainingMean = MyMatrix.ComputeVectorMean(rmseTrainingArray);
            mapeTrainingMean = MyMatrix.ComputeVectorMean(mapeTrainingArray);
            rsquareTrainingMean = MyMatrix.ComputeVectorMean(rsquareTrainingArray);

            rmseTrainingStd = MyMatrix.ComputeVectorStd(rmseTrainingArray);
            mapeTrainingStd = MyMatrix.ComputeVectorStd(mapeTrainingArray);
            rsquareTrainingStd = MyMatrix.ComputeVectorStd(rsquareTrainingArray);

            double rmseTestingMean = 0, mapeTestingMean = 0, rsquareTestingMean = 0;
            double rmseTestingStd = 0, mapeTestingStd = 0, rsquareTestingStd = 0;
            rmseTestingMean = MyMatrix.ComputeVectorMean(rmseTestingArray);
            mapeTestingMean = MyMatrix.ComputeVectorMean(mapeTestingArray);
            rsquareTestingMean = MyMatrix.ComputeVectorMean(rsquareTestingArray);

            rmseTestingStd = MyMatrix.ComputeVectorStd(rmseTestingArray);
            mapeTestingStd = MyMatrix.ComputeVectorStd(mapeTestingArray);
            rsquareTestingStd = MyMatrix.ComputeVectorStd(rsquareTestingArray);


            Console.WriteLine("***************************");
            Console.WriteLine("Average Training Result");
            // Printed without labels in the order RMSE, MAPE, R-squared.
            Console.WriteLine(rmseTrainingMean);
            Console.WriteLine(mapeTrainingMean);
            Console.WriteLine(rsquareTrainingMean);

            Console.WriteLine("***************************");
            Console.WriteLine("Average Testing Result");
            Console.WriteLine(rmseTestingMean);
            Console.WriteLine(mapeTestingMean);
            Console.WriteLine(rsquareTestingMean);

            Console.WriteLine("***************************");

            double[,] meanResultsTraining = new double[3, 1];
            meanResultsTraining[0, 0] = rmseTrainingMean;
            meanResultsTraining[1, 0] = mapeTrainingMean;
            meanResultsTraining[2, 0] = rsquareTrainingMean;

            double[,] stdResultsTraining = new double[3, 1];
            stdResultsTraining[0, 0] = rmseTrainingStd;
            stdResultsTraining[1, 0] = mapeTrainingStd;
            stdResultsTraining[2, 0] = rsquareTrainingStd;

            double[,] meanResultsTesting = new double[3, 1];
            meanResultsTesting[0, 0] = rmseTestingMean;
            meanResultsTesting[1, 0] = mapeTestingMean;
            meanResultsTesting[2, 0] = rsquareTestingMean;

            // Same 3 x 1 layout as the three arrays above, written with an initializer.
            double[,] stdResultsTesting = new double[3, 1] { { rmseTestingStd }, { mapeTestingStd }, { rsquareTestingStd } };

            // Fixed paths, so each call overwrites the previous results.
            string TrainingMeanLoc = "D:/DataSet/Lssvr_Multiple_Run/ModelResultMeanTraining.csv";
            MyMatrix.WriteMatrixToCsvFile(meanResultsTraining, TrainingMeanLoc);
            string TestingMeanLoc= "D:/DataSet/Lssvr_Multiple_Run/MeanTesting.csv";
            MyMatrix.WriteMatrixToCsvFile(meanResultsTesting, TestingMeanLoc);
            
            string TrainingStdLoc = "D:/DataSet/Lssvr_Multiple_Run/StdTraining.csv";
            MyMatrix.WriteMatrixToCsvFile(stdResultsTraining, TrainingStdLoc);
            string TestingStdLoc = "D:/DataSet/Lssvr_Multiple_Run/StdTesting.csv";
            MyMatrix.WriteMatrixToCsvFile(stdResultsTesting, TestingStdLoc);

        }




        /// <summary>
        /// Splits, trains, predicts, converts outputs back to the original range and returns six
        /// measures. The mean and std vectors get DimX + 1 entries, one more than the input columns,
        /// and are used for that conversion.
        /// </summary>
        public static double[,] SingleRun_ModelEva(string DataLoc, int Nd, int DimX, double Gama, double Sigma, double TestRate)
        {

            //Nd = Number of sample size
            //DimX = Dimension of input samples
            //1. Split Training and Testing from Total Dataset. Use ratio method here.   
            int TestSize = Convert.ToInt32(Math.Round(Nd * TestRate));
            // Example: Nd 360 with TestRate 0.1 rounds 36.0 to 36 test rows, leaving 324 for
            // training; Math.Round rounds halves to even by default.
            int TrainSize = Nd - TestSize;
            double[,] Xtr = new double[TrainSize, DimX];
            double[,] Ytr = new double[TrainSize, 1];
            double[,] Xte = new double[TestSize, DimX];
            double[,] Yte = new double[TestSize, 1];
            // One entry per input column plus one for the output; ConvertOutputToOriginalRange
            // uses these to undo scaling on Y.
            double[] MeanVector = new double[DimX + 1];
            double[] StdVector = new double[DimX + 1];
            MyML.CreateRegTrainTestDataSetsVer2(DataLoc, DimX, Nd, ref Xtr, ref Ytr, ref Xte, ref Yte, ref MeanVector, ref StdVector, TestRate);



            // Solved in the scaled units the split produced; outputs are converted back only after
            // prediction.
            LssvrModelStruct LssvrModel = TrainLssvr(Xtr, Ytr, Gama, Sigma);

            //3. Prediction
            double[,] Yrc = PredictLssvr(LssvrModel, Xtr);

            //4. Compute Predicted Y with
            double[,] Ypre = PredictLssvr(LssvrModel, Xte);//Yhattest

            //5. Performance
            Ytr = MyML.ConvertOutputToOriginalRange(MeanVector, StdVector, Ytr);
            // Targets and predictions go through the same conversion so the error measures compare
            // values in the original units.
            Yrc = MyML.ConvertOutputToOriginalRange(MeanVector, StdVector, Yrc);

            Yte = MyML.ConvertOutputToOriginalRange(MeanVector, StdVector, Yte);
            Ypre = MyML.ConvertOutputToOriginalRange(MeanVector, StdVector, Ypre);

            // Each pair of columns is actual then predicted; these files are overwritten on every
            // run, so after MultipleRun_ModelEva only the last run remains.
            MyMatrix.WriteMatrixToCsvFile(MyMatrix.Append_Two_Matrix_Xaxis(Ytr, Yrc), "D:/DataSet/TrainResult.csv");
            MyMatrix.WriteMatrixToCsvFile(MyMatrix.Append_Two_Matrix_Xaxis(Yte, Ypre), "D:/DataSet/TestResult.csv");



            //Training Result:
            double rmseTraining = MyML.ComputeRmse(Ytr, Yrc);
            double mapeTraining = MyML.ComputeMape(Ytr, Yrc);
            double rsquareTraining = MyML.ComputeRSquare(Ytr, Yrc);
            //Testing Result:
            double rmseTesting = MyML.ComputeRmse(Yte, Ypre);
            double mapeTesting = MyML.ComputeMape(Yte, Ypre);
            double rsquareTesting = MyML.ComputeRSquare(Yte, Ypre);

            // Order must match the indices MultipleRun_ModelEva reads: training RMSE, MAPE,
            // R-squared, then testing.
            double[,] model_performance = new double[6, 1] { { rmseTraining }, { mapeTraining }, { rsquareTraining }, { rmseTesting }, { mapeTesting }, { rsquareTesting } };

            MyMatrix.WriteMatrixToCsvFile(model_performance, "D:/DataSet/ModelPerformance_SingleRun.csv");
            Console.WriteLine("Model Performance");
            MyMatrix.PrintMatrix(model_performance);
            return model_performance;
        }




        /// <summary>
        /// Each prediction is sum over i of K(x, x_i) * alpha_i plus Beta; unlike the classifier
        /// there is no label factor and no sign step.
        /// </summary>
        public static double[,] PredictLssvr(LssvrModelStruct LssvrModel, double[,] Xte)
        {
            int numberSample = Xte.GetLength(0);
            double[,] Yhat = new double[numberSample, 1];
            int numberRowA = LssvrModel.Xtr_m.GetLength(0);
            double[,] KerMat = new double[1, numberRowA];
            double[,] KerMatAplhaTr = new double[1, numberRowA];
            double Yred;

            for (int k = 0; k < numberSample; k++)
            {
                // One 1 x N kernel row per test sample, built from the Sigma stored at training
                // time.
                KerMat = MyLssvc.ConstructGaussKernelMatrix(MyMatrix.ExtractMatrixRow(Xte, k), LssvrModel.Xtr_m, LssvrModel.Sigma);

                Yred = 0;
                for (int i = 0; i < numberRowA; i++)
                {
                    KerMatAplhaTr[0, i] = KerMat[0, i] * LssvrModel.Alpha[i, 0];
                    Yred = Yred + KerMatAplhaTr[0, i];
                }
                Yhat[k, 0] = Yred + LssvrModel.Beta;
            }
            return Yhat;
        }



        /// <summary>
        /// Solves [[0, 1^T], [1, Omega + I/Gama]] [b; alpha] = [0; y] for N training rows and
        /// returns the model with copies of the training data.
        /// </summary>
        public static LssvrModelStruct TrainLssvr(double[,] Xtr, double[,] Ytr, double Gama, double Sigma)
        {
            int NumberTrainingSample = Xtr.GetLength(0);
            double[,] I = MyMatrix.CreateEyeMatrix(NumberTrainingSample);
            double[,] Omega = MyLssvc.ConstructGaussKernelMatrix(Xtr, Xtr, Sigma);

            // Diagonal regularization I / Gama; Gama 10 adds 0.1 to each kernel diagonal entry.
            double[,] OnedivGama = MyMatrix.MultiplyMatrixWithScalar(I, 1 / Gama);
            double[,] Ztemp = MyMatrix.Add2Matrix(Omega, OnedivGama);
            // Top row [0, 1, ..., 1], the constraint that the coefficients sum to zero.
            double[,] Coefficientrow = new double[1, NumberTrainingSample + 1]; // Assume that N =4, then Range is from 0, 1,2,3,4
            for (int i = 0; i < NumberTrainingSample + 1; i++)
            {
                if (i == 0)
                    Coefficientrow[0, i] = 0;

                if (i > 0)
                    Coefficientrow[0, i] = 1;

            }

            double[,] Zcofficient = MyMatrix.Append_Two_Matrix_Xaxis(MyMatrix.GenerateOnesMatrix(NumberTrainingSample,1), Ztemp);
            // Ones column beside the regularized kernel matrix, with the row above stacked on top,
            // gives the symmetric (N+1) x (N+1) matrix.
            double[,] Zinv = MyMatrix.Append_Two_Matrix_Yaxis(Coefficientrow, Zcofficient);

            // Right-hand side is 0 for the constraint row followed by each training target in
            // order.
            double[,] Yco = new double[NumberTrainingSample + 1, 1];

            for (int i = 0; i < NumberTrainingSample + 1; i++)
            {
                if (i == 0)
                    Yco[i, 0] = 0;

                if (i > 0)
                    Yco[i, 0] = Ytr[i - 1, 0];
            }

            double tol = 0.000000000000000000000000000001;
            int maxiter = 10;
            Random r = new Random();
            // Random start from a new unseeded Random, so repeated calls can return different
            // coefficients when the solve stops early.
            double[,] x0 = MyMatrix.GenerateRandMatrix(NumberTrainingSample + 1, 1, r);
            // Tolerance 1e-30 with up to 10 outer passes; the solution vector holds the bias
            // first, then one coefficient per training row.
            double[,] x = MyLssvc.ConjugateGradientLinearSystem(Zinv, Yco, x0, tol, maxiter);
            double Beta = x[0, 0];

            double[,] alphaval = new double[NumberTrainingSample, 1];

            for (int i = 0; i < NumberTrainingSample; i++)
            {
                alphaval[i, 0] = x[i + 1, 0];
            }

            //3. Define a LSSVR model structure
            LssvrModelStruct LssvrModel = new LssvrModelStruct();

            //4. Assign value to the LSSVR model structure (it's easier to extract it later when used to predict Y)
            LssvrModel.Beta = Beta;
            LssvrModel.Alpha = MyMatrix.CopyMatrixValue(alphaval);
            LssvrModel.Gama = Gama;
            LssvrModel.Sigma = Sigma;
            // Training inputs are copied because every later prediction needs them to build kernel
            // rows.
            LssvrModel.Xtr_m = MyMatrix.CopyMatrixValue(Xtr);
            LssvrModel.Ytr_m = MyMatrix.CopyMatrixValue(Ytr);


            return LssvrModel;

        }

    }
}
