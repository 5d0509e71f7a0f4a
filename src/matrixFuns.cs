/*
 * Static, stateless helpers for numeric arrays: element-wise arithmetic, extremes, sums, running
 * totals, a bin-count histogram, pairing two arrays into a two-column matrix, pulling a column
 * back out, and a difference of square-root terms. Each array method builds and returns a new
 * array rather than changing its inputs. Binary element-wise methods size the result from the
 * first argument, so the second must be at least as long.
 */
using System;

namespace 分形2005
{
    class matrixFuns
    {
        #region P d(r, A)
        public static double pFunction(double A1, double A2, double Amax)
        {
            // Returns sqrt((Amax-A2)/Amax) subtracted from sqrt((Amax-A1)/Amax); e.g. Amax=100,
            // A1=19, A2=64 gives p1=-0.9, p2=-0.6, p=0.3. An A above Amax yields NaN.
            double p1 = -Math.Sqrt((Amax - A1) / Amax);
            double p2 = -Math.Sqrt((Amax - A2) / Amax);
            double p = p2 - p1;
            return p;
        }
        #endregion

        #region N(r,m,checkU)
        public static double[] getNAs(double[] AData, double[] As)
        {
            // Bins are half-open intervals (As[j], As[j+1]], so As must be ascending and have at
            // least one element. Values equal to As[0] or outside the range are not counted.
            double[] NAs = new double[As.Length - 1];
            for (int i = 0; i < AData.Length; i++)
            {
                // Example: As={0,1,2}, AData={0,0.5,1,1.5} gives {2,1}; 0 falls in no bin, while 1
                // lands in the first bin.
                for (int j = 0; j < As.Length - 1; j++)
                {
                    if (AData[i] > As[j] && AData[i] <= As[j + 1])
                        NAs[j] = NAs[j] + 1;
                }
            }
            return NAs;
        }
        #endregion

        #region 数组和矩阵运算
        /// 数组2字符串
        /// <summary>
        /// 数组2字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string array2Str(int[] data)
        {
            string str = "";
            for (int i = 0; i < data.Length; i++)
            {
                // Every element, the last included, is followed by a newline; an empty array gives
                // an empty string.
                str = str + data[i] + "\n";
            }
            return str;
        }
        //
        // 摘要:
        //     数组2字符串
        //
        // 参数:
        //   data:
        public static string array2Str(double[] data)
        {
            string str = "";
            for (int i = 0; i < data.Length; i++)
            {
                // Doubles are formatted with the current culture, so the decimal separator can
                // vary.
                str = str + data[i] + "\n";
            }

            return str;
        }
        //
        // 摘要:
        //     最大值
        //
        // 参数:
        //   A:
        public static double max(double[] A)
        {
            // An empty array throws here. A NaN at index 0 stays the result, since comparisons
            // with NaN are false.
            double mx = A[0];
            for (int i = 1; i < A.Length; i++)
            {
                mx = A[i] > mx ? A[i] : mx;
            }
            return mx;
        }
        //
        // 摘要:
        //     最小值
        //
        // 参数:
        //   A:
        public static double min(double[] A)
        {
            // Same rules as max: empty input throws, and NaN elements after the first are skipped.
            double mn = A[0];
            for (int i = 1; i < A.Length; i++)
            {
                mn = A[i] < mn ? A[i] : mn;
            }
            return mn;
        }
        public static double sum(double[] A)
        {
            double s = 0;
            for (int i = 0; i < A.Length; i++)
            {
                s += A[i];
            }
            return s;
        }
        public static double[] div(double[] A, double b)
        {
            double[] A2 = new double[A.Length];
            for (int i = 0; i < A.Length; i++)
                A2[i] = A[i] / b;
            return A2;
        }
        /// div
        // 摘要:
        //     数组除
        //
        // 参数:
        //   A:
        //
        //   B:
        public static double[] div(double[] A, double[] B)
        {
            double[] newA = new double[A.Length];
            for (int i = 0; i < A.Length; i++)
            {
                // B must be at least as long as A; zeros in B give infinity or NaN.
                newA[i] = A[i] / B[i];
            }
            return newA;
        }
        //
        // 摘要:
        //     数组*
        //
        // 参数:
        //   A:
        //
        //   B:
        public static double[] pro(double[] A, double[] B)
        {
            double[] newA = new double[A.Length];

            for (int i = 0; i < A.Length; i++)
            {
                newA[i] = A[i] * B[i];
            }
            return newA;
        }
        //
        // 摘要:
        //     数组*
        //
        // 参数:
        //   A:
        //
        //   b:
        public static double[] pro(double[] A, double b)
        {
            double[] newA = new double[A.Length];

            for (int i = 0; i < A.Length; i++)
            {
                newA[i] = A[i] * b;
            }
            return newA;
        }
        //
        // 摘要:
        //     数组pow
        //
        // 参数:
        //   A:
        //
        //   b:
        public static double[] pow(double[] A, double b)
        {
            double[] newA = new double[A.Length];
            for (int i = 0; i < A.Length; i++)
            {
                // Math.Pow returns NaN for a negative base with a non-integer exponent.
                newA[i] = System.Math.Pow(A[i], b);
            }
            return newA;
        }
        //
        // 摘要:
        //     Sqrt
        //
        // 参数:
        //   A:
        public static double[] sqrt(double[] A)
        {
            double[] newA = new double[A.Length];
            for (int i = 0; i < A.Length; i++)
            {
                // Negative elements give NaN.
                newA[i] = System.Math.Sqrt(A[i]);
            }
            return newA;
        }
        public static double[] cumsum(double[] A)
        {

            double[] B = new double[A.Length];
            // Each slot holds the running total, e.g. {1,2,3} becomes {1,3,6}; an empty array
            // throws here.
            B[0] = A[0];
            for (int i = 1; i < A.Length; i++)
                B[i] = B[i - 1] + A[i];
            return B;
        }
        /// shift(double[,])
        // 摘要:
        //     将两个数组组合为矩阵
        //
        // 参数:
        //   A:
        //
        //   B:
        public static double[,] shift(double[] A, double[] B)
        {
            double[,] newA = new double[A.Length, 2];
            for (int i = 0; i < A.Length; i++)
            {
                // Row i holds A[i] in column 0 and B[i] in column 1; column() reverses this.
                newA[i, 0] = A[i];
                newA[i, 1] = B[i];
            }
            return newA;
        }
        //
        // 摘要:
        //     抛取制定的列数组
        //
        // 参数:
        //   A:
        //
        //   cNum:
        public static double[] column(double[,] A, int cNum)
        {
            int m = A.GetLength(0);
            double[] newA = new double[m];
            for (int i = 0; i < m; i++)
            {
                // cNum must lie between 0 and the column count minus one, or the access throws.
                newA[i] = A[i, cNum];
            }
            return newA;
        }
        #endregion
    }
}
