/*
 * Tests each run that the main window starts. Each test writes generated data with
 * MyMatrix.WriteMatrixToCsvFile to the path that run reads, calls the run, then checks the CSV
 * files it writes or the console text it prints. The RunFolder base class gives every test a fresh
 * working folder, so files left by one test never reach another.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lssvr_Program_Version1.Tests
{
    /// <summary>
    /// One test for each run that the main window starts.
    /// </summary>
    public class JobTests : RunFolder
    {
        /// <summary>
        /// The LSSVR runs and CreateTrainTestData read their input from this path.
        /// </summary>
        private const string DataLoc = "D:/DataSet/Regression.csv";

        [Fact]
        public void LssvrSingleRunWritesResultsAndFitsTestData()
        {
            MyMatrix.WriteMatrixToCsvFile(SmoothRegressionData(100, 2, new Random(1)), DataLoc);

            // The arguments are 100 rows, 2 features, gamma 10, sigma 0.5 and test rate 0.1, so 10
            // rows are held out for testing and 90 are used for training.
            double[,] performance = MyLssvr.SingleRun_ModelEva(DataLoc, 100, 2, 10, 0.5, 0.1);

            Assert.Equal(90, File.ReadAllLines("D:/DataSet/TrainResult.csv").Length);
            Assert.Equal(10, File.ReadAllLines("D:/DataSet/TestResult.csv").Length);
            // The six-entry result must equal the file contents exactly; the messages below read
            // row 4 as test MAPE and row 5 as test R squared.
            Assert.Equal(performance, MyMatrix.GetMatrixFromCsvFile("D:/DataSet/ModelPerformance_SingleRun.csv", 6, 1));
            Assert.True(performance[5, 0] > 0.9, "test R squared " + performance[5, 0]);
            Assert.True(performance[4, 0] < 5, "test MAPE " + performance[4, 0]);
        }

        [Fact]
        public void LssvrMultipleRunWritesMeanAndStdFiles()
        {
            MyMatrix.WriteMatrixToCsvFile(SmoothRegressionData(40, 2, new Random(2)), DataLoc);

            // Three runs on 40 rows; each summary file is then read back as 3 x 1 and must hold no
            // NaN.
            MyLssvr.MultipleRun_ModelEva(DataLoc, 3, 40, 2, 10, 0.5, 0.1);

            foreach (string name in new[] { "ModelResultMeanTraining", "MeanTesting", "StdTraining", "StdTesting" })
            {
                double[,] result = MyMatrix.GetMatrixFromCsvFile("D:/DataSet/Lssvr_Multiple_Run/" + name + ".csv", 3, 1);
                Assert.Equal(3, File.ReadAllLines("D:/DataSet/Lssvr_Multiple_Run/" + name + ".csv").Length);
                Assert.All(result.Cast<double>(), value => Assert.False(double.IsNaN(value)));
            }
        }

        [Fact]
        public void LssvcSingleRunClassifiesSeparatedClasses()
        {
            // SingleRunTemplate takes no arguments and reads this fixed file, so the data has 360
            // rows of 16 features, with 180 rows in each class.
            MyMatrix.WriteMatrixToCsvFile(TwoClassData(360, 16, 180, new Random(3)), "D:/DataSet/DataSet16.csv");

            string[] lines = CaptureConsole(MyLssvc.SingleRunTemplate).Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            int testing = Array.IndexOf(lines, "TestingPerfIndices");
            Assert.Equal("100", lines[1]);
            Assert.Equal("100", lines[testing + 1]);
            // The two lines after the testing header sum to 36, which is 360 rows at a 0.1 test
            // share.
            Assert.Equal("36", (double.Parse(lines[testing + 2]) + double.Parse(lines[testing + 3])).ToString());

            // Four -1 then two 1 on a line, with a kernel wide enough to join neighbours: the model
            // still gives each training row its own label.
            double[,] Xtr = { { 0 }, { 1 }, { 2 }, { 3 }, { 4 }, { 5 } };
            double[,] Ytr = { { -1 }, { -1 }, { -1 }, { -1 }, { 1 }, { 1 } };
            double[,] Vtep = new double[6, 1], Ytep = new double[6, 1];
            MyLssvc.PredictLssvc(MyLssvc.TrainLssvc(Xtr, Ytr, 10, 2), Xtr, ref Vtep, ref Ytep);
            Assert.Equal(Ytr, Ytep);
        }

        [Fact]
        public void SeperateDataCountsEachClass()
        {
            // SeperateData_2Class_Template reads this fixed file; with 15 rows of -1 out of 40,
            // the class counts must come out as 15 and 25.
            MyMatrix.WriteMatrixToCsvFile(TwoClassData(40, 8, 15, new Random(4)), "D:/DataSet/DataSetDemo.csv");

            string output = CaptureConsole(MyML.SeperateData_2Class_Template);

            Assert.Contains("Sum_C1 = 15", output);
            Assert.Contains("Sum_C2 = 25", output);
        }

        [Fact]
        public void CreateTrainTestDataWritesFilesWithConvertedLabels()
        {
            double[,] data = TwoClassData(20, 3, 8, new Random(5));
            MyMatrix.WriteMatrixToCsvFile(data, DataLoc);

            // 20 rows split 18/2, with -1/1 mapped to 0/1, so the 8 rows of -1 become 0 and the 12
            // rows of 1 stay 1.
            MyML.CreateTrainTestData(3, 20, 18, 2, DataLoc, "D:/DataSet/", true, false);

            Assert.Equal(2, MyMatrix.GetMatrixFromCsvFile("D:/DataSet/Xte.csv", 2, 3).GetLength(0));
            // Sorting the joined Ytr and Yte labels makes the check independent of which rows land
            // in the test split.
            Func<double[]> readLabels = () => MyMatrix.Append_Two_Matrix_Yaxis(MyMatrix.GetMatrixFromCsvFile("D:/DataSet/Ytr.csv", 18, 1),
                MyMatrix.GetMatrixFromCsvFile("D:/DataSet/Yte.csv", 2, 1)).Cast<double>().OrderBy(label => label).ToArray();
            double[] labels = readLabels();
            Assert.Equal(8, labels.Count(label => label == 0));
            Assert.Equal(12, labels.Count(label => label == 1));
            Assert.Equal(18, File.ReadAllLines("D:/DataSet/Xtr.csv").Length);

            for (int i = 0; i < 20; i++)
            {
                // Relabel the same rows as 1/2; the 1/2 conversion must give the same sorted
                // labels as the -1/1 one did.
                data[i, 3] = data[i, 3] == -1 ? 1 : 2;
            }
            MyMatrix.WriteMatrixToCsvFile(data, DataLoc);
            MyML.CreateTrainTestData(3, 20, 18, 2, DataLoc, "D:/DataSet/", false, true);

            Assert.Equal(labels, readLabels());
        }

        [Fact]
        public void MainWindowStartsLssvrSingleRun()
        {
            MyMatrix.WriteMatrixToCsvFile(SmoothRegressionData(50, 2, new Random(6)), DataLoc);
            using (Form1 form = new Form1())
            {
                // The form is shown so that its button can be clicked; the text boxes are found by
                // the Name values set in the designer.
                form.Show();
                form.Controls["textBoxDataFile"].Text = DataLoc;
                form.Controls["textBoxNd"].Text = "50";
                form.Controls["textBoxDimX"].Text = "2";

                ((Button)form.Controls["buttonLssvrSingleRun"]).PerformClick();
            }

            // The other fields keep their designer defaults, so a test rate of 0.1 on 50 rows
            // gives 5 test rows and 45 training rows.
            Assert.Equal(45, File.ReadAllLines("D:/DataSet/TrainResult.csv").Length);
            Assert.Equal(5, File.ReadAllLines("D:/DataSet/TestResult.csv").Length);
            Assert.Equal(6, File.ReadAllLines("D:/DataSet/ModelPerformance_SingleRun.csv").Length);
        }
    }
}
