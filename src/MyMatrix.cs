using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Lssvr_Program_Version1
{
    /// <summary>
    /// Static matrix helpers on double[,]. A column vector is N x 1 and a row is 1 x N. CSV files
    /// are comma delimited, have no header and use a point as decimal mark.
    /// </summary>
    class MyMatrix
    {
        /// <summary>
        /// Load the first rows lines of a CSV file, entry [i, j] is value j on line i
        /// </summary>
        public static double[,] GetMatrixFromCsvFile(string FileLoc, int rows, int cols)
        {
            double[,] M = new double[rows, cols];
            string[] lines = File.ReadLines(FileLoc).Take(rows).ToArray();
            for (int i = 0; i < rows; i++)
            {
                string[] values = lines[i].Split(',');
                for (int j = 0; j < cols; j++)
                {
                    M[i, j] = double.Parse(values[j], CultureInfo.InvariantCulture);
                }
            }
            return M;
        }

        /// <summary>
        /// Write one line a row, values joined by commas; the file is replaced
        /// </summary>
        public static void WriteMatrixToCsvFile(double[,] M, string FileLoc)
        {
            File.WriteAllLines(FileLoc, Enumerable.Range(0, M.GetLength(0)).Select(i => RowText(M, i, ",")));
        }

        /// <summary>
        /// Print each row of M on one console line
        /// </summary>
        public static void PrintMatrix(double[,] M)
        {
            for (int i = 0; i < M.GetLength(0); i++)
            {
                Console.WriteLine(RowText(M, i, "\t"));
            }
        }

        private static string RowText(double[,] M, int i, string separator)
        {
            return string.Join(separator, Enumerable.Range(0, M.GetLength(1)).Select(j => M[i, j].ToString("R", CultureInfo.InvariantCulture)));
        }

        public static double ComputeVectorMean(double[] v)
        {
            return v.Sum() / v.Length;
        }

        /// <summary>
        /// Sample standard deviation, divided by N - 1
        /// </summary>
        public static double ComputeVectorStd(double[] v)
        {
            double mean = ComputeVectorMean(v);
            return Math.Sqrt(v.Sum(x => (x - mean) * (x - mean)) / (v.Length - 1));
        }

        public static double[,] CopyMatrixValue(double[,] A)
        {
            return (double[,])A.Clone();
        }

        public static double[,] CreateEyeMatrix(int n)
        {
            double[,] I = new double[n, n];
            for (int i = 0; i < n; i++)
            {
                I[i, i] = 1;
            }
            return I;
        }

        public static double[,] GenerateOnesMatrix(int rows, int cols)
        {
            return Generate(rows, cols, (i, j) => 1);
        }

        /// <summary>
        /// Uniform values in [0, 1)
        /// </summary>
        public static double[,] GenerateRandMatrix(int rows, int cols, Random rand)
        {
            return Generate(rows, cols, (i, j) => rand.NextDouble());
        }

        /// <summary>
        /// Normal values with the given mean and std (Box-Muller transform)
        /// </summary>
        public static double[,] GenerateStandardGaussianRandMatrix(int rows, int cols, double mean, double std, Random rand)
        {
            return Generate(rows, cols, (i, j) => mean + std * Math.Sqrt(-2 * Math.Log(1 - rand.NextDouble())) * Math.Cos(2 * Math.PI * rand.NextDouble()));
        }

        /// <summary>
        /// A random permutation of 0..n-1 (Fisher-Yates shuffle)
        /// </summary>
        public static int[] RandPerm(int n, Random rand)
        {
            int[] perm = Enumerable.Range(0, n).ToArray();
            for (int i = n - 1; i > 0; i--)
            {
                int k = rand.Next(i + 1);
                int temp = perm[i];
                perm[i] = perm[k];
                perm[k] = temp;
            }
            return perm;
        }

        public static double[,] Add2Matrix(double[,] A, double[,] B)
        {
            return Generate(A.GetLength(0), A.GetLength(1), (i, j) => A[i, j] + B[i, j]);
        }

        /// <summary>
        /// A - B
        /// </summary>
        public static double[,] Substract2Matrix(double[,] A, double[,] B)
        {
            return Generate(A.GetLength(0), A.GetLength(1), (i, j) => A[i, j] - B[i, j]);
        }

        public static double[,] MultiplyMatrixWithScalar(double[,] A, double s)
        {
            return Generate(A.GetLength(0), A.GetLength(1), (i, j) => A[i, j] * s);
        }

        public static double[,] MultiplyMatrix(double[,] A, double[,] B)
        {
            int n = A.GetLength(1);
            double[,] C = new double[A.GetLength(0), B.GetLength(1)];
            for (int i = 0; i < C.GetLength(0); i++)
            {
                for (int j = 0; j < C.GetLength(1); j++)
                {
                    double sum = 0;
                    for (int k = 0; k < n; k++)
                    {
                        sum += A[i, k] * B[k, j];
                    }
                    C[i, j] = sum;
                }
            }
            return C;
        }

        public static double[,] TransposeMatrix(double[,] A)
        {
            return Generate(A.GetLength(1), A.GetLength(0), (i, j) => A[j, i]);
        }

        /// <summary>
        /// Inverse of a square matrix by Gauss-Jordan elimination with partial pivoting
        /// </summary>
        public static double[,] MatrixInverse(double[,] A)
        {
            int n = A.GetLength(0);
            //Step 1: Augment a copy of A with the identity, [M | Inv]
            double[,] M = CopyMatrixValue(A);
            double[,] Inv = CreateEyeMatrix(n);

            for (int c = 0; c < n; c++)
            {
                //Step 2: Swap the row with the largest pivot into place
                int pivot = c;
                for (int i = c + 1; i < n; i++)
                {
                    if (Math.Abs(M[i, c]) > Math.Abs(M[pivot, c])) pivot = i;
                }
                SwapRows(M, c, pivot);
                SwapRows(Inv, c, pivot);

                //Step 3: Scale the pivot row to 1 and clear column c in every other row
                double p = M[c, c];
                for (int j = 0; j < n; j++)
                {
                    M[c, j] /= p;
                    Inv[c, j] /= p;
                }
                for (int i = 0; i < n; i++)
                {
                    double f = M[i, c];
                    if (i == c || f == 0) continue;
                    for (int j = 0; j < n; j++)
                    {
                        M[i, j] -= f * M[c, j];
                        Inv[i, j] -= f * Inv[c, j];
                    }
                }
            }
            return Inv;
        }

        private static void SwapRows(double[,] M, int a, int b)
        {
            for (int j = 0; j < M.GetLength(1); j++)
            {
                double temp = M[a, j];
                M[a, j] = M[b, j];
                M[b, j] = temp;
            }
        }

        /// <summary>
        /// A and B side by side, [A | B]
        /// </summary>
        public static double[,] Append_Two_Matrix_Xaxis(double[,] A, double[,] B)
        {
            int colsA = A.GetLength(1);
            return Generate(A.GetLength(0), colsA + B.GetLength(1), (i, j) => j < colsA ? A[i, j] : B[i, j - colsA]);
        }

        /// <summary>
        /// A above B
        /// </summary>
        public static double[,] Append_Two_Matrix_Yaxis(double[,] A, double[,] B)
        {
            int rowsA = A.GetLength(0);
            return Generate(rowsA + B.GetLength(0), A.GetLength(1), (i, j) => i < rowsA ? A[i, j] : B[i - rowsA, j]);
        }

        /// <summary>
        /// The column col to the left of M, [col | M]
        /// </summary>
        public static double[,] AppendColLeftMatrix(double[,] M, double[,] col)
        {
            return Append_Two_Matrix_Xaxis(col, M);
        }

        /// <summary>
        /// Row i of M as a 1 x cols matrix
        /// </summary>
        public static double[,] ExtractMatrixRow(double[,] M, int i)
        {
            return Generate(1, M.GetLength(1), (r, j) => M[i, j]);
        }

        /// <summary>
        /// Column j of M as a rows x 1 matrix
        /// </summary>
        public static double[,] ExtractMatrixColumn(double[,] M, int j)
        {
            return Generate(M.GetLength(0), 1, (i, c) => M[i, j]);
        }

        /// <summary>
        /// Each row's sum as a rows x 1 matrix
        /// </summary>
        public static double[,] Sum_Row_Matrix(double[,] M)
        {
            return Generate(M.GetLength(0), 1, (i, c) => Enumerable.Range(0, M.GetLength(1)).Sum(j => M[i, j]));
        }

        /// <summary>
        /// Euclidean distance of two rows
        /// </summary>
        public static double Distance2Vector(double[,] a, double[,] b)
        {
            return MyML.EuDist_Matrix(a, b);
        }

        /// <summary>
        /// Sum of the products of two rows
        /// </summary>
        public static double DotProduct2Matrix(double[,] a, double[,] b)
        {
            double sum = 0;
            for (int j = 0; j < a.GetLength(1); j++)
            {
                sum += a[0, j] * b[0, j];
            }
            return sum;
        }

        /// <summary>
        /// 1 above zero, -1 below, 0 at zero
        /// </summary>
        public static double SignValue(double x)
        {
            return x > 0 ? 1 : (x < 0 ? -1 : 0);
        }

        private static double[,] Generate(int rows, int cols, Func<int, int, double> value)
        {
            double[,] M = new double[rows, cols];
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    M[i, j] = value(i, j);
                }
            }
            return M;
        }
    }
}
