/*
 * Static numeric and drawing helpers: the size coefficients pass an input array through
 * get3DDistribution or get3DDistribution2, read the first two columns of the matrix that comes
 * back, and use getI to turn fractions of the cumulative column into indices whose first-column
 * values are then divided. Other groups work alone: Shannon entropy and rose diagrams over angles
 * in degrees, an iterative histogram threshold, least-squares fits that lineDirection relies on,
 * lattice points around the origin, and Bitmap line drawing. Both distribution methods sort the
 * caller's array in place, and roseMap rewrites the caller's angles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace 分形2005
{
    /// <summary>
    /// Every member is static and the class has no fields, so calls share no state.
    /// </summary>
    public class mathFuns
    {
        /// <summary>
        /// 磨圆系数
        /// </summary>
        /// <param name="AData"></param>
        /// <returns></returns>
        public static double getUniformityC(double[] AData)
        {
            // The column read into vs is the cumulative series that getI searches; the ratios
            // below take hs values at the indices it returns.
            double[,] mat3D = get3DDistribution(AData);
            double[] hs = matrixFuns.column(mat3D, 0);
            double[] vs = matrixFuns.column(mat3D, 1);

            // Index 0.1 of the cumulative range and index 0.6 give a ratio of two first-column
            // values. If hs[maxI] is zero, double division gives Infinity or NaN and does not
            // throw.
            int maxI = getI(vs, 0.1);
            int minI = getI(vs, 0.6);

            double c = hs[minI] / hs[maxI];
            return c;
        }
        /// <summary>
        /// 球度系数
        /// </summary>
        /// <param name="AData"></param>
        /// <returns></returns>
        public static double getCurvatureC(double[] AData)
        {
            double[,] mat3D = get3DDistribution(AData);
            double[] hs = matrixFuns.column(mat3D, 0);
            double[] vs = matrixFuns.column(mat3D, 1);

            int maxI = getI(vs, 0.1);
            int minI = getI(vs, 0.6);
            int Q = getI(vs, 0.3);

            // The value is the square of the 30% point over the product of the 10% and 60% points.
            // For example, hs values 2, 4 and 8 give 16 / 16 = 1.
            double c = hs[Q] * hs[Q] / (hs[maxI] * hs[minI]);
            return c;
        }
        /// <summary>
        /// 分选系数
        /// </summary>
        /// <param name="AData"></param>
        /// <returns></returns>
        public static double getSortingC(double[] AData)
        {
            double[,] mat3D = get3DDistribution(AData);
            double[] hs = matrixFuns.column(mat3D, 0);
            double[] vs = matrixFuns.column(mat3D, 1);

            // The quartile indices (25% and 75%) replace the 10% and 60% points used by the other
            // coefficients.
            int maxI = getI(vs, 0.25);
            int minI = getI(vs, 0.75);

            double c = hs[minI] / hs[maxI];
            return c;
        }
        public static double getSortingC2(double[] AData)
        {
            // This uses the variant that skips the class redistribution and weights by r squared
            // instead of r cubed.
            double[,] mat3D = get3DDistribution2(AData);
            double[] hs = matrixFuns.column(mat3D, 0);
            double[] vs = matrixFuns.column(mat3D, 1);

            int maxI = getI(vs, 0.25);
            int minI = getI(vs, 0.75);

            double c = hs[minI] / hs[maxI];
            return c;
        }
        //得到一个比例下所对应的序数
        public static int getI(double[] VsCum, double percentage)
        {
            // The threshold is a fraction of the largest value, and the first entry strictly above
            // it wins. For example, {0.05, 0.2, 0.5, 1.0} with 0.1 gives v = 0.1 and index 1. If
            // no entry exceeds v, the result is 0.
            double v = matrixFuns.max(VsCum) * percentage;

            int i = 0;
            for (int c = 0; c < VsCum.Length; c++)
            {
                if (VsCum[c] > v)
                {
                    i = c;
                    break;
                }
            }
            return i;
        }

        /// <summary>
        /// 分形求3D曲线
        /// </summary>
        /// <param name="AData"></param>
        /// <returns></returns>
        public static double[,] get3DDistribution2(double[] AData)
        {
            // The sort happens in place, so the caller's array stays reordered.
            Array.Sort(AData);

            double maxD = matrixFuns.max(AData);
            // The lower bound is one below the minimum, clamped to 1 when that is not positive. A
            // minimum of 0.5 gives 1, and a minimum of 3 gives 2.
            double minD = matrixFuns.min(AData) - 1;
            minD = minD > 0 ? minD : 1;

            int ResRate = 2;
            // ss counts the doublings needed from minD to reach maxD. For example, minD 2 and maxD
            // 20 give ceil(log2 10) = 4, so floorValues is 2, 4, 8, 16, 32.
            int ss = (int)Math.Ceiling(Math.Log(maxD / minD) / Math.Log(ResRate));
            double[] floorValues = new double[ss + 1];
            for (int i = 0; i <= ss; i++)
                floorValues[i] = Math.Pow(ResRate, i) * minD;

            // Only indices 0 to ss-1 of lowerVs are read below, one per doubling class.
            double[] lowerVs = matrixFuns.getNAs(AData, floorValues);

            double startValue = floorValues[0];
            // A ratio of 2^0.01 gives 100 fine steps per doubling. With startValue 2 and max 20,
            // plength = floor(log2(10) / 0.01) = 332, so there are 333 diameters.
            double pratio = Math.Pow(2, 0.01);
            int plength = (int)Math.Floor(Math.Log10(matrixFuns.max(AData) / startValue) / Math.Log10(pratio));

            double[] diameters = new double[plength + 1];
            for (int i = 0; i < plength + 1; i++)
                diameters[i] = Math.Pow(pratio, i) * startValue;

            // Each hDiameters entry is the midpoint of one fine interval, so this array has one
            // entry fewer than diameters.
            double[] hDiameters = new double[plength];
            for (int i = 0; i < plength; i++)
                hDiameters[i] = (diameters[i] + diameters[i + 1]) / 2;

            //多拿两个值
            double[] X2 = new double[ss + 2];
            // X2 holds the lowest boundary, the ss class midpoints and the highest boundary.
            // Boundaries 2, 4, 8, 16, 32 give X2 = 2, 3, 6, 12, 24, 32.
            X2[0] = min(floorValues);
            X2[X2.Length - 1] = max(floorValues);
            for (int i = 0; i < floorValues.Length - 1; i++)
                X2[i + 1] = (floorValues[i] + floorValues[i + 1]) / 2;

            double[] Y2 = new double[X2.Length];
            // Zero density at both outer ends makes the interpolated curve fall to nothing at the
            // edges of the class range.
            Y2[0] = 0;
            Y2[Y2.Length - 1] = 0;
            for (int i = 0; i < Y2.Length - 2; i++)
                Y2[i + 1] = lowerVs[i];

            double[] PDensity = new double[diameters.Length];
            for (int i = 0; i < diameters.Length; i++)
            {
                double x1 = diameters[i];

                double pdensity = 0.0;

                for (int j = 0; j < X2.Length - 1; j++)
                {
                    // The segment test is open on the left, so a diameter equal to X2[0] matches
                    // no segment and keeps density 0, as does any diameter past the last point.
                    if (x1 > X2[j] && x1 <= X2[j + 1])
                    {

                        double x00 = X2[j];
                        double x01 = X2[j + 1];

                        double y00 = Y2[j];
                        double y01 = Y2[j + 1];
                        // This is linear interpolation between the two bracketing points of the
                        // coarse curve.
                        pdensity = (y01 - y00) / (x01 - x00) * (x1 - x00) + y00;
                        break;
                    }
                }
                PDensity[i] = pdensity;
            }

            double[] midValue = new double[hDiameters.Length];
            for (int i = 0; i < hDiameters.Length; i++)
            {
                // The trapezoid rule gives the mass of each fine interval, and dividing by the
                // total makes the masses sum to 1. If every density is zero, sumv is 0 and the
                // result is NaN.
                double dx = diameters[i + 1] - diameters[i];
                double c = (PDensity[i] + PDensity[i + 1]) / 2 * dx;
                midValue[i] = c;

            }
            double sumv = matrixFuns.sum(midValue);
            double[] allValue = matrixFuns.div(midValue, sumv);


            // Since rs is sqrt(h / π), the quantity π·rs² equals the midpoint diameter h itself,
            // apart from rounding.
            double[] rs = matrixFuns.sqrt(matrixFuns.div(hDiameters, Math.PI));

            double[] v = matrixFuns.pro(matrixFuns.pow(rs, 2), Math.PI);


            double[] ns = matrixFuns.pro(allValue, v);


            // The area array is twice rs. The running sum of ns is divided by its largest value so
            // that its peak becomes 1.
            double[] area = matrixFuns.pro(rs, 2);
            double[] cs1 = matrixFuns.cumsum(ns);
            double[] vs = matrixFuns.div(cs1, matrixFuns.max(cs1));

            double[,] mat3D = matrixFuns.shift(area, vs);
            return mat3D;
        }
        /// <summary>
        /// This follows the same pipeline as get3DDistribution2, with two differences: class values
        /// are first redistributed between classes, and each fine interval is weighted by π·r³.
        /// </summary>
        public static double[,] get3DDistribution(double[] AData)
        {
            Array.Sort(AData);

            double maxD = matrixFuns.max(AData);
            double minD = matrixFuns.min(AData) - 1;
            minD = minD > 0 ? minD : 1;

            int ResRate = 2;
            int ss = (int)Math.Ceiling(Math.Log(maxD / minD) / Math.Log(ResRate));
            double[] floorValues = new double[ss + 1];
            for (int i = 0; i <= ss; i++)
                floorValues[i] = Math.Pow(ResRate, i) * minD;

            double[] lowerVs = matrixFuns.getNAs(AData, floorValues);

            //
            //把大于ANum(i)的值赋给ANum(i - 1)，每i循环一次概率分布将往下推一级
            //
            for (int i = ss - 1; i >= 0; i--)
            {
                double[] maxs = new double[ss];
                for (int mi = 0; mi <= i; mi++)
                    maxs[mi] = matrixFuns.pFunction(floorValues[mi], floorValues[mi + 1], floorValues[i + 1]);

                double temp = 0;
                // pi is taken before the transfers, so every share is scaled by the class value as
                // it stood before this pass added to it.
                double pi = lowerVs[i];
                for (int mi = 0; mi <= i - 1; mi++)
                {
                    temp = (maxs[mi] / maxs[i]) * pi;
                    lowerVs[mi] = lowerVs[mi] - temp;
                    lowerVs[i] = lowerVs[i] + temp;
                }
            }


            double startValue = floorValues[0];
            double pratio = Math.Pow(2, 0.01);
            int plength = (int)Math.Floor(Math.Log10(matrixFuns.max(AData) / startValue) / Math.Log10(pratio));

            double[] diameters = new double[plength + 1];
            for (int i = 0; i < plength + 1; i++)
                diameters[i] = Math.Pow(pratio, i) * startValue;

            double[] hDiameters = new double[plength];
            for (int i = 0; i < plength; i++)
                hDiameters[i] = (diameters[i] + diameters[i + 1]) / 2;

            //多拿两个值
            double[] X2 = new double[ss + 2];
            X2[0] = min(floorValues);
            X2[X2.Length - 1] = max(floorValues);
            for (int i = 0; i < floorValues.Length - 1; i++)
                X2[i + 1] = (floorValues[i] + floorValues[i + 1]) / 2;

            double[] Y2 = new double[X2.Length];
            Y2[0] = 0;
            Y2[Y2.Length - 1] = 0;
            for (int i = 0; i < Y2.Length - 2; i++)
                Y2[i + 1] = lowerVs[i];

            double[] PDensity = new double[diameters.Length];
            for (int i = 0; i < diameters.Length; i++)
            {
                double x1 = diameters[i];

                double pdensity = 0.0;

                for (int j = 0; j < X2.Length - 1; j++)
                {
                    if (x1 > X2[j] && x1 <= X2[j + 1])
                    {

                        double x00 = X2[j];
                        double x01 = X2[j + 1];

                        double y00 = Y2[j];
                        double y01 = Y2[j + 1];
                        pdensity = (y01 - y00) / (x01 - x00) * (x1 - x00) + y00;
                        break;
                    }
                }
                PDensity[i] = pdensity;
            }

            double[] midValue = new double[hDiameters.Length];
            for (int i = 0; i < hDiameters.Length; i++)
            {
                double dx = diameters[i + 1] - diameters[i];
                double c = (PDensity[i] + PDensity[i + 1]) / 2 * dx;
                midValue[i] = c;

            }
            double sumv = matrixFuns.sum(midValue);
            double[] allValue = matrixFuns.div(midValue, sumv);


            double[] rs = matrixFuns.sqrt(matrixFuns.div(hDiameters, Math.PI));

            // The cube of r here, against the square in the other variant, gives larger diameters
            // more weight in the cumulative curve.
            double[] v = matrixFuns.pro(matrixFuns.pow(rs, 3.0), Math.PI);

            double[] ns = matrixFuns.pro(allValue, v);

            double[] area = matrixFuns.pro(rs, 2);
            double[] cs1 = matrixFuns.cumsum(ns);
            double[] vs = matrixFuns.div(cs1, matrixFuns.max(cs1));
            double[,] mat3D = matrixFuns.shift(area, vs);

            return mat3D;
        }


        /// <summary>
        /// 求香农熵
        /// </summary>
        /// <param name="angles"></param>
        /// <returns></returns>
        public static double entropy(double[] angles, double interval)
        {
            // There are n bins of width interval covering 0 to 180. An angle outside [0,
            // n·interval) indexes outside freq and throws.
            int n = (int)Math.Ceiling(180.0 / interval);
            double[] freq = new double[n];

            for (int i = 0; i < angles.Length; i++)
            {
                freq[(int)Math.Floor(angles[i] / interval)]++;
            }
            //求无序度
            double h = 0;
            for (int i = 0; i < freq.Length; i++)
            {
                // Using log base n scales the result so that a uniform spread over all bins gives
                // 1. For example, interval 10 gives n = 18, and angles {5, 15} give 2·0.5·(−log18
                // 0.5) ≈ 0.24. An empty array makes p equal to 0/0, so h is NaN.
                double p = freq[i] / angles.Length;
                if (p != 0)
                {
                    h += -p * Math.Log(p, n);
                }
            }
            return h;
        }

        /// <summary>
        /// 最佳阈值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static double optimalT(int[] data)
        {
            // data[i] is read as the count at level i. The starting threshold is the weighted mean
            // level.
            double rs = 0;
            int cc = 0;
            for (int i = 0; i < data.Length; i++)
            {
                cc = cc + data[i];
                rs = rs + (double)data[i] * i;
            }
            double avg = rs / cc;
            double value;
            int c1, s1;
            double r1, r2;
            do
            {
                c1 = 0;
                s1 = 0;
                r1 = 0;
                r2 = 0;
                for (int i = 0; i < data.Length; i++)
                {
                    // Levels below the threshold and levels at or above it are summed separately.
                    // The next threshold is the midpoint of the two group means, and the loop
                    // repeats until it moves by less than 0.1.
                    if (i < avg)
                    {
                        s1 = s1 + data[i];
                        r1 = r1 + (double)i * data[i];
                    }
                    else
                    {
                        c1 = c1 + data[i];
                        r2 = r2 + (double)i * data[i];
                    }
                }
                value = avg;

                // An empty side returns 127. An all-zero histogram also ends here, because the
                // starting mean is NaN and every level falls on the upper side.
                if (s1 == 0 || c1 == 0)
                {
                    return 127;
                }
                // Counts {1, 0, 0, 1} start at mean 1.5. The group means 0 and 3 give (0 + 3) / 2
                // = 1.5 again, so the loop stops there.
                avg = (r2 / c1 + r1 / s1) / 2;
            } while (Math.Abs(avg - value) >= 0.1);
            return avg;
        }

        /// <summary>
        /// 随机点平均值
        /// </summary>
        /// <param name="data"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public static double randomAverage(int[,] data, int number)
        {

            int rows = data.GetLength(0);
            int cols = data.GetLength(1);
            // The fixed seed means arrays with the same dimensions are sampled at the same
            // positions on every call. Positions can repeat.
            Random r = new Random(1);
            int sum = 0;
            for (int i = 0; i < number; i++)
            {
                int r1 = r.Next(rows);
                int r2 = r.Next(cols);

                sum += (data[r1, r2]);

            }
            // A number of 0 gives 0/0 as a double, which is NaN.
            double avg = (double)sum / number;
            return avg;
        }

        /// <summary>
        /// 求线性回归
        /// </summary>
        /// <param name="data"></param>
        /// <param name="slope"></param>
        /// <param name="r"></param>
        public static void linear(double[,] data, int dataNum, out double slope, out double r)
        {
            double averageX, averageY;
            //若点数为n，则直线的斜率是：
            //k=Exy/Exx (Exx=∑xi*xi-n*x*x,Exy=∑xi*yi-n*x*y) 
            //相关系数r＝Exy/sqrt(ExxEyy)( Eyy=∑yi*yi-n*y*y )
            double sumX = 0, sumY = 0, sumMulXY = 0, sumX2 = 0, sumY2 = 0;
            // Only the first dataNum rows are used, with column 0 as x and column 1 as y.
            for (int i = 0; i < dataNum; i++)
            {
                sumX += data[i, 0];
                sumY += data[i, 1];
                sumMulXY += data[i, 0] * data[i, 1];
                sumX2 += data[i, 0] * data[i, 0];
                sumY2 += data[i, 1] * data[i, 1];
            }
            averageX = sumX / dataNum;
            averageY = sumY / dataNum;

            double Exx, Eyy, Exy;
            Exx = sumX2 - dataNum * averageX * averageX;
            Eyy = sumY2 - dataNum * averageY * averageY;
            Exy = sumMulXY - dataNum * averageX * averageY;
            // Zero x spread (a vertical line) reports double.MaxValue as the slope, and zero y
            // spread reports slope 0. Both cases set r to 1. Otherwise r is the absolute
            // correlation.
            if (Exx == 0)
            {
                slope = double.MaxValue;
                r = 1;
                return;
            }
            if (Eyy == 0)
            {
                slope = 0;
                r = 1;
                return;
            }
            slope = Exy / Exx;
            r = Math.Abs(Exy / Math.Sqrt(Exx * Eyy));
        }

        /// <summary>
        /// 线性回归
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static double linear(Point[] data)
        {
            // Fewer than two points give slope 0. The products of X and Y are computed in int
            // before being added to the double sums.
            if (data.Length < 2)
                return 0;

            double averageX, averageY;
            //若点数为n，则直线的斜率是：
            //k=Exy/Exx (Exx=∑xi*xi-n*x*x,Exy=∑xi*yi-n*x*y) 
            //相关系数r＝Exy/sqrt(ExxEyy)( Eyy=∑yi*yi-n*y*y )

            double sumX = 0, sumY = 0, sumMulXY = 0, sumX2 = 0, sumY2 = 0;
            int n = data.Length;
            double slope;
            for (int dataNum = 0; dataNum < n; dataNum++)
            {
                sumX += data[dataNum].X;
                sumY += data[dataNum].Y;
                sumMulXY += data[dataNum].X * data[dataNum].Y;
                sumX2 += data[dataNum].X * data[dataNum].X;
                sumY2 += data[dataNum].Y * data[dataNum].Y;
            }
            averageX = sumX / n;
            averageY = sumY / n;

            double Exx, Eyy, Exy;
            Exx = sumX2 - n * averageX * averageX;
            Eyy = sumY2 - n * averageY * averageY;
            Exy = sumMulXY - n * averageX * averageY;
            if (Exx == 0)
            {
                slope = double.MaxValue;
                return slope;
            }
            if (Eyy == 0)
            {
                slope = 0;
                return slope;
            }
            slope = Exy / Exx;
            return slope;
        }

        /// <summary>
        /// 线性回归
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public static double linear(double[] X, double[] Y)
        {

            double r, a;
            // The correlation and intercept are computed and then discarded; only the slope is
            // returned.
            return linear(X, Y, out r, out a);
        }

        /// <summary>
        /// 最小二乘法拟合
        /// 有截距
        /// ref. http://zh.wikipedia.org/wiki/%E6%9C%80%E5%B0%8F%E4%BA%8C%E4%B9%98%E6%B3%95
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public static double linear(double[] X, double[] Y, out double r, out double a)
        {
            r = 0;
            a = 0;
            // Y is indexed up to X.Length, so it must be at least as long as X.
            if (X.Length < 2)
                return 0;

            double averageX, averageY;

            double sumX = 0, sumY = 0, sumMulXY = 0, sumX2 = 0, sumY2 = 0;
            int n = X.Length;
            double slope = 0;
            for (int dataNum = 0; dataNum < n; dataNum++)
            {
                sumX += X[dataNum];
                sumY += Y[dataNum];
                sumMulXY += X[dataNum] * Y[dataNum];
                sumX2 += X[dataNum] * X[dataNum];
                sumY2 += Y[dataNum] * Y[dataNum];
            }
            averageX = sumX / n;
            averageY = sumY / n;

            double Exx, Eyy, Exy;
            Exx = sumX2 - n * averageX * averageX;
            Eyy = sumY2 - n * averageY * averageY;
            Exy = sumMulXY - n * averageX * averageY;

            if (Exx == 0) { slope = double.MaxValue; r = 1; }
            else if (Eyy == 0) { slope = 0; r = 1; }
            else
            { slope = Exy / Exx; r = Math.Abs(Exy / Math.Sqrt(Exx * Eyy)); }

            // For X {0, 1, 2} and Y {1, 3, 5}: Exx = 2 and Exy = 4, so the slope is 2. Then a = 3
            // − 2·1 = 1, and r = 4 / sqrt(2·8) = 1.
            a = averageY - slope * averageX;
            return slope;
        }

        /// <summary>
        /// 求矩形区域的走向
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public static double lineDirection(Point[] points)
        {
            int minX, minY, maxX, maxY;
            minX = minY = int.MaxValue;
            maxX = maxY = int.MinValue;
            int numPoints = points.Length;
            for (int i = 0; i < numPoints; i++)
            {
                if (points[i].X < minX)
                {
                    minX = points[i].X;
                }
                if (points[i].X > maxX)
                {
                    maxX = points[i].X;
                }

                if (points[i].Y < minY)
                {
                    minY = points[i].Y;
                }
                if (points[i].Y > maxY)
                {
                    maxY = points[i].Y;
                }
            }

            double angle;
            // When the bounding box is taller than wide, x and y are swapped so the fit is taken
            // against the longer side. A nearly vertical set then gives slope near 0 and an angle
            // near 90.
            if (maxY - minY > maxX - minX)
            {
                //把X变成Y，Y变成X
                //再求走向就是了
                Point[] tmp = new Point[numPoints];
                for (int i = 0; i < numPoints; i++)
                {
                    tmp[i] = new Point(points[i].Y, points[i].X);
                }
                points = tmp;
                angle = 90 + Math.Atan(linear(points)) * 180 / Math.PI;
            }
            else
            {
                // In the wide case, points along y = x give 180 − 45 = 135. A flat set gives 180,
                // which wraps to 0, so results stay in [0, 180). A single point falls here and
                // gives 0.
                angle = 180 - Math.Atan(linear(points)) * 180 / Math.PI;

                if (angle >= 180)
                    angle -= 180;
            }
            return angle;
        }

        public static double min(double[] data)
        {
            // An empty array returns double.MaxValue. NaN entries never compare true, so they are
            // ignored.
            double tmpMin = double.MaxValue;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] < tmpMin)
                {
                    tmpMin = data[i];
                }
            }
            return tmpMin;
        }

        public static double max(double[] data)
        {
            // An empty array returns double.MinValue, and NaN entries are ignored.
            double tmpMax = double.MinValue;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] > tmpMax)
                {
                    tmpMax = data[i];
                }
            }
            return tmpMax;
        }

        public static double[] copyArray(double[] a1)
        {
            double[] tmp = new double[a1.Length];
            for (int i = 0; i < a1.Length; i++)
            {
                tmp[i] = a1[i];
            }
            return tmp;
        }

        public static double[] copyArray(double[] a1, int startIndex, int endIndex)
        {
            // The range is half-open: startIndex is included and endIndex is excluded. An endIndex
            // below startIndex gives a negative length, which throws.
            double[] tmp = new double[endIndex - startIndex];
            for (int i = 0; i < tmp.Length; i++)
                tmp[i] = a1[startIndex + i];
            return tmp;
        }

        /// <summary>
        /// 设置进度条的值
        /// </summary>
        /// <param name="myProgressBar"></param>
        /// <param name="value"></param>
        public static void setProgressBarValue(ToolStripProgressBar myProgressBar, double value)
        {
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one. The
            // value is then clamped to the range 0 to Maximum.
            int v = Convert.ToInt32(value);
            int m = myProgressBar.Maximum;
            if (v > m)
            {
                myProgressBar.Value = m;
            }
            else if (v < 0)
            {
                myProgressBar.Value = 0;
            }
            else
                myProgressBar.Value = v;
        }

        /// <summary>
        /// 求因数最多的数
        /// 不能太小
        /// </summary>
        /// <param name="regSide"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static int moreDivisorNum(int regSide, double rate)
        {
            int n1 = 0, n = 0, num = 0;
            // The scan runs from regSide·rate (rounded) up to regSide and keeps the number with
            // the most divisors; the >= sends ties to the larger number. For example, 12 with rate
            // 0.5 scans 6 to 12 and returns 12, which has six divisors. A start above regSide
            // returns 0.
            for (int i = Convert.ToInt32(regSide * rate); i <= regSide; i++)
            {
                n1 = subNum(i);
                if (n1 >= n)
                {
                    n = n1; num = i;
                }
            }
            return num;
        }

        //求因数的个数  
        public static int subNum(int num)
        {
            int k = 0;
            // This is trial division over every value from 1 to num, so the cost grows linearly
            // with num. num ≤ 0 gives 0.
            for (int i = 1; i <= num; i++)
            {
                if (num % i == 0)
                {
                    k++;
                }
            }
            return k;
        }

        /// <summary>
        /// 到（0,0）点的距离
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static double distanceToO(int x, int y)
        {
            return Math.Sqrt(x * x + y * y);
        }

        public static double distancePoint(Point pointA, Point pointB)
        {
            return Math.Sqrt((pointA.X - pointB.X) * (pointA.X - pointB.X) + (pointA.Y - pointB.Y) * (pointA.Y - pointB.Y));
        }

        /// <summary>
        /// 产生某半径上果点
        /// </summary>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static Point[] getAroundPoints(int radius)
        {
            int len = 0;
            for (int x = 1; x <= radius; x++)
            {
                // Each x from 1 to radius contributes the lattice points with 0 ≤ y ≤
                // floor(sqrt(r² − x²)), which fills a quarter disc without the x = 0 column.
                // Radius 2 gives two points for x = 1 and one for x = 2, so len is 3.
                int r11 = Convert.ToInt32(Math.Floor(Math.Sqrt(radius * radius - x * x)));
                len = len + (r11 + 1);
            }
            point2[] points = new point2[len];
            int j = 0;
            for (int x = 1; x <= radius; x++)
            {
                int r11 = Convert.ToInt32(Math.Floor(Math.Sqrt(radius * radius - x * x)));
                for (int y = 0; y <= r11; y++)
                {
                    points[j] = new point2(x, y);
                    j++;
                }
            }
            // After the sort, base points come in order of increasing distance. Equal distances
            // keep the order in which they were generated.
            point2MaoPao(points);
            Point[] bs = new Point[len * 4];
            for (int i = 0; i < len; i++)
            {
                // Each base point is written with its 90°, 180° and 270° rotations, giving four
                // points per entry and covering the disc except the origin. Radius 1 gives (1,0),
                // (0,1), (−1,0), (0,−1).
                bs[4 * i].X = points[i].x; bs[4 * i].Y = points[i].y;
                bs[4 * i + 1].X = -points[i].y; bs[4 * i + 1].Y = points[i].x;
                bs[4 * i + 2].X = -points[i].x; bs[4 * i + 2].Y = -points[i].y;
                bs[4 * i + 3].X = points[i].y; bs[4 * i + 3].Y = -points[i].x;
            }
            return bs;
        }

        /// <summary>
        /// 计算各项异性
        /// </summary>
        /// <param name="roseRates"></param>
        /// <returns></returns>
        public static double anisotropyRate(double[] roseRates)
        {
            // The first strictly largest rate is kept. If no rate is above 0, maxR stays 0 and the
            // final division gives NaN.
            int maxI = 0;
            double maxR = 0;
            for (int i = 0; i < roseRates.Length; i++)
            {
                if (roseRates[i] > maxR)
                {
                    maxI = i;
                    maxR = roseRates[i];
                }
            }

            double rmin = 0;
            for (int i = 0; i < roseRates.Length; i++)
            {
                if (i != maxI)
                {
                    // The index difference is taken as an angle in degrees from the peak
                    // direction. Each valid entry solves for the r1 that satisfies r_i² = r1²·cos²
                    // + maxR²·sin², and the largest r1 is kept.
                    double anr = (i - maxI) * Math.PI / 180;
                    double r2 = roseRates[i] * roseRates[i] - maxR * maxR * Math.Sin(anr) * Math.Sin(anr);
                    if (r2 >= 0)
                    {
                        double r1 = Math.Sqrt(r2 / (Math.Cos(anr) * Math.Cos(anr)));
                        if (r1 > rmin)
                        {
                            rmin = r1;
                        }
                    }
                }
            }

            // The result is the relative gap between the peak rate and the largest derived r1.
            double ar = (maxR - rmin) / maxR;

            return ar;
        }

        /// <summary>
        /// 玫瑰图
        /// </summary>
        /// <param name="angles"></param>
        /// <returns></returns>
        public static double[] roseMap(double[] angles, double app, out double[,] roseMax)
        {
            double[] rm = new double[180];
            for (int i = 0; i < angles.Length; i++)
            {
                // Out-of-range angles trigger a message box and are skipped. angles.Length, which
                // includes skipped entries, is still used when roseMax is normalized below.
                if (angles[i] >= 360 || angles[i] < 0)
                {
                    MessageBox.Show("The directions should >=0 and <360,\nLine: " + i + ", direction: " + angles[i]);
                    continue;
                }
                else if (angles[i] >= 180)
                {
                    // Angles from 180 up to 360 are folded into [0, 180), and the caller's array
                    // is changed in place.
                    angles[i] -= 180;
                }

                for (int j = 0; j < 180; j++)
                {
                    // d is the circular distance in degrees, at most 90, offset by app, and every
                    // bin gains 1/d. With app 1, an angle of 10 adds 1 to bin 10 and 1/3 to bin
                    // 12. With app 0, an angle lying exactly on a bin adds an infinite term.
                    double d = Math.Abs(j - angles[i]);
                    if (d > 90)
                    {
                        d = 180 - d;
                    }
                    d = d + app;
                    rm[j] = rm[j] + 1.0 / d;
                }
            }

            //寻找极大值
            Stack<int> tmpXs = new Stack<int>();
            // Bins 0 and 179 are compared with their wrap-around neighbours. The <= comparisons
            // push every bin of a flat top, so a plateau yields several maxima.
            if (rm[179] <= rm[0] && rm[1] <= rm[0])
            {
                tmpXs.Push(0);
            }
            for (int i = 1; i < rm.Length - 1; i++)
            {
                if (rm[i - 1] <= rm[i] && rm[i + 1] <= rm[i])
                {
                    tmpXs.Push(i);
                }
            }
            if (rm[178] <= rm[179] && rm[0] <= rm[179])
            {
                tmpXs.Push(179);
            }

            //求极大值的概率
            int c = tmpXs.Count;
            roseMax = new double[2, c];
            int m = 0;
            for (int i = 0; i < c; i++)
            {
                // Popping reverses the push order, but the sort that follows puts the columns in
                // ascending order of strength, so the strongest maximum ends up last.
                int maxNum = tmpXs.Pop();
                roseMax[0, m] = maxNum;
                roseMax[1, m] = rm[maxNum] / angles.Length;
                m++;
            }
            maoPaoRange(roseMax); //冒泡法排序

            return rm;
        }

        /// <summary>
        /// 画出玫瑰图
        /// </summary>
        /// <param name="roseRates"></param>
        public static Bitmap drawRoseMap(double[] roseRates, int picSize)
        {
            // Sizes below 640 are raised to 640. transR leaves a 20-pixel margin around the
            // longest ray.
            if (picSize < 640)
            {
                picSize = 640;
            }

            int transR = (picSize - 40) / 2;//原始尺寸是640，也就是放大了transR^2 / 640 / 640倍
            double maxR = double.MinValue;
            // Only the first 180 entries are read, so roseRates needs at least that many.
            for (int i = 0; i < 180; i++)
            {
                if (roseRates[i] > maxR)
                {
                    maxR = roseRates[i];
                }
            }
            Bitmap picRose = new Bitmap(picSize, picSize);
            // The background is filled one pixel at a time with SetPixel.
            for (int i = 0; i < picSize; i++)
            {
                for (int j = 0; j < picSize; j++)
                {
                    picRose.SetPixel(i, j, Color.White);
                }
            }

            Point o = new Point(picSize / 2, picSize / 2);

            for (int i = 0; i < 180; i++)
            {
                Point point = new Point();
                // Each bin i draws a ray at i degrees with length proportional to its rate, plus a
                // mirrored ray at i + 180. Y is subtracted because bitmap rows grow downward.
                double r = roseRates[i] / maxR * transR;
                point.X = (int)(o.X + Math.Cos(i * 1.0 / 180 * Math.PI) * r);
                point.Y = (int)(o.Y - Math.Sin(i * 1.0 / 180 * Math.PI) * r);

                drawLineOnPic(picRose, o, point);
                point.X = (int)(o.X - Math.Cos(i * 1.0 / 180 * Math.PI) * r);
                point.Y = (int)(o.Y + Math.Sin(i * 1.0 / 180 * Math.PI) * r);
                drawLineOnPic(picRose, o, point);
            }
            return picRose;
        }

        public static void maoPaoRange(double[,] toRange)
        {
            // This is a bubble sort of the columns by row 1 in ascending order, with row 0 swapped
            // alongside so each pair stays together. Running count − 1 passes is enough to finish.
            int n = toRange.GetLength(1) - 1;
            double temp;
            for (int k = 0; k < n; k++)
            {
                for (int i = 0; i < n; i++)
                {
                    if (toRange[1, i] > toRange[1, i + 1])
                    {
                        temp = toRange[1, i]; toRange[1, i] = toRange[1, i + 1]; toRange[1, i + 1] = temp;
                        temp = toRange[0, i]; toRange[0, i] = toRange[0, i + 1]; toRange[0, i + 1] = temp;
                    }
                }
            }
        }

        public static void drawLineOnPic(Bitmap picIn, Point A, Point B)
        {
            //判断下是否垂直，是否水平，是否是倾斜的
            if (A.X == B.X)
            {
                int minY = Math.Min(A.Y, B.Y);
                int maxY = Math.Max(A.Y, B.Y);
                for (int i = minY; i <= maxY; i++)
                {
                    picIn.SetPixel(A.X, i, Color.Black);
                }
            }
            else if (A.Y == B.Y)
            {
                int minX = Math.Min(A.X, B.X);
                int maxX = Math.Max(A.X, B.X);
                for (int i = minX; i <= maxX; i++)
                {
                    picIn.SetPixel(i, A.Y, Color.Black);
                }
            }
            else
            {
                // Stepping along the axis with the larger extent (x when |k| < 1, otherwise y)
                // leaves no gaps in the line. Coordinates are truncated, and any pixel outside the
                // bitmap makes SetPixel throw.
                double k = (double)(B.Y - A.Y) / (B.X - A.X);
                double b = A.Y - A.X * k;

                if (Math.Abs(k) < 1)
                {
                    int minX = Math.Min(A.X, B.X);
                    int maxX = Math.Max(A.X, B.X);
                    for (int i = minX; i <= maxX; i++)
                    {
                        picIn.SetPixel(i, (int)(k * i + b), Color.Black);
                    }
                }
                else
                {
                    int minY = Math.Min(A.Y, B.Y);
                    int maxY = Math.Max(A.Y, B.Y);
                    for (int i = minY; i <= maxY; i++)
                    {
                        picIn.SetPixel((int)((i - b) / k), i, Color.Black);
                    }
                }
            }
        }

        public static double[] maoPaoRangeUp(double[] data)
        {
            // The input is copied first, so only the returned array is sorted, in ascending order.
            double[] tmpData = copyArray(data);
            int n = tmpData.Length - 1;
            double temp;
            for (int k = 0; k < n; k++)
            {
                for (int i = 0; i < n; i++)
                {
                    if (tmpData[i] > tmpData[i + 1])
                    {
                        temp = tmpData[i];
                        tmpData[i] = tmpData[i + 1];
                        tmpData[i + 1] = temp;
                    }
                }
            }
            return tmpData;
        }

        public static void point2MaoPao(point2[] toRange)
        {
            int n = toRange.Length - 1;
            point2 temp;
            for (int k = 0; k < n; k++)
            {
                for (int i = 0; i < n; i++)
                {
                    // The strict > leaves points with equal distance in their original relative
                    // order.
                    if (toRange[i].distance > toRange[i + 1].distance)
                    {
                        temp = toRange[i];
                        toRange[i] = toRange[i + 1];
                        toRange[i + 1] = temp;
                    }
                }
            }
        }
    }

    public class point2
    {
        public int x;
        public int y;
        /// <summary>
        /// distance is computed only in the two-argument constructor and is not updated if x or y
        /// change later. The parameterless constructor leaves it at 0, which matches (0, 0).
        /// </summary>
        public double distance;
        public point2(int x, int y)
        {
            this.x = x;
            this.y = y;
            distance = Math.Sqrt(x * x + y * y);
        }
        public point2()
        {
            x = 0;
            y = 0;
        }
    }
}
