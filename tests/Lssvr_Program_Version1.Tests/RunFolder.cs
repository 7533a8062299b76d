using System;
using System.IO;
using Xunit;

// The runs read and write D:/DataSet/ below the working folder, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lssvr_Program_Version1.Tests
{
    /// <summary>
    /// Runs each test in a new temporary folder that holds D:/DataSet/, and removes it afterwards.
    /// </summary>
    public abstract class RunFolder : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected RunFolder()
        {
            Directory.CreateDirectory(Path.Combine(folder, "D:", "DataSet"));
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Nd rows of DimX features uniform in [0, 1) and the target sin(3 x1) + x2 * x2 + 2 last.
        /// </summary>
        internal static double[,] SmoothRegressionData(int Nd, int DimX, Random rand)
        {
            double[,] data = MyMatrix.Append_Two_Matrix_Xaxis(MyMatrix.GenerateRandMatrix(Nd, DimX, rand), new double[Nd, 1]);
            for (int i = 0; i < Nd; i++)
            {
                data[i, DimX] = Math.Sin(3 * data[i, 0]) + data[i, 1] * data[i, 1] + 2;
            }
            return data;
        }

        /// <summary>
        /// Nd rows of DimX features near -1 or 1 by class, and the label (-1 or 1) last; the first
        /// NegCount rows are the -1 class.
        /// </summary>
        internal static double[,] TwoClassData(int Nd, int DimX, int NegCount, Random rand)
        {
            double[,] data = new double[Nd, DimX + 1];
            for (int i = 0; i < Nd; i++)
            {
                double label = i < NegCount ? -1 : 1;
                for (int j = 0; j < DimX; j++)
                {
                    data[i, j] = label + 0.01 * rand.NextDouble();
                }
                data[i, DimX] = label;
            }
            return data;
        }

        internal static string CaptureConsole(Action run)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                run();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }
}
