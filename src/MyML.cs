using System;
using System.Linq;
using System.IO;
using System.Threading.Tasks;

namespace Lssvr_Program_Version1
{
    /// <summary>
    /// Static helpers for loading, z-score scaling, random train/test splitting, simple models and
    /// quality measures. Matrices are double[,], with column vectors as N x 1.
    /// </summary>
    class MyML
    {
        public static void SeperateData_2Class_Template()
        { 
        // Nd and Dx must match the file exactly. The loader is asked for Nd rows of Dx + 1
        // columns, with the label in the last column.
        int Nd = 40;
        int Dx = 8;

        //Step 1: Load a matrix from a comma delimited CSV file
        double[,] RawData = new double[Nd,Dx+1];
        RawData = MyMatrix.GetMatrixFromCsvFile("D:/DataSet/" + "DataSetDemo.csv",
        Nd, Dx+1);

            //Step 2: Zscore Normalize the Matrix's Data and Separate matrix into NormalizedData_X & NormalizedData_Y
            double[,] NormalizedData = new double[Nd, Dx + 1];// Combined: NormalizedData_X & NormalizedData_Y;
            double[,] NormalizedData_X = new double[Nd, Dx];// part X from NormalizedData;
            double[,] NormalizedData_Y = new double[Nd, 1]; // part Y from NormalizedData;
            // The label column is left unnormalized, so the comparisons against -1 and 1 below
            // still match.
            ZscoreNormalized_ForClass(RawData,
            ref NormalizedData, ref NormalizedData_X, ref NormalizedData_Y);


            //Section 3: Separate Data_Y into two classes of -1 and 1


            //Step 3.1: find N(-1) and N(1)

            double NegLabel = -1;
            double PosLabel = 1;
            int Sum_C1 = 0;
            int Sum_C2 = 0;
            for (int i = 0; i < Nd; i++)
            {
                // Labels are compared as exact doubles. Rows labelled anything other than -1 or 1
                // are counted in neither class.
                if (NormalizedData_Y[i, 0] == NegLabel)
                {
                    Sum_C1 += 1;
                }
                if (NormalizedData_Y[i, 0] == PosLabel)
                {
                    Sum_C2 += 1;
                }
            }
            Console.WriteLine("Sum_C1 = {0}", Sum_C1);
            Console.WriteLine("Sum_C2 = {0}", Sum_C2);  

            //Step 3.2: Create NormDataFile_C1 and NormDataFile_C2

            double[,] NormDataFile_C1 = new double[Sum_C1, Dx + 1];
            double[,] NormDataFile_C2 = new double[Sum_C2, Dx + 1];


            int Row_C1 = 0;
            int Row_C2 = 0;
            // The copy keeps the original row order within each class. Rows with other labels are
            // dropped.
            for (int i = 0; i < Nd; i++)
            {
                if (NormalizedData_Y[i, 0] == NegLabel)
                {
                    for (int j = 0; j < Dx + 1; j++)
                    {
                        NormDataFile_C1[Row_C1, j] = NormalizedData[i, j];
                    }
                    Row_C1 += 1;
                }
                if (NormalizedData_Y[i, 0] == PosLabel)
                {
                    for (int j = 0; j < Dx + 1; j++)
                    {
                        NormDataFile_C2[Row_C2, j] = NormalizedData[i, j];
                    }
                    Row_C2 += 1;
                }
            }

            //Step 3.3: Print NormDataFile_C1 and NormDataFile_C2
          
            Console.WriteLine("NormalizedData_C1");
            MyMatrix.PrintMatrix(NormDataFile_C1);
            Console.WriteLine("NormalizedData_C2");
            MyMatrix.PrintMatrix(NormDataFile_C2);
        }

        /// <summary>
        /// Step 1: Zscore normalize the data matrix into NormalizedData with corresponding NormalizedData_X and NormalizedData_Y
        /// </summary>
        /// <param name="RawData"> Original Data from CSV-Loaded file </param>
        /// <param name="NormalizedData"> Normalized data combined matrix X and matrix Y</param>
        /// <param name="NormalizedData_X"> Independent Normalized Matrix X contained in NormalizedData</param>
        /// <param name="NormalizedData_Y"> Dependent Normalized Matrix Y contained in NormalizedData</param>
        public static void ZscoreNormalized_ForClass(double[,] RawData,
            ref double[,] NormalizedData, ref double[,] //Combined: NormalizedData_X & NormalizedData_Y
            NormalizedData_X, ref double[,] NormalizedData_Y// Separate into matrix X and matrix Y
            )
        {
            //Step 1: Extract the Matrix from RawData then Normalize it and save to NormalizedData

            //Step 1.1: Find how many rows and columns in X and Y matrix
            int NoRow = RawData.GetLength(0);
            // The last column is treated as the label, and all earlier columns as features.
            int NoColumns_X = RawData.GetLength(1) - 1;
            double[,] Matrix_X = new double[NoRow, NoColumns_X];

            //Step 1.2: Move data from RawData with specified row and column size and extrat into Matrix_X
            for (int j = 0; j < NoRow; j++)
            {
                for (int k = 0; k < NoColumns_X; k++)
                {
                    Matrix_X[j, k] = RawData[j, k];
                }
            }

            //Step 1.3: Find Mean and STD of Matrix_X
            //variable for store data into ZscoreNormalizeData Function
            double[] Mean_Matrix_X = new double[NoColumns_X];
            double[] Std_Matrix_X = new double[NoColumns_X];


            //Step 1.4: Use ZscoreNormalizeData Function to normailize the Matrix_X
            MyML.ZScoreNormalizeData(Matrix_X, ref NormalizedData_X,
                ref Mean_Matrix_X, ref Std_Matrix_X);



            //Step 2:Find NormalizedData_Y by extracting the last column of RawData

            NormalizedData_Y = MyMatrix.ExtractMatrixColumn(RawData, NoColumns_X);

            //Step 3: Create NormalizedData from NormalizedData_X and NormalizedData_Y

            //Step 3.1: Use for loop to record data from corresponding Matrix@Normalized variable
            // to NormalizedData
            for (int i = 0; i < NoRow; i++)
            {
                for (int j = 0; j < NoColumns_X + 1; j++)
                {
                    if (j < NoColumns_X)
                    {
                        NormalizedData[i, j] = NormalizedData_X[i, j];
                    }
                    else
                    {
                        NormalizedData[i, j] = NormalizedData_Y[i, 0];
                    }
                }
            }

        }


        /// <summary>
        /// Create Training and Testing Data Set from ondisk Data Set
        /// </summary>
        /// <param name="Dx">Number of features</param>
        /// <param name="Nd">Number of data</param>
        /// <param name="Nd_tr"> training set number</param>
        /// <param name="Nd_te">testing set number</param>
        /// <param name="DataLoc">Data storage location</param>
        /// <param name="DataWriteLoc">Location prefix for the written CSV data files</param>
        /// <param name="LabelCaseNegPos">Data label{-1,1}</param>
        /// <param name="LabelCase12">Data label{1,2}</param>
        public static void CreateTrainTestData(int Dx, int Nd,//variable for creating training testing data set
            int Nd_tr, int Nd_te, string DataLoc, string DataWriteLoc, bool LabelCaseNegPos, bool LabelCase12)
        {
            //Step 1: Decalre matrix variable     
            double[,] Xtr = new double[Nd_tr, Dx];
            double[,] Xte = new double[Nd_te, Dx];
            double[,] Ytr = new double[Nd_tr, 1];
            double[,] Yte = new double[Nd_te, 1];

            //Step 2: Create new Data Training and Testing Data Set
            double[] MeanData = new double[Dx];
            double[] StdData = new double[Dx];
            CreateTrainTestDataSets_2Class(DataLoc, Dx, Nd, ref Xtr, ref Ytr, ref Xte, ref Yte, ref MeanData, ref StdData);
            
            // Step 3: Convert {-1,1}-label to {0,1}-label
            if (LabelCaseNegPos == true)
            {
                for (int i = 0; i < Nd_tr; i++)
                {
                    if (Ytr[i, 0] == -1)
                    {
                        Ytr[i, 0] = 0;
                    }
                }

                for (int i = 0; i < Nd_te; i++)
                {
                    if (Yte[i, 0] == -1)
                    {
                        Yte[i, 0] = 0;
                    }
                }
            }

            //Step 3 Convert {1,2}-label to {0,1}-label

            if (LabelCase12 == true)
            {
                for (int i = 0; i < Nd_tr; i++)
                {
                    // Every label is shifted down by one unconditionally. Any label outside {1,2}
                    // moves as well, for example 3 becomes 2.
                    Ytr[i, 0] = Ytr[i, 0] - 1;
                }

                for (int i = 0; i < Nd_te; i++)
                {
                    Yte[i, 0] = Yte[i, 0] - 1;
                }
            }
            //Step 3: Write Training and TestingSet to 
            
            MyMatrix.WriteMatrixToCsvFile(Xtr, DataWriteLoc+"Xtr.csv");
            MyMatrix.WriteMatrixToCsvFile(Xte, DataWriteLoc+"Xte.csv");
            MyMatrix.WriteMatrixToCsvFile(Ytr, DataWriteLoc+"Ytr.csv");
            MyMatrix.WriteMatrixToCsvFile(Yte, DataWriteLoc+"Yte.csv");
        }


        /// <summary>
        /// RBF Kernel for calcualte Gram Matrix and for Predicted Value
        /// </summary>
        /// <param name="X1">x_i for Gram Matrix and x for Predicted Value</param>
        /// <param name="X2">x_j Gram Matrix and x_i Predicted Value </param>
        /// <param name="Sigma">Sigma value of kernel</param>
        /// <returns></returns>
        public static double RBF_Kernel(double[,] X1, double[,] X2,
            double Sigma)
        {
            //Step 0: Square for difference of two vectors pow(norm(X1-X2),2)
            double SquareForDifOfVector = Math.Pow(MyMatrix.Distance2Vector
                (X1, X2), 2);

            //Step 1:Find Numerator by multiply -1 and SquareofDiferenceofVector
            double Numer = -1 * SquareForDifOfVector;
            // Step 2: Find Denominator of RBF function
            double Denom = 2 * Sigma * Sigma;

            //Step 3: Find exponent of RBF kernel
            double RBF_Kernel_Result = (Numer / Denom);

            // Step 4: return the result of RBF Kernel
            return Math.Exp(RBF_Kernel_Result);
            

        }

        /// <summary>
        /// Compute Performance of classifer for 2-class classification Task
        /// </summary>
        /// <param name="L"></param>
        /// <param name="Lp"></param>
        /// <param name="NegLabel"></param>
        /// <param name="PosLabel"></param>
        /// <returns></returns>
        public static double[,] TwoClassPerformance(double[,] L, double[,] Lp, double NegLabel, double PosLabel)
        {
            //step 1: Initial Variable:CAR,TP,TN,FP,FN,Precision,
            //Recall,Specificity,FMeasure

            double CAR = ComputeCAR(L, Lp);
            double TP = ComputeTP(L, Lp, PosLabel);
            double TN = ComputeTN(L, Lp, NegLabel);
            double FP = ComputeFP(L, Lp, NegLabel, PosLabel);
            double FN = ComputeFN(L, Lp, NegLabel, PosLabel);
            double Precision;
            double Recall;
            double Specificity;
            double FMeasure;

            //Step 2:Calculate Precision, Recall, Specificity and FMeasure
            if (TP + FP != 0)
            {
                Precision = TP / (TP + FP);
            }
            else Precision = -1000;
            if (TP + FN != 0)
            {
                Recall = TP / (TP + FN);
            }
            else Recall = -1000;
            if (TN + FP != 0)
            {
                Specificity = TN / (TN + FP);
            }
            else Specificity = -1000;
            if (((2 * TP) + FP + FN) != 0)
            {
                FMeasure = (2 * TP) / ((2 * TP) + FP + FN);
            }
            else FMeasure = -1000;

            //Step 3: Return the Performance of the classifer
            double[,] CPerf = new double[9, 1]
            {{CAR},
             {TP},
             {TN},
             {FP},
             {FN},
             {Precision},
             {Recall},
             {Specificity},
             {FMeasure}
            };

            return CPerf;
        }
        /// <summary>
        /// Compute Performance of classifer for Multi-class classification Task
        /// </summary>
        /// <param name="Ltr"> actual value from training data</param>
        /// <param name="Ltrp">predicted data from training data</param>
        /// <param name="No"> Number of class out there!</param>
        /// <returns></returns>
        public static double[,] MultiClassPerformance(double[,] Ltr, double[,] Ltrp,
            int No)
        {
            /////////////Step 1: Declare variables!!
            int NoC1 = Ltr.GetLength(0);
            double[,] PCT = new double[No, 1];
            double[,] NNk = new double[No, 1];

            /////////Step 2: For loop for calculate summation!!
            for (int i = 0; i < NoC1; i++)
            {
                for (int j = 0; j < No; j++)
                {
                    // Classes are expected to be labelled 1..No. Rows with any other label are
                    // counted in no class.
                    if (Ltr[i, 0] == (j + 1)) NNk[j, 0] += 1;
                    if (Ltr[i, 0] == (j + 1) && Ltrp[i, 0] == (j + 1)) PCT[j, 0] += 1;
                }
            }

            /////////Step 3: Initial variables then Create a Perfomace for each classification 
            double[,] PCT_Perc = new double[No, 1];
            for (int i = 0; i < No; i++)
            {
                // A class that never appears in Ltr gives 0 / 0, which stores NaN. A class with 3
                // of 4 rows right gives 75.
                PCT_Perc[i, 0] = (100 * PCT[i, 0]) / NNk[i, 0];
            }

            //////////Step 4: Compute Perfomance of the classifer 
            //CAR= Correct Classification Rate!!
            
            double CAR = ComputeCAR(Ltrp, Ltr);
            // Row 0 holds the overall CAR. Rows 1..No hold the percentage correct for classes
            // 1..No.
            double[,] CPerf = new double[No + 1, 1];
            CPerf[0,0] = CAR;
            
            for (int i = 1; i < No + 1; i++)
            {
                CPerf[i, 0] = PCT_Perc[i-1,0];
            }

            return CPerf;
        }

        /// <summary>
        /// Check for File is exist or not
        /// </summary>
        /// <param name="FileLoc"> FileName </param>
        /// <returns></returns>
        public static bool CheckFileExist(string FileLoc)
        {
            // The result is false when the path is invalid, inaccessible, or names a directory.
            if (File.Exists(FileLoc))
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Create specific folder!!
        /// </summary>
        /// <param name="FolderLoc">Folder Location</param>
        public static void CreateFolder(string FolderLoc) //Create Folder call as Files/ or location+folder)
        {
            //Step 1: Initial Variable
            string PatternFolder = FolderLoc;

            //Step 2: check if Pattern File Not Exist means Create new one
            if (!Directory.Exists(PatternFolder))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(PatternFolder);
            }

        }
        /// <summary>
        /// Display Regression test performance Measurement
        /// </summary>
        /// <param name="Yte"></param>
        /// <param name="Ytep"></param>
        public static void DispRegTestPerf(double[,] Yte, double[,] Ytep)
        {
            //Step 1: Compute RSME, MAPE, 
            double RMSEte = ComputeRmse(Yte, Ytep);
            // The actual values come first so that the percentage is taken relative to them.
            double MAPEte = ComputeMape(Yte, Ytep);
            double R2te = ComputeRSquare(Yte, Ytep);

            Console.WriteLine("RMSEte = " + RMSEte);
            Console.WriteLine("MAPEte = " + MAPEte);
            Console.WriteLine("R2te = " + R2te);
        }
        public static void DispRegTrainPerf(double[,] Ytr, double[,] Ytrp)
        {
            // Compute Regresson Performance
            double RMSEtr = ComputeRmse(Ytr, Ytrp);
            // The actual values come first so that the percentage is taken relative to them.
            double MAPEtr = ComputeMape(Ytr, Ytrp);
            double R2tr = ComputeRSquare(Ytr, Ytrp);

            Console.WriteLine("RMSEtr = " + RMSEtr);
            Console.WriteLine("MAPEtr = " + MAPEtr);
            Console.WriteLine("R2tr = " + R2tr);
        }


        /// <summary>
        /// Read Data from the specific location and the save to Xtr, Ytr, Xte, and Yte
        /// for 2-class classification task
        /// </summary>
        /// <param name="DataLoc">Where to collect data</param>
        /// <param name="Dx">Number of columns of the feaatures</param>
        /// <param name="Nd">for matrix sizing</param>
        /// <param name="Xtr">Training features matrix</param>
        /// <param name="Ytr">training label matrix</param>
        /// <param name="Xte">Testing features matrix</param>
        /// <param name="Yte">Testing label matrix</param>
        /// <param name="MeanData">Vector of mean values</param>
        /// <param name="StdData">Vector of std values</param>
        public static void CreateTrainTestDataSets_2Class(string DataLoc,
            int Dx, int Nd,
            ref double[,] Xtr,
            ref double[,] Ytr,
            ref double[,] Xte, //Nd_te
            ref double[,] Yte,
            ref double[] MeanData,
            ref double[] StdData)
        {
            // Step 1: Initial variable according to related input variable
            
            int Nd_te = Xte.GetLength(0);
            // The test size is taken from the row count of the Xte array the caller allocated. The
            // caller's Xte and Yte must have Nd_te rows, and Xtr and Ytr must have Nd - Nd_te
            // rows.
            int Nd_tr = Nd - Nd_te;

            //Step 2: Import Data File from Data Location and move to RawData variable
            double[,] RawData = new double[Nd, Dx + 1];
            RawData = MyMatrix.GetMatrixFromCsvFile(DataLoc, Nd, Dx + 1);

            // Step 3: zScore normalize the features of RawData


            //Step 3.1: Initial Data!!
            double[,] Xdata = new double[Nd, Dx];
            double[,] RawX = new double[Nd, Dx];
            for (int i = 0; i < Nd; i++)
            {
                for (int j = 0; j < Dx; j++)
                {
                    RawX[i, j] = RawData[i, j];

                }
            }

            // Step 3.2: Where ZScoreNormalizeData is for normalizes raw data matrix 
            //with no class labels to zscore normalized data matrix and return 
            //MeanData, StdData
            ZScoreNormalizeData(RawX, ref Xdata, ref MeanData, ref StdData);


            /* Step 4: combine Normalized data with RawDataY column and remember classlabel is in
            last Dx column*/
            double[,] AllDataSet = new double[Nd, Dx + 1];
            for (int i = 0; i < Nd; i++)
            {
                for (int j = 0; j < Dx + 1; j++)
                {
                    if (j < Dx)
                    {
                        AllDataSet[i, j] = Xdata[i, j];
                    }
                    else
                    {
                        // The label column is copied from RawData as it is, not normalized. Labels
                        // such as -1 and 1 keep their values for the comparisons done later.
                        AllDataSet[i, j] = RawData[i, j];
                    }
                }
            }

            //Step 5: avoid access violations to the TrainDataSet and 
            //TestDataSet variables by initializing them with fixed sizes

            //Step 6: Call RandomSamplingTrTeData function to perform the sampling operation 
            double[,] TrainDataSet = new double[Nd_tr, Dx + 1];
            double[,] TestDataSet = new double[Nd_te, Dx + 1];

            // An unseeded Random draws a different split on every call, so two runs on the same
            // file give different training and test sets.
            Random rand = new Random();

            

            // Call RandomSamplingTrTeData Function
            RandomSamplingTrTeData(AllDataSet,// Fixed input
            rand,// Fixed Input
            Nd_tr, Nd_te,// Fixed Input
             ref TrainDataSet,
            ref TestDataSet
            );

            CreateXtrYtrXteYte(TrainDataSet, TestDataSet,
                ref Xtr, ref Ytr, ref Xte, ref Yte);
        }

        /// <summary>
        /// Create training and testing data sets for regression tasks
        /// </summary>
        /// <param name="DataLoc">data storage location</param>
        /// <param name="Dx">int variable Dimesion of x</param>
        /// <param name="Nd">Number of Data</param>
        /// <param name="Xtr">Independent data matrix for training data </param>
        /// <param name="Ytr">Dependent data matrix for training data </param>
        /// <param name="Xte">Independent data matrix for testing data </param>
        /// <param name="Yte">Dependent data matrix for testing data</param>
        /// <param name="MeanData">Vector of mean values</param>
        /// <param name="StdData">Vector of std values</param>
        public static void CreateRegTrainTestDataSets(
            string DataLoc, int Dx, int Nd,
            ref double[,] Xtr, 
            ref double[,] Ytr,
            ref double[,] Xte,
            ref double[,] Yte, 
            ref double[] MeanData,
            ref double[] StdData)
        {
            // Step 1: Initial variable according to related input variable
            int Nd_te = Convert.ToInt32(Math.Round(Nd * 0.1));
            int Nd_tr = Nd - Nd_te;

            //Step 2: Import Data File from Data Location and move to RawData variable
            double[,] RawData = new double[Nd, Dx + 1];
             RawData = MyMatrix.GetMatrixFromCsvFile(DataLoc, Nd, Dx + 1);


            //Step 3: Normalize the data matrix 
            //with no clasis labels to zscore normalized data matrix

            
            // Initial new RawX matrix with Nd row and Dx + 1 col
            double[,] RawX = new double[Nd, Dx + 1];
            // Unlike the 2-class path, every column is normalized here, including the label
            // column. MeanData and StdData must therefore hold Dx + 1 entries, and the last entry
            // describes Y.
            ZScoreNormalizeData(RawData, ref RawX, ref MeanData, ref StdData);


            //Step 4: avoid access violations to the TrainDataSet and 
            //TestDataSet variables by initializing them with fixed sizes

            //Step 5: Call RandomSamplingTrTeData function to perform the sampling operation 
            double[,] TrainDataSet = new double[Nd_tr, Dx + 1];
            double[,] TestDataSet = new double[Nd_te, Dx + 1];

            // An unseeded Random gives a new split on each call, so results are not reproducible
            // between runs.
            Random rand = new Random();

            // Call RandomSamplingTrTeData Function
            RandomSamplingTrTeData(RawX,// Fixed input
            rand,// Fixed Input
            Nd_tr, Nd_te,// Fixed Input
            ref TrainDataSet,
            ref TestDataSet
            );

            //Step 6. Create Xtr, Ytr,Xte and Yte from created training and testing variables
            CreateXtrYtrXteYte(TrainDataSet, TestDataSet,
                ref Xtr, ref Ytr, ref Xte, ref Yte);
        }

        /// <summary>
        /// Read Data from the specific location and the save to Xtr, Ytr, Xte, and Yte
        /// for Regression Task
        /// </summary>
        /// <param name="DataLoc">Where to collect data</param>
        /// <param name="Dx">Number of columns of the feaatures</param>
        /// <param name="Nd">for matrix sizing</param>
        /// <param name="Xtr">Training features matrix</param>
        /// <param name="Ytr">training label matrix</param>
        /// <param name="Xte">Testing features matrix</param>
        /// <param name="Yte">Testing label matrix</param>
        /// <param name="MeanData">Vector of mean values</param>
        /// <param name="StdData">Vector of std values</param>
        /// <param name="TestRate">Testing rate</param>
        public static void CreateRegTrainTestDataSetsVer2(
            string DataLoc, int Dx, int Nd,
            ref double[,] Xtr,
            ref double[,] Ytr,
            ref double[,] Xte,
            ref double[,] Yte,
            ref double[] MeanData,
            ref double[] StdData, double TestRate)
        {
            // Step 1: Initial variable according to related input variable
            int Nd_te = Convert.ToInt32(Math.Round(Nd * TestRate));
            int Nd_tr = Nd - Nd_te;

            //Step 2: Import Data File from Data Location and move to RawData variable
            double[,] RawData = new double[Nd, Dx + 1];
             RawData = MyMatrix.GetMatrixFromCsvFile(DataLoc, Nd, Dx + 1);


            //Step 3: Normalize the data matrix 
            //with no clasis labels to zscore normalized data matrix

            // Initial new RawX matrix with Nd row and Dx + 1 col
            double[,] RawX = new double[Nd, Dx + 1];
            // Every column is normalized, including the target column, so MeanData and StdData
            // must have Dx + 1 entries. ConvertOutputToOriginalRange reads the last of them to
            // undo the scaling on Y.
            ZScoreNormalizeData(RawData, ref RawX, ref MeanData, ref StdData);


            //Step 4: avoid access violations to the TrainDataSet and 
            //TestDataSet variables by initializing them with fixed sizes

            //Step 5: Call RandomSamplingTrTeData function to perform the sampling operation 
            double[,] TrainDataSet = new double[Nd_tr, Dx + 1];
            double[,] TestDataSet = new double[Nd_te, Dx + 1];

            // An unseeded Random gives a new split on each call, so results are not reproducible
            // between runs.
            Random rand = new Random();

            // Call RandomSamplingTrTeData Function
            RandomSamplingTrTeData(RawX,// Fixed input
            rand,// Fixed Input
            Nd_tr, Nd_te,// Fixed Input
            ref TrainDataSet,
            ref TestDataSet
            );

            //Step 6. Create Xtr, Ytr,Xte and Yte from created training and testing variables
            CreateXtrYtrXteYte(TrainDataSet, TestDataSet,
                ref Xtr, ref Ytr, ref Xte, ref Yte);
        }

        /// <summary>
        /// predict output ˆY= WX for linear perceptron neural network
        /// </summary>
        /// <param name="W">weight vector</param>
        /// <param name="X"> new batch data for output</param>
        /// <returns></returns>
        public static double[,] LinearPerceptron_Batch_Predict(double[,] W, double[,] X)
        {
            // Step 1: declare variables
            int Nd = X.GetLength(0);
            // Dx is the full column count of X, so it includes a bias column if X has one. W must
            // have the same length.
            int Dx = X.GetLength(1);

            double[,] Y = new double[Nd, 1];
            
            //Step 2: predicte output ˆY= WX
            for (int i = 0; i < Nd; i++)
            {
                // Each row is passed on as a 1 x Dx matrix so the dot product can be taken with
                // the 1 x Dx weight row.
                double[,] Xtr_i = new double[1, Dx];
                Xtr_i = MyMatrix.ExtractMatrixRow(X, i);
                Y[i, 0] = LinearPerceptronPredict(W, Xtr_i);
            }

            return Y;
        }
        /// <summary>
        /// find distance between matricx A and B
        /// </summary>
        /// <param name="A">M x N Matrix A</param>
        /// <param name="B">M x N Matrix B</param>
        /// <returns></returns>
        public static double EuDist_Matrix(double[,] A, double[,] B)
        {
            //sqrt( sum((a-b)^2))
            //Step 1: declare and initial Euclidean distance
            double EuDist = 0;

            //Step 2:Calculate Mathematical expression for Euclidean Distance
            for (int i = 0; i < A.GetLength(0); i++)
            {
                for (int j = 0; j < A.GetLength(1); j++)
                {
                    // A and B must have the same shape. Only A's dimensions drive the loops.
                    EuDist += (A[i, j] - B[i, j]) * (A[i, j] - B[i, j]);
                }
            }
            // return distance from Sqrt(
            return Math.Sqrt(EuDist);
        }
        /// <summary>
        /// Train LMS algorithm
        /// </summary>
        /// <param name="Xtr_bias">training features with bias column</param>
        /// <param name="Ytr">training targets</param>
        /// <param name="MaxIter">maximum iteration</param>
        /// <param name="rand">use for generate random weight</param>
        /// <returns></returns>
        public static double[,] LinearPerceptronTrain(double[,] Xtr_bias,
            double[,] Ytr,
            int MaxIter, Random rand)
        {

            //Step 1: Find How Many Nd and Dx
            int Nd = Xtr_bias.GetLength(0);
            // Dx counts only the features. The extra column is the ones column added by
            // AddBiasToXtr, which the weight vector covers with its own entry.
            int Dx = Xtr_bias.GetLength(1) - 1;

            double[,] Xtr = new double[1, Dx + 1]; // For row data
            double y = 0;

            double[,] Yp = new double[Nd, 1];
            double[,] DWtmp = new double[1, Dx + 1];
            double[,] DWtmp_prev = new double[1, Dx + 1];

            //Step 2: Declare variables:     learnRate, momentRate,
            //Dw, Dw(k-1), weight, y_i, e_ki,x_ki

            double momentRate = 0.8;
            double learnRate = 0.01;

            // Generate random weight
            double[,] weight = new double[1, Dx + 1];
            // The starting weights are drawn from a Gaussian with mean 0 and std 1, so two calls
            // given the same seeded Random start from the same point.
            weight = MyMatrix.GenerateStandardGaussianRandMatrix(1, Dx + 1, 0, 1, rand);
            
            double[,] weight_prev = new double[1, Dx + 1];


            double e_ki; //Error for each weight
            int iter = 0;

            double[,] weight_best = new double[1, Dx + 1];
            // The starting minimum is 10000, so the first epoch whose training RMSE is below that
            // value gives weight_best, and each later one only when its RMSE is lower still.
            double Min_rmse_tr = 10000;

            int MaxPochIter = 2; // Use in iteration for pochs
            int pochsIter = 0;
            while (pochsIter < MaxPochIter)
            {
                iter = 0;
                // Step 3.3: Un-randomly pick MaxIter examples from Xtr_bias and use LMS training
                // algorithm in the slides to update weight. This step is for implemming batch-learning
                // algorithm
                while (iter < MaxIter)
                {
                    // Create a for-loop for newdata with Xtr_bias size and init e_ki for saving error for each weight

                    for (int i = 0; i < Nd; i++)
                    {
                        //Create another for-loop to store xtr data for find y 
                        for (int j = 0; j < Dx + 1; j++)
                        {
                            Xtr[0, j] = Xtr_bias[i, j];
                        }
                        // Create y by using weight vector and Xtr vector
                        y = LinearPerceptronPredict(weight, Xtr);


                        // Find Error => ek = yk - y
                        e_ki = Ytr[i, 0] - y;
                        for (int j = 0; j < Dx + 1; j++)
                        {
                            // Each step is the LMS gradient term learnRate * error * input plus
                            // momentRate times the previous step. With learnRate 0.01, error 2,
                            // input 1 and previous step 0.5, the step is 0.02 + 0.4 = 0.42.
                            DWtmp[0, j] = learnRate * e_ki * Xtr[0, j] + weight_prev[0, j] * momentRate;
                            weight[0, j] = weight[0, j] + DWtmp[0, j];
                        }
                        weight_prev = DWtmp;
                        Yp[i, 0] = y;
                    }
                    // RMSE is computed over the predictions recorded during the pass, each of
                    // which was made before that row's own update.
                    double rmse_tr = MyML.ComputeRmse(Ytr, Yp);
                    if (rmse_tr < Min_rmse_tr)
                    {
                        Min_rmse_tr = rmse_tr;
                        weight_best = MyMatrix.CopyMatrixValue(weight);
                    }
                    iter += 1;

                }
                pochsIter += 1;
            }
           
            return weight_best;
        }

        /// <summary>
        /// predict output ˆY= WX for linear perceptron neural network
        /// </summary>
        /// <param name="W">weight vector</param>
        /// <param name="Xtr_i">new data for output</param>
        /// <returns></returns>
        public static double LinearPerceptronPredict(double[,] W, double[,] Xtr_i)
        {
            // By Using Matrix Dot Product Function
            return MyMatrix.DotProduct2Matrix(W, Xtr_i);
        }

        /// <summary>
        /// Add bias to feature data for the easiness in model weight training
        /// </summary>
        /// <param name="Xtr">feature matrix before adding bias</param>
        /// <returns></returns>
        public static double[,] AddBiasToXtr(double[,] Xtr)
        {
            double[,] Xtr_bias = new double[Xtr.GetLength(0), Xtr.GetLength(1) + 1];
            double[,] temps = new double[Xtr.GetLength(0), 1];
            // A column of ones lets the bias be learned as an ordinary weight. The result has one
            // more column than Xtr.
            temps = MyMatrix.GenerateOnesMatrix(Xtr.GetLength(0), 1);
            Xtr_bias = MyMatrix.AppendColLeftMatrix(Xtr, temps);
            return Xtr_bias;


        }


        /// <summary>
        /// Multivariable linear regression function
        /// </summary>
        /// <param name="Xtr">Independent training data</param>
        /// <param name="Ytr">Dependent training data</param>
        /// <returns></returns>
        public static double[,] MultLinearReg(double[,] Xtr, double[,] Ytr)
        {
            //Step 1: Find How many row and columns
            int Nd = Xtr.GetLength(0);
            int D = Xtr.GetLength(1);

            //Step2: Implement matrix operation
            //W = (X^T X)^-1 X^T Y
            double[,] XT = new double[D, Nd];
            XT = MyMatrix.TransposeMatrix(Xtr);

            double[,] XXT = new double[D, D];
            XXT = MyMatrix.MultiplyMatrix(XT, Xtr);// Matrix multiplication


            double[,] InvXXT = new double[D, D];
            InvXXT = MyMatrix.MatrixInverse(XXT);

            double[,] Temp1 = new double[D, Nd];

            Temp1 = MyMatrix.MultiplyMatrix(InvXXT, XT);// Matrix Multiplication

            double[,] MlR = new double[D, 1];
            // The result is a D x 1 weight column, in the same column order as Xtr.
            MlR = MyMatrix.MultiplyMatrix(Temp1, Ytr);

            //Step 3: Return Variable MlR as a out put of function

            return MlR;
        }



        /// <summary>
        /// Compute true positive of performance measrement
        /// </summary>
        /// <param name="Ca"></param>
        /// <param name="Cp"></param>
        /// <param name="PosLabel"></param>
        /// <returns></returns>
        public static double ComputeTP(double[,] Ca, double[,] Cp, double PosLabel)
        {
            int TP = 0; //Variable for Comparison

            // Step 1: Compare if Actual Class(Ca) and predicted Class(Cp) values both 
            // equal to PosLabel then increment variable TP

            for (int i = 0; i < Ca.GetLength(0); i++)
            {
                if (Ca[i, 0] == PosLabel && Cp[i, 0] == PosLabel)
                {
                    TP += 1;
                }
            }
            //Return variable as double TP
            return Convert.ToDouble(TP);
        }
        /// <summary>
        /// Compute false positive of performance measrement
        /// </summary>
        /// <param name="Ca"></param>
        /// <param name="Cp"></param>
        /// <param name="NegLabel"></param>
        /// <param name="PosLabel"></param>
        /// <returns></returns>
        public static double ComputeFP(double[,] Ca, double[,] Cp, double NegLabel, double PosLabel)
        {
            int FP = 0; //Variable for Comparison
            // Step 1: Compare if Actual Class(Ca) is NegLabel and predcit class(Cp) is PosLabel
            // then incraease value of FP variable

            for (int i = 0; i < Ca.GetLength(0); i++)
            {
                if (Ca[i, 0] == NegLabel && Cp[i, 0] == PosLabel)
                {
                    FP += 1;
                }
            }
            //Return variable as double FP
            return Convert.ToDouble(FP);
        }
        /// <summary>
        /// Compute true negative of performance measrement
        /// </summary>
        /// <param name="Ca"></param>
        /// <param name="Cp"></param>
        /// <param name="NegLabel"></param>
        /// <returns></returns>
        public static double ComputeTN(double[,] Ca, double[,] Cp, double NegLabel)
        {
            int TN = 0; //Variable for Comparison

            // Step 1: Compare if Actual Class(Ca) and predicted Class(Cp) values both 
            // equal to NegLabel then increment variable TN

            for (int i = 0; i < Ca.GetLength(0); i++)
            {
                if (Ca[i, 0] == NegLabel && Cp[i, 0] == NegLabel)
                {
                    TN += 1;
                }
            }
            //Return variable as double TN
            return Convert.ToDouble(TN);
        }

        /// <summary>
        /// Compute false negative of performance measrement
        /// </summary>
        /// <param name="Ca"></param>
        /// <param name="Cp"></param>
        /// <param name="NegLabel"></param>
        /// <param name="PosLabel"></param>
        /// <returns></returns>
        public static double ComputeFN(double[,] Ca, double[,] Cp, double NegLabel, double PosLabel)
        {
            int FN = 0; //Variable for Comparison
            // Step 1: Compare if Actual Class(Ca) is PosLabel and predcit class(Cp) is NegLabel
            // then incraease value of FN variable

            for (int i = 0; i < Ca.GetLength(0); i++)
            {
                if (Ca[i, 0] == PosLabel && Cp[i, 0] == NegLabel)
                {
                    FN += 1;
                }
            }
            //Return variable as double FN
            return Convert.ToDouble(FN);
        }

        /// <summary>
        /// Compute correct classification rate
        /// </summary>
        /// <param name="Ca">actual class</param>
        /// <param name="Cp">predicted class</param>
        /// <returns></returns>
        public static double ComputeCAR(double[,] Ca, double[,] Cp)
        {
            int CAR = 0; //Variable for Comparison

            // Step 1: when actual class matches
            // the predicted class then increment CAR
            // where consider (Ca == Cp) => (100%)
            
            for (int i = 0; i < Ca.GetLength(0); i++)
            {
                if (Ca[i, 0] == Cp[i, 0])
                {
                    CAR += 1;
                }
            }
            //Return double variable CAR dividing by the number of outputs
            // Returning of Percetage CAR
            return Convert.ToDouble(CAR) * 100 / (Ca.GetLength(0));
        }

        /// <summary>
        /// Compute the root mean square  error between Y and Y_O
        /// </summary>
        /// <param name="Y_O">output of the estimator</param>
        /// <param name="Data_Y">Actual Y value</param>
        /// <returns></returns>
        public static double ComputeRmse(double[,] Y_O, double[,] Data_Y)
        {
            //step 1: find sum of  square error of Y_O and Data_Y matrix
            double RMSE = 0;

            for (int i = 0; i < Y_O.GetLength(0); i++)
            {
                RMSE += ((Y_O[i, 0] - Data_Y[i, 0]) * (Y_O[i, 0] - Data_Y[i, 0]));

            }

            //step 2: Divide with  number of Y matrix
            RMSE /= (Y_O.GetLength(0));

            // Step 3: Find Square root of RMSE
            RMSE = Math.Sqrt(RMSE);

            // Step 4: Return Value of RMSE variable
            return RMSE;
        }

        /// <summary>
        /// mean absolute percetage error between Y and YO
        /// </summary>
        /// <param name="Data_Y">Actual Y value</param>
        /// <param name="Y_O">output of the estimator</param>
        /// <returns></returns>
        public static double ComputeMape(double[,] Data_Y, double[,] Y_O)
        {
            // Step 1: Find Sum of  MAPE by Create for-loop for Data_Y & Y_O matrix
            double MAPE = 0;

            for (int i = 0; i < Data_Y.GetLength(0); i++)
            {
                // Zero entries in Data_Y and Y_O are overwritten in place with 0.00001, so the
                // caller's arrays change after this call. The replacement keeps the division below
                // finite. For example, an actual value of 0 against a prediction of 1 adds about
                // 99999, that is 9999900 percent, to the sum.
                if (Data_Y[i, 0] == 0)
                {
                    Data_Y[i, 0] = 0.00001;
                }
               
                if (Y_O[i, 0] == 0)
                {
                    Y_O[i, 0] = 0.00001;
                }
                MAPE += Math.Abs((Data_Y[i, 0] - Y_O[i, 0]) / (Data_Y[i, 0]));
            }

            //Step 2: Take average
            MAPE = MAPE*100 / (Data_Y.GetLength(0));


            // Return variable MAPE as double
            return MAPE;
        }

        /// <summary>
        /// Normalizes the function RawData to Z-score to NormalizedData, 
        /// and store the mean and standard deviation into MeanData vector 
        /// and StdData vecto
        /// </summary>
        /// <param name="RawData">original Raw Data matrix transfer in</param>
        /// <param name="NormalizedData">Normalized Raw-Data matrix after complete 
        /// calculation out</param>
        /// <param name="MeanData">Mean Data matrix</param>
        /// <param name="StdData">Standard deviation matrix</param>
        public static void ZScoreNormalizeData(double[,] RawData, ref double[,] NormalizedData,
            ref double[] MeanData, ref double[] StdData)
        {
            // MeanData and StdData must already have at least as many entries as RawData has
            // columns. They are filled in place, one entry per column.
            int ROW = RawData.GetLength(0);
            // Step 2.1: Create for-loop from column of the RawData variable
            for (int j = 0; j < RawData.GetLength(1); j++)
            {
                // Step 2.2 Initial temp variable for check RawData variable
                double[] temp = new double[ROW]; //number of row not col

                // Step 2.3 Check RawData variable # of rows & store data to temp[] variavle
                for (int i = 0; i < RawData.GetLength(0); i++)
                {
                    temp[i] = RawData[i, j];
                }

                //Step 2.4 Find Mean data by Call ComputeVectorMean Function from MyMatrix class
                MeanData[j] = MyMatrix.ComputeVectorMean(temp);

                //Step 2.5 Find Standard Deviation data by Call ComputeVectorStd Function
                //from MyMatrix class
                StdData[j] = MyMatrix.ComputeVectorStd(temp);
            }

            //Step 3.1 from MeanData and StdData, call back all new create data from
            //previous for loop. Create for loop for # of row and col in RawDta variable
            for (int i = 0; i < RawData.GetLength(0); i++)
            {
                for (int j = 0; j < RawData.GetLength(1); j++)
                {
                    // A column with zero standard deviation divides by zero here, which yields NaN
                    // or Infinity in that column. NormalizedData must already be allocated with
                    // the same shape as RawData, because it is written and not created. For
                    // example, a value of 6 in a column with mean 4 and std 2 becomes 1.
                    NormalizedData[i, j] = (RawData[i, j] - MeanData[j]) / StdData[j];
                }
            }


        }



        /// <summary>
        /// create training set matrices Xtr and Ytr for independent variables, dependent 
        /// variable along with test sets matrices Xte and Yte 
        /// </summary>
        /// <param name="TrainDataSet">training matrix</param>
        /// <param name="TestDataSet">testing matrix</param>
        /// <param name="Xtr">Training-Set Independent matrix</param>
        /// <param name="Ytr">Training-Set Dependent matrix</param>
        /// <param name="Xte">Testing-Set Independent matrix</param>
        /// <param name="Yte">Testing-Set Dependent matrix</param>
        public static void CreateXtrYtrXteYte(double[,] TrainDataSet, double[,] TestDataSet,
            ref double[,] Xtr, ref double[,] Ytr, ref double[,] Xte, ref double[,] Yte)
        {

            //Step 1: Find how many rows are in each of the matrix
            int NumTrRow = TrainDataSet.GetLength(0);
            int NumTeRow = TestDataSet.GetLength(0);

            //Step 2: Find how many columns of each of the matrix subtract by 1
            //because we need to minus the last column which is the label
            int NumCol = TrainDataSet.GetLength(1) - 1;

            //Step 3: Create matrix from the elements of the training matrix
            //without the last column using for loop
            for (int i = 0; i < NumTrRow; i++)
            {
                // Xtr and Xte must already be sized to the row counts of their sets with NumCol
                // columns. They are filled in place, not created.
                for (int j = 0; j < NumCol; j++)
                {
                    Xtr[i, j] = TrainDataSet[i, j];
                }

            }
            // Step 4: Create Ytr from the single last element of CreateXtrYtrXteYte
            for (int i = 0; i < NumTrRow; i++)
            {
                Ytr[i, 0] = TrainDataSet[i, NumCol];
            }
            //Step 5: Repeat step 3
            for (int i = 0; i < NumTeRow; i++)
            {
                for (int j = 0; j < NumCol; j++)
                {
                    Xte[i, j] = TestDataSet[i, j];
                }
            }
            //Step 6: Repeat step 4
            for (int i = 0; i < NumTeRow; i++)
            {
                Yte[i, 0] = TestDataSet[i, NumCol];
            }



        }
        /// <summary>
        /// Randomly sampling a specified number of data points from the raw data matrix 
        /// RawData without replacement
        /// </summary>
        /// <param name="RawData">raw data</param>
        /// <param name="rand">random function</param>
        /// <param name="Nd_tr">number of data points for training set</param>
        /// <param name="Nd_te">number of data points for testing set</param>
        /// <param name="TrainDataSet">training matrix</param>
        /// <param name="TestDataSet">testing matrix</param>
        public static void RandomSamplingTrTeData(double[,] RawData, Random rand, int Nd_tr, int Nd_te,
            ref double[,] TrainDataSet, ref double[,] TestDataSet)
        {
            // Step 1: Find How many rows are in RawData matrix
            int Nd = RawData.GetLength(0);


            // Step 2: Find How many colums in RawData matrix and minus 1(because we need
            //to separate the label last column out!
            int Dx = RawData.GetLength(1) - 1;


            //Step 3: Create a random permutation matrix using function called RandPerm
            int[] PermIdx = new int[Nd]; //Nd because we are creating a random permutation matrix!
            // A fresh permutation of 0..Nd-1 means each raw row lands in exactly one of the two
            // sets, so the sampling is without replacement.
            PermIdx = MyMatrix.RandPerm(Nd, rand);

            // Step 4: By using the specified amount of  how many datapoints For Training and Testing
            //Randomly pick a value for Nd_tr and Nd_te.
            int[] TrIdx = new int[Nd_tr];
            int[] TeIdx = new int[Nd_te];




            //Step 5: From index 0 to Nd, look for # of indices in the manitude of NdTr and then move the rest of the
            //indices #(Nd-Nd_Tr) to TeIdx
            //For all the indices in TrIdx, move the corresponding elements from the Random permutated matrix to TrIdx
            // and then Move the rest Nd-TrIdx to TeIdx 
            for (int i = 0; i < Nd; i++)
            {
                // Indices at positions below Nd_tr go to training and the rest go to testing. This
                // only fits when Nd_tr + Nd_te equals the row count of RawData. If the sum is
                // smaller, the write into TeIdx runs past its end and throws. If it is larger, the
                // tail of TrIdx or TeIdx keeps index 0, so row 0 is sampled repeatedly.
                if (i < TrIdx.Length)
                {
                    TrIdx[i] = PermIdx[i];
                }
                if (i >= TrIdx.Length)
                {
                    TeIdx[i - TrIdx.Length] = PermIdx[i];
                }
            }

            //Step 6: Using for loops to store data from random pemark matrix to TrainDataSet and TestDataSet.

            //Step 6.1 For loop for training data set
            for (int i = 0; i < TrIdx.Length; i++)
            {
                for (int j = 0; j < Dx + 1; j++)
                {
                    int idx = TrIdx[i];
                    TrainDataSet[i, j] = RawData[idx, j];
                }
            }
            // Step 6.2: For loop for testing data set
            for (int i = 0; i < TeIdx.Length; i++)
            {
                for (int j = 0; j < Dx + 1; j++)
                {
                    int idx = TeIdx[i];
                    TestDataSet[i, j] = RawData[idx, j];
                }
            }
        }
        /// <summary>
        /// Compute the coefficient of determination (R square)
        /// </summary>
        /// <param name="Data_Y">Actual Y value</param>
        /// <param name="Y_O">output of the estimator</param>
        /// <returns></returns>
        public static double ComputeRSquare(double[,] Data_Y, double[,] Y_O)
        {


            // Step 1: Find the mean Ymean of Data_Y
            double Ysum = 0;
            for (int i = 0; i < Data_Y.GetLength(0); i++)
            {
                Ysum += Data_Y[i, 0];
            }
            // The average is taken over Data_Y, the actual values, which is the first argument.
            double Ymean = Ysum / Data_Y.GetLength(0);

            //Step 2: Find total sum of squares
            double Denominator = 0;
            for (int i = 0; i < Data_Y.GetLength(0); i++)
            {
                Denominator += Math.Pow(Data_Y[i, 0] - Ymean, 2);
            }

            //Step 3: Find residual sum of squares
            double Numerator = 0;
            for (int i = 0; i < Data_Y.GetLength(0); i++)
            {
                Numerator += Math.Pow(Data_Y[i, 0] - Y_O[i, 0], 2);
            }

            // Step 4: return calculated value
            return (1 - (Numerator / Denominator));


        }

        /// <summary>
        /// to convert the computed input variable (normalized) to the original input variable 
        /// </summary>
        /// <param name="MeanData"> represents the input mean </param>
        /// <param name="StdData">represents the input std</param>
        /// <param name="Xz">an input variable to be converted</param>
        /// <param name="VarIdx">input variable to be converted</param>
        /// <returns></returns>
        public static double ConvertInputVarToOriginalRange(double[] MeanData, double[] StdData,
            double Xz, int VarIdx)
        {
            // This is the inverse of the z-score for one feature column. With mean 4 and std 2, a
            // normalized value of 1 maps back to 6.
            return (Xz * StdData[VarIdx]) + MeanData[VarIdx];

        }


        /// <summary>
        /// to convert the computed output to the original output variable
        /// </summary>
        /// <param name="MeanData">represents the input mean </param>
        /// <param name="StdData">represents the input std</param>
        /// <param name="Yz">an output variable to be converted</param>
        /// <returns></returns>
        public static double[,] ConvertOutputToOriginalRange(double[] MeanData, double[] StdData,
            double[,] Yz)
        {
            // Step 1: Initial variable
            int Nd = Yz.GetLength(0);
            int number = MeanData.Length;

            double[,] ConvertedOut = new double[Nd, 1];

            //Step 2: Convert the outputs
            for (int i = 0; i < ConvertedOut.GetLength(0); i++)
            {
                // The last MeanData and StdData entries belong to the target column, because the
                // regression loaders normalize all Dx + 1 columns. With mean 50 and std 10, an
                // output of 1.5 maps back to 65.
                ConvertedOut[i, 0] = Yz[i, 0] * StdData[number - 1] + MeanData[number - 1];
            }

            // Step 3: return Converted Output
            return ConvertedOut;

        }

        public static double[,] ConvertOutputToOriginalRangeV2(double MeanData, double StdData,
            double[,] Yz)
        {
            // Step 1: Initial variable
            
            double[,] ConvertedOut = new double[Yz.GetLength(0), 1];

            //Step 2: Convert the outputs
            for (int i = 0; i < ConvertedOut.GetLength(0); i++)
            {
                // This undoes the z-score using a single mean and std supplied by the caller. With
                // mean 50 and std 10, an output of -2 maps back to 30.
                ConvertedOut[i, 0] = Yz[i, 0] * StdData + MeanData;
               
            }

            // Step 3: return Converted Output
            return ConvertedOut;

        }

    }
}
