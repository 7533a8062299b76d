/*
 * Checks the numeric toolbox against small, hand-worked cases: exact linear fits, confusion counts
 * and rates, regression errors, CSV loading with normalization, random row splits, a
 * conjugate-gradient solve and Gaussian kernels. Most tests build their inputs with the Column
 * helper, call one or two toolbox methods and compare the output arrays entry by entry with values
 * worked out by hand.
 */
using System;
using System.Linq;
using Xunit;

namespace Lssvr_Program_Version1.Tests
{
    /// <summary>
    /// The linear models, quality measures, data preparation and solver that the runs rest on.
    /// </summary>
    public class ToolboxTests : RunFolder
    {
        /// <summary>
        /// Builds an n×1 matrix, the column shape the toolbox takes for targets, labels and
        /// weights.
        /// </summary>
        private static double[,] Column(params double[] values)
        {
            double[,] column = new double[values.Length, 1];
            for (int i = 0; i < values.Length; i++)
            {
                column[i, 0] = values[i];
            }
            return column;
        }

        [Fact]
        public void LinearModelsFitLinearData()
        {
            double[,] Xtr_bias = MyML.AddBiasToXtr(MyMatrix.GenerateRandMatrix(30, 2, new Random(7)));
            // Targets are exactly linear in the biased inputs, so an exact fit must return these
            // three weights.
            double[,] Ytr = MyMatrix.MultiplyMatrix(Xtr_bias, Column(0.5, 2, -1));

            double[,] W = MyML.MultLinearReg(Xtr_bias, Ytr);
            Assert.Equal(new[] { 0.5, 2, -1 }, W.Cast<double>().Select(w => Math.Round(w, 8)));

            double[,] weight = MyML.LinearPerceptronTrain(Xtr_bias, Ytr, 200, new Random(8));
            // Gradient training only has to come close, so it is judged by RMSE rather than by its
            // weights.
            Assert.True(MyML.ComputeRmse(Ytr, MyML.LinearPerceptron_Batch_Predict(weight, Xtr_bias)) < 0.05);

            // Inputs near 20 are too large for the learning rate, so each pass ends worse than the
            // one before, and more passes still give the best, first pass's weights.
            double[,] Xbig = MyML.AddBiasToXtr(Column(19, 20, 21));
            Assert.Equal(MyML.LinearPerceptronTrain(Xbig, Column(39, 41, 43), 1, new Random(11)),
                MyML.LinearPerceptronTrain(Xbig, Column(39, 41, 43), 5, new Random(11)));
        }

        [Fact]
        public void TwoClassPerformanceCountsAndRates()
        {
            // TP 2, TN 3, FP 1, FN 2
            double[,] L = Column(1, 1, 1, 1, -1, -1, -1, -1);
            double[,] Lp = Column(1, 1, -1, -1, -1, -1, -1, 1);

            double[,] perf = MyML.TwoClassPerformance(L, Lp, -1, 1);

            // Accuracy 5/8 as a percent, then TP, TN, FP, FN, then TP/(TP+FP) = 2/3, TP/(TP+FN) =
            // 1/2, TN/(TN+FP) = 3/4 and 2TP/(2TP+FP+FN) = 4/7.
            Assert.Equal(new[] { 62.5, 2, 3, 1, 2, 2.0 / 3, 0.5, 0.75, 4.0 / 7 }, perf.Cast<double>());
            double[,] none = MyML.TwoClassPerformance(Column(-1, -1), Column(-1, -1), -1, 1);
            // With no positives, the ratios whose denominators are zero come back as -1000 and
            // specificity is 2/2.
            Assert.Equal(new double[] { 100, 0, 2, 0, 0, -1000, -1000, 1, -1000 }, none.Cast<double>());
        }

        [Fact]
        public void MultiClassPerformanceGivesRateForEachClass()
        {
            double[,] perf = MyML.MultiClassPerformance(Column(1, 1, 2, 2, 2, 2, 3, 3), Column(1, 2, 2, 2, 2, 1, 3, 3), 3);

            // Overall 6/8 correct, then the share of each true class that is predicted right:
            // class 1 gets 1 of 2, class 2 gets 3 of 4 and class 3 gets 2 of 2.
            Assert.Equal(new double[] { 75, 50, 75, 100 }, perf.Cast<double>());
        }

        [Fact]
        public void RegressionMeasuresCompareActualWithPredicted()
        {
            double[,] actual = Column(1, 2, 3, 4);
            double[,] predicted = Column(2, 2, 3, 3);

            // The errors are -1, 0, 0 and 1, so the mean square is 2/4.
            Assert.Equal(Math.Sqrt(0.5), MyML.ComputeRmse(actual, predicted), 12);
            // The relative errors are 1/1 and 1/4, and the sum is averaged over all four rows.
            Assert.Equal(100.0 * (1 + 0.25) / 4, MyML.ComputeMape(actual, predicted), 12);
            // The mean is 2.5, the total sum of squares is 5 and the residual sum is 2.
            Assert.Equal(1 - 2.0 / 5, MyML.ComputeRSquare(actual, predicted), 12);
        }

        [Fact]
        public void RegressionSplitNormalizesAndConvertsBack()
        {
            double[,] data = SmoothRegressionData(30, 2, new Random(9));
            // Writes the 30 rows, two features and a target, to the CSV that the split reads back
            // by the same path.
            MyMatrix.WriteMatrixToCsvFile(data, "D:/DataSet/Regression.csv");
            double[,] Xtr = new double[27, 2], Ytr = new double[27, 1], Xte = new double[3, 2], Yte = new double[3, 1];
            double[] MeanData = new double[3], StdData = new double[3];

            MyML.CreateRegTrainTestDataSets("D:/DataSet/Regression.csv", 2, 30, ref Xtr, ref Ytr, ref Xte, ref Yte, ref MeanData, ref StdData);

            // Sorted so the comparisons do not depend on how the split orders rows.
            double[] targets = MyMatrix.ExtractMatrixColumn(data, 2).Cast<double>().OrderBy(y => y).ToArray();
            Assert.Equal(MyMatrix.ComputeVectorMean(targets), MeanData[2], 12);
            double[] firstFeature = MyMatrix.ExtractMatrixColumn(MyMatrix.Append_Two_Matrix_Yaxis(Xtr, Xte), 0).Cast<double>().ToArray();
            // The normalized feature has mean 0 and std 1 over train and test together, so the
            // statistics come from all rows.
            Assert.Equal(0, MyMatrix.ComputeVectorMean(firstFeature), 12);
            Assert.Equal(1, MyMatrix.ComputeVectorStd(firstFeature), 12);
            double[] restored = MyML.ConvertOutputToOriginalRange(MeanData, StdData, MyMatrix.Append_Two_Matrix_Yaxis(Ytr, Yte))
                .Cast<double>().OrderBy(y => y).ToArray();
            // Undoing the normalization with the stored mean and std gives back every original
            // target.
            Assert.Equal(targets.Select(y => Math.Round(y, 10)), restored.Select(y => Math.Round(y, 10)));
        }

        [Fact]
        public void RandomSamplingTakesEachRowOnce()
        {
            double[,] RawData = new double[10, 2];
            for (int i = 0; i < 10; i++)
            {
                // Row i carries id i and its parity, so rows can be traced after the split.
                RawData[i, 0] = i;
                RawData[i, 1] = i % 2;
            }
            double[,] TrainDataSet = new double[7, 2], TestDataSet = new double[3, 2];

            MyML.RandomSamplingTrTeData(RawData, new Random(10), 7, 3, ref TrainDataSet, ref TestDataSet);

            double[] rows = MyMatrix.ExtractMatrixColumn(TrainDataSet, 0).Cast<double>().Concat(MyMatrix.ExtractMatrixColumn(TestDataSet, 0).Cast<double>()).ToArray();
            // The ids across both sets are exactly 0 to 9, so no row is lost or repeated.
            Assert.Equal(Enumerable.Range(0, 10).Select(i => (double)i), rows.OrderBy(i => i));
            // Each test row still matches its own parity, so rows move as whole rows.
            Assert.All(Enumerable.Range(0, 3), i => Assert.Equal(TestDataSet[i, 0] % 2, TestDataSet[i, 1]));
        }

        [Fact]
        public void ConjugateGradientSolvesSymmetricSystem()
        {
            // Symmetric and strictly diagonally dominant with a positive diagonal, so positive
            // definite, the case conjugate gradients needs.
            double[,] A = { { 4, 1, 0 }, { 1, 3, 1 }, { 0, 1, 2 } };
            // b = (2, -2, 4), so the exact solution is known.
            double[,] b = MyMatrix.MultiplyMatrix(A, Column(1, -2, 3));

            double[,] x = MyLssvc.ConjugateGradientLinearSystem(A, b, new double[3, 1], 1e-12, 10);

            Assert.Equal(new[] { 1.0, -2, 3 }, x.Cast<double>().Select(v => Math.Round(v, 9)));
        }

        [Fact]
        public void GaussKernelsFallWithSquaredDistance()
        {
            double[,] x = { { 0, 0 }, { 0.2, 0.2 } };
            double[,] y = { { 0, 0 }, { 0, 0 } };

            double[,] batch = MyLssvc.RBF_Kernel_Batch(x, y, 0.2);
            Assert.Equal(1, batch[0, 0], 12);
            // The squared distance is 0.08 = 2·0.2², so with a width of 0.2 the kernel is exp(-1).
            Assert.Equal(Math.Exp(-1), batch[1, 0], 12);
            // The exp(-1) sits at [0,1], so the second argument's rows index the columns.
            Assert.Equal(Math.Exp(-1), MyLssvc.ConstructGaussKernelMatrix(y, x, 0.2)[0, 1], 12);
        }
    }
}
