/*
 * Measures crack-like shapes in binary images: the half perimeter and area of polygons, crack
 * widths around black pixels (false marks black in the bool images), and a skeleton graph of nodes
 * and lines. The graph is built in stages: findVertex labels skeleton pixels as nodes or ends,
 * combineVertex merges nearby labelled pixels into gPoint nodes, and findLine traces skeleton runs
 * between end pixels that touch node pixels. After tracing, addVpointParent swaps each line's
 * endpoints for node child vPoints, which carry the parent links that cleanLine compares, and
 * setLength simplifies each line's pixel chain before summing its length. The only shared state is
 * the static haveOverWidth flag, which limits how often the three-argument getWidth shows its
 * error box.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
namespace 分形2005
{
    /// <summary>
    /// Static helpers only; apart from haveOverWidth, each method works only on its arguments and
    /// its own copies.
    /// </summary>
    class measFuns
    {
        /// <summary>
        /// 计算多边形周长的一半
        /// </summary>
        /// <param name="points0"></param>
        /// <returns></returns>
        public static double dilatedEdgeArea(Point[] points0)
        {
            double num0 = 0;
            // The input is copied into an array one slot longer, and the first point is repeated
            // at the end so the loop also covers the closing edge. For the square
            // (0,0),(10,0),(10,10),(0,10) the four edges of 10 give 40 * 0.5 = 20. An empty input
            // gives a one-slot array, the loop does not run, and 0 is returned.
            Point[] points = new Point[points0.Length + 1];
            for (int j = 0; j < points0.Length; j++)
            {
                points[j] = points0[j];
            }
            points[points.Length - 1] = points[0];
            for (int i = 0; i < points.Length - 1; i++)
            {
                Point p = new Point();
                p.X = Math.Abs(points[i + 1].X - points[i].X);
                p.Y = Math.Abs(points[i + 1].Y - points[i].Y);
                // Axis-aligned edges add half their length directly; the sqrt branch would give
                // the same value for them, so all three branches add half the edge length.
                if (p.X == 0)
                {
                    num0 = num0 + p.Y * 0.5;
                }
                else if (p.Y == 0)
                {
                    num0 = num0 + p.X * 0.5;
                }
                else
                {
                    num0 = num0 + Math.Sqrt(p.X * p.X + p.Y * p.Y) * 0.5;
                }
            }
            return num0;
        }
        /// <summary>
        /// 计算任意多边形的面积，用格林公式的离散形式
        /// </summary>
        /// <param name="points">多边形的点数组，必须闭合该数组，即数组的头尾为一个点</param>
        /// <returns></returns>
        public static double polygonArea(Point[] points)
        {
            double res = 0.0;
            // Shoelace sum over consecutive pairs. For the square (0,0),(10,0),(10,10),(0,10) the
            // terms are 0, -100, -100 and, from the closing term, 0, so the result is |-200| / 2 =
            // 100.
            for (int i = 0; i < points.Length - 1; i++)
            {
                res = res + pointCross(points[i], points[i + 1]);
            }
            // Closing term from the last point back to the first. If the caller already closed the
            // array, as the parameter comment asks, both points are equal and the term is 0, so a
            // closed or open array gives the same area. At least one point is needed, because the
            // last element is indexed here.
            res = res + pointCross(points[points.Length - 1], points[0]);
            return Math.Abs(res) / 2;
        }
        /// <summary>
        /// 格林公式的待积分部分，两个点的的格林公式
        /// 为了节约算力，系数1/2在此未乘，在最后统一乘
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static double pointCross(Point p1, Point p2)
        {
            // The sign is the opposite of the usual cross product x1*y2 - x2*y1. That does not
            // matter, because polygonArea takes the absolute value only at the end. The products
            // are computed in int before they are widened to double.
            return p2.X * p1.Y - p1.X * p2.Y;
        }
        /// <summary>
        /// 获取骨架上每个点的脉宽
        /// </summary>
        /// <param name="picGuJia">骨架图片</param>
        /// <param name="picFrameOrigin">原始图片，与骨架图片的形状必须相同</param>
        /// <param name="aroundPoint">邻域的大小</param>
        /// <returns></returns>
        public static double[,] getAllWidth(bool[,] picGuJia, bool[,] picFrameOrigin, Point[] aroundPoint)
        {
            // The output has the same shape as the skeleton, with the first dimension called h
            // here. Only skeleton pixels (false) get a width; every other cell stays 0.
            int h = picGuJia.GetLength(0);
            int w = picGuJia.GetLength(1);
            double[,] outPut = new double[h, w];
            // The width search runs on a framed copy, so each skeleton coordinate is shifted by
            // one in both axes below. This matches the one-pixel border described in findVertex's
            // comment.
            bool[,] picIn = mpfun.addFrame(picFrameOrigin);
            for (int i = 0; i < h; i++)
            {
                for (int j = 0; j < w; j++)
                {
                    if (!picGuJia[i, j])
                    {
                        // Uses the three-argument getWidth. A failed search stores -1 in the cell
                        // as it is.
                        outPut[i, j] = getWidth(new Point(i + 1, j + 1), aroundPoint, picIn);
                    }
                }
            }
            return outPut;
        }
        /// <summary>
        /// 抽取若干黑点
        /// </summary>
        /// <param name="num">抽取的个数</param>
        /// <returns></returns>
        public static Stack<Point> selectBlackPoint(bool[,] picIn, int num)
        {
            // Samples with replacement, so the same pixel can be pushed more than once. A num of
            // zero or less returns an empty stack.
            Random rnd = new Random();
            Stack<Point> res = new Stack<Point>();
            int count = 0;
            int w = picIn.GetLength(0);
            int h = picIn.GetLength(1);
            bool hasBlack = false; // 没有黑点时不抽取，否则下面的循环不会结束
            // All cells are checked for at least one black pixel first. Without one, the rejection
            // loop below could never reach num.
            foreach (bool white in picIn)
            {
                hasBlack |= !white;
            }
            while (hasBlack && count < num)
            {
                // w and h come from dimensions 0 and 1, so rndx indexes the first dimension and
                // rndy the second, matching picIn[rndx, rndy].
                int rndx = rnd.Next(w);
                int rndy = rnd.Next(h);
                if (!picIn[rndx, rndy])
                {
                    res.Push(new Point(rndx, rndy));
                    count++;
                }
            }
            return res;
        }
        /// <summary>
        /// 抽取若干随机点统计其最大脉宽
        /// </summary>
        /// <param name="picIn"></param>
        /// <param name="aroundPoint">邻域</param>
        /// <param name="randNum">抽取的随机点个数</param>
        /// <returns></returns>
        public static double sampleWidth(bool[,] picIn,Point[] aroundPoint,int randNum)
        {
            // The parameter is replaced by the framed copy before sampling, so the sampled points
            // are already in framed coordinates and are passed to getWidth without a +1 shift.
            picIn = mpfun.addFrame(picIn);
            double maxWidth = 0;
            double temWidth;
            Stack<Point> randPoints = measFuns.selectBlackPoint(picIn, randNum);
            // A failed width of -1 can never beat the starting maximum of 0. The result is 0 when
            // the image has no black pixel or randNum is zero or less.
            while (randNum > 0 && randPoints.Count > 0)
            {
                Point temP = randPoints.Pop();
                temWidth = measFuns.getWidth(temP, aroundPoint, picIn);
                if (temWidth > maxWidth)
                {
                    maxWidth = temWidth;
                }
                randNum--;
            }
            return maxWidth;
        }
        /// <summary>
        /// 使用骨架算法
        /// </summary>
        /// <param name="pointO"></param>
        /// <param name="aroundPoint"></param>
        /// <param name="picFrameOrigin"></param>
        /// <param name="pointA">小红点</param>
        /// <param name="pointB">小绿点</param>
        /// <returns></returns>
        public static double getWidth(Point pointO, Point[] aroundPoint, bool[,] picFrameOrigin, out Point pointA, out Point pointB)
        {
            // Two passes over the same offset list. The first pass finds pointA, a true pixel near
            // pointO. The second finds pointB, a true pixel on the far side, and returns their
            // separation minus one. The order of aroundPoint decides which pixels win, so callers
            // are expected to list offsets by increasing distance, as in the parameter example of
            // the other overload.
            int numPoint = aroundPoint.Length;
            int i;
            double width1 = 0;
            int w = picFrameOrigin.GetLength(0);
            int h = picFrameOrigin.GetLength(1);
            pointA = new Point();
            pointB = new Point();
            bool Flag = false;
            // The first in-bounds offset that lands on a true pixel becomes pointA. If the offsets
            // are sorted by distance, this is the nearest such pixel. Out-of-range positions are
            // skipped, but pointA still holds the last one tried.
            for (i = 0; i < numPoint; i++)
            {
                pointA.X = pointO.X + aroundPoint[i].X;
                pointA.Y = pointO.Y + aroundPoint[i].Y;
                if (pointA.X < 0 || pointA.X >= w || pointA.Y < 0 || pointA.Y >= h)
                {
                    continue;
                }
                if (picFrameOrigin[pointA.X, pointA.Y])
                {
                    // width1 is the offset's distance, as given by mathFuns.distanceToO, less one.
                    width1 = mathFuns.distanceToO(aroundPoint[i].X, aroundPoint[i].Y) - 1;
                    Flag = true;
                    break;
                }
            }
            // This overload shows the message on every failure; it does not use haveOverWidth.
            // pointA is left at the last offset position tried.
            if (!Flag)
            {
                MessageBox.Show("An error occurs when run getWidth(). May be the width of the crack is too great, return width=-1. Please contact the author to revise the limit");
                return -1;
            }
            // pointB must be a true pixel that lies farther from pointA than width1 and whose own
            // offset distance, less one, is also below its distance to pointA. The first candidate
            // in list order that passes wins.
            for (i = 0; i < numPoint; i++)
            {
                pointB.X = pointO.X + aroundPoint[i].X;
                pointB.Y = pointO.Y + aroundPoint[i].Y;
                // Both distances are computed before the bounds test, but they are used only after
                // it passes.
                double width2 = mathFuns.distancePoint(pointA, pointB) - 1;
                double width3 = mathFuns.distanceToO(aroundPoint[i].X, aroundPoint[i].Y) - 1;
                if (pointB.X < 0 || pointB.X >= w || pointB.Y < 0 || pointB.Y >= h)
                {
                    continue;
                }
                if (picFrameOrigin[pointB.X, pointB.Y] && width2 > width1 && width2 > width3)
                {
                    return width2;
                }
            }
            // When no candidate passes, pointB is left at the position of the last offset in the
            // list.
            MessageBox.Show("An error occurs when run getWidth(). May be the width of the crack is too great, return width=-1. Please contact the author to revise the limit");
            return -1;
        }
        /// <summary>
        /// 利用骨架算法计算脉宽
        /// 骨架算法不是很好，建议用采样线法调用getWidth()
        /// </summary>
        /// <param name="pointO"></param>
        /// <param name="aroundPoint">方法为找到所有距离为1~N的邻点，对应Point[]如下：
        /// 范例0：返回8邻域点
        /// Point[] pOut = new Point[9];
        /// int w=0;
        /// for (int x = -1; x <= 1; x++)
        /// {
        ///     for (int y = -1; y <= 1; y++)
        ///     {
        ///         pOut[w].X = x;
        ///         pOut[w].Y = y;
        ///         w++;
        ///     }
        /// }
        /// 范例1：返回东南西北左右6个邻点，即距离为1的点
        /// Center       [0]
        /// [1]          上
        /// [2]          左上
        /// [3]          右上
        /// [4]          左
        /// [5]          右点
        /// </param>
        /// <param name="picFrameOrigin">该图像的中心点会被认为是Center</param>
        /// <returns></returns>
        public static double getWidth(Point pointO, Point[] aroundPoint, bool[,] picFrameOrigin)
        {
            // Same search as the five-argument overload, but the distances are not reduced by one,
            // the result is width1 + width3 - 1 instead of the pointA-to-pointB distance, and the
            // error box is shown at most once while haveOverWidth is set.
            int numPoint = aroundPoint.Length;
            int i;
            double width1 = 0;
            int w = picFrameOrigin.GetLength(0);
            int h = picFrameOrigin.GetLength(1);
            Point pointA = new Point();
            Point pointB = new Point();
            bool Flag = false;
            // First pass: pointA is the first in-bounds true pixel in list order.
            for (i = 0; i < numPoint; i++)
            {
                pointA.X = pointO.X + aroundPoint[i].X;
                pointA.Y = pointO.Y + aroundPoint[i].Y;
                if (pointA.X < 0 || pointA.X >= w || pointA.Y < 0 || pointA.Y >= h)
                {
                    continue;
                }
                if (picFrameOrigin[pointA.X, pointA.Y])
                {
                    width1 = mathFuns.distanceToO(aroundPoint[i].X, aroundPoint[i].Y);
                    Flag = true;
                    break;
                }
            }
            // Once haveOverWidth is already true, a failed first pass does not return here. The
            // second pass then runs with width1 still 0 and pointA at the last offset position
            // tried.
            if (!Flag && !haveOverWidth)
            {
                haveOverWidth = true;
                MessageBox.Show("An error occurs when run getWidth(). May be the width of the crack is too great,please increase the maximum crack width below, then try again");
                return -1;
            }
            for (i = 0; i < numPoint; i++)
            {
                pointB.X = pointO.X + aroundPoint[i].X;
                pointB.Y = pointO.Y + aroundPoint[i].Y;
                double width2 = mathFuns.distancePoint(pointA, pointB);
                double width3 = mathFuns.distanceToO(aroundPoint[i].X, aroundPoint[i].Y);
                if (pointB.X < 0 || pointB.X >= w || pointB.Y < 0 || pointB.Y >= h)
                {
                    continue;
                }
                // Example, assuming offsets sorted by distance and Euclidean distances from
                // mathFuns: a horizontal crack three pixels tall with pointO on its middle row has
                // its nearest true pixel at offset (0,-2), so width1 = 2. The offset (0,2) is
                // true, lies 4 from pointA, and 4 > 2 and 4 > 2, so the condition holds.
                if (picFrameOrigin[pointB.X, pointB.Y] && width2 > width1 && width2 > width3)
                {
                    // For the example above this returns 2 + 2 - 1 = 3, the three black rows
                    // between the two true pixels.
                    return width1 + width3 - 1;
                }
            }
            // The second-pass failure also returns -1, but shows the message only if none has been
            // shown yet.
            if (!haveOverWidth)
            {
                haveOverWidth = true;
                MessageBox.Show("An error occurs when run getWidth(). May be the width of the crack is too great,please increae the maximum crack width below, then try again");
            }            
            return -1;
        }
        /// <summary>
        /// Shared by every caller of the three-argument getWidth. It is set on the first failure,
        /// and nothing in this class clears it, so later failures are silent.
        /// </summary>
        public static bool haveOverWidth;
        /// <summary>
        /// 在一个点的八邻域内判断是否存在黑点
        /// </summary>
        /// <param name="picType"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="type1">找到的黑点坐标</param>
        /// <returns></returns>
        public static bool find8Black(int[,] picType, int x, int y, out Point type1)
        {
            // Looks for a neighbour with value 1 in the fixed order left, up-left, up, up-right,
            // right, down-right, down, down-left (x is the first index). It stops at the first
            // hit. Each bounds test skips neighbours that fall outside the array.
            if (x > 0)
            {
                if (picType[x - 1, y] == 1)
                {
                    type1 = new Point(x - 1, y);
                    return true;
                }
            }
            if (x > 0 && y > 0)
            {
                if (picType[x - 1, y - 1] == 1)
                {
                    type1 = new Point(x - 1, y - 1);
                    return true;
                }
            }
            if (y > 0)
            {
                if (picType[x, y - 1] == 1)
                {
                    type1 = new Point(x, y - 1);
                    return true;
                }
            }
            if (x + 1 < picType.GetLength(0) && y > 0)
            {
                if (picType[x + 1, y - 1] == 1)
                {
                    type1 = new Point(x + 1, y - 1);
                    return true;
                }
            }
            if (x + 1 < picType.GetLength(0))
            {
                if (picType[x + 1, y] == 1)
                {
                    type1 = new Point(x + 1, y);
                    return true;
                }
            }
            if (x + 1 < picType.GetLength(0) && y + 1 < picType.GetLength(1))
            {
                if (picType[x + 1, y + 1] == 1)
                {
                    type1 = new Point(x + 1, y + 1);
                    return true;
                }
            }
            if (y + 1 < picType.GetLength(1))
            {
                if (picType[x, y + 1] == 1)
                {
                    type1 = new Point(x, y + 1);
                    return true;
                }
            }
            if (x > 0 && y + 1 < picType.GetLength(1))
            {
                if (picType[x - 1, y + 1] == 1)
                {
                    type1 = new Point(x - 1, y + 1);
                    return true;
                }
            }
            // With no match, type1 is set back to (x,y). findLine relies on this so that its
            // PointTemp stays on the last traced pixel when the chain ends.
            type1 = new Point(x, y);
            return false;
        }
        /// <summary>
        /// 在八邻域内找节点的父点
        /// </summary>
        /// <param name="picType">含有点的图象</param>
        /// <param name="x">坐标X</param>
        /// <param name="y">坐标Y</param>       
        /// <returns></returns>
        public static vPoint endPointParent(int[,] picType, int x, int y)
        {
            // Returns the first neighbour with value 3, checking the four edge neighbours before
            // the diagonals, so a node pixel that shares an edge is preferred. The returned vPoint
            // is new and carries only coordinates.
            if (x > 0)
            {
                if (picType[x - 1, y] == 3)
                {
                    return new vPoint(x - 1, y);
                }
            }
            if (y > 0)
            {
                if (picType[x, y - 1] == 3)
                {
                    return new vPoint(x, y - 1);
                }
            }
            if (x + 1 < picType.GetLength(0))
            {
                if (picType[x + 1, y] == 3)
                {
                    return new vPoint(x + 1, y);
                }
            }
            if (y + 1 < picType.GetLength(1))
            {
                if (picType[x, y + 1] == 3)
                {
                    return new vPoint(x, y + 1);
                }
            }
            if (x > 0 && y > 0)
            {
                if (picType[x - 1, y - 1] == 3)
                {
                    return new vPoint(x - 1, y - 1);
                }
            }
            if (x + 1 < picType.GetLength(0) && y > 0)
            {
                if (picType[x + 1, y - 1] == 3)
                {
                    return new vPoint(x + 1, y - 1);
                }
            }
            if (x + 1 < picType.GetLength(0) && y + 1 < picType.GetLength(1))
            {
                if (picType[x + 1, y + 1] == 3)
                {
                    return new vPoint(x + 1, y + 1);
                }
            }
            if (x > 0 && y + 1 < picType.GetLength(1))
            {
                if (picType[x - 1, y + 1] == 3)
                {
                    return new vPoint(x - 1, y + 1);
                }
            }

            // With no node neighbour, the message box is shown and a parameterless vPoint is
            // returned.
            MessageBox.Show("在endPointParent中出现错误：使用此函数，必须确保八邻域内有节点。程序将继续，但结果存在一个像素误差，请通知程序开发者来解决");
            return new vPoint();
        }
        /// <summary>
        /// 在八邻域内找节点
        /// </summary>
        /// <param name="picType">含有节点的图象</param>
        /// <param name="x">坐标X</param>
        /// <param name="y">坐标Y</param>
        /// <returns></returns>
        public static Stack<Point> find8Vertex(int[,] picType, int x, int y)
        {
            // Collects every neighbour with value 3, in the same order as find8Black. Popping the
            // stack therefore gives them in reverse order, down-left first. The stack is empty
            // when there is none.
            Stack<Point> res = new Stack<Point>();
            if (x > 0)
            {
                if (picType[x - 1, y] == 3)
                {
                    res.Push(new Point(x - 1, y));
                }
            }
            if (x > 0 && y > 0)
            {
                if (picType[x - 1, y - 1] == 3)
                {
                    res.Push(new Point(x - 1, y - 1));
                }
            }
            if (y > 0)
            {
                if (picType[x, y - 1] == 3)
                {
                    res.Push(new Point(x, y - 1));
                }
            }
            if (x + 1 < picType.GetLength(0) && y > 0)
            {
                if (picType[x + 1, y - 1] == 3)
                {
                    res.Push(new Point(x + 1, y - 1));
                }
            }
            if (x + 1 < picType.GetLength(0))
            {
                if (picType[x + 1, y] == 3)
                {
                    res.Push(new Point(x + 1, y));
                }
            }
            if (x + 1 < picType.GetLength(0) && y + 1 < picType.GetLength(1))
            {
                if (picType[x + 1, y + 1] == 3)
                {
                    res.Push(new Point(x + 1, y + 1));
                }
            }
            if (y + 1 < picType.GetLength(1))
            {
                if (picType[x, y + 1] == 3)
                {
                    res.Push(new Point(x, y + 1));
                }
            }
            if (x > 0 && y + 1 < picType.GetLength(1))
            {
                if (picType[x - 1, y + 1] == 3)
                {
                    res.Push(new Point(x - 1, y + 1));
                }
            }
            return res;
        }
        /// <summary>
        /// 在八邻域内找端点
        /// </summary>
        /// <param name="picType">含有点的图象</param>
        /// <param name="x">点X</param>
        /// <param name="y">点Y</param>
        /// <returns></returns>
        public static Stack<Point> find8End(int[,] picType, int x, int y)
        {
            // Same scan as find8Vertex, but it collects neighbours with value 2, the end pixels
            // that findLine marks.
            Stack<Point> res = new Stack<Point>();
            if (x > 0)
            {
                if (picType[x - 1, y] == 2)
                {
                    res.Push(new Point(x - 1, y));
                }
            }
            if (x > 0 && y > 0)
            {
                if (picType[x - 1, y - 1] == 2)
                {
                    res.Push(new Point(x - 1, y - 1));
                }
            }
            if (y > 0)
            {
                if (picType[x, y - 1] == 2)
                {
                    res.Push(new Point(x, y - 1));
                }
            }
            if (x + 1 < picType.GetLength(0) && y > 0)
            {
                if (picType[x + 1, y - 1] == 2)
                {
                    res.Push(new Point(x + 1, y - 1));
                }
            }
            if (x + 1 < picType.GetLength(0))
            {
                if (picType[x + 1, y] == 2)
                {
                    res.Push(new Point(x + 1, y));
                }
            }
            if (x + 1 < picType.GetLength(0) && y + 1 < picType.GetLength(1))
            {
                if (picType[x + 1, y + 1] == 2)
                {
                    res.Push(new Point(x + 1, y + 1));
                }
            }
            if (y + 1 < picType.GetLength(1))
            {
                if (picType[x, y + 1] == 2)
                {
                    res.Push(new Point(x, y + 1));
                }
            }
            if (x > 0 && y + 1 < picType.GetLength(1))
            {
                if (picType[x - 1, y + 1] == 2)
                {
                    res.Push(new Point(x - 1, y + 1));
                }
            }
            return res;
        }
        /// <summary>
        /// 在八邻域内找端点
        /// </summary>
        /// <param name="picType">含有点的图象</param>
        /// <param name="x">点X</param>
        /// <param name="y">点Y</param>
        /// <returns></returns>
        public static Point find8EndPoint(int[,] picType, int x, int y)
        {
            // Returns the first neighbour with value 2 in find8Black's order.
            Point res;
            if (x > 0)
            {
                if (picType[x - 1, y] == 2)
                {
                    res = new Point(x - 1, y);
                    return res;
                }
            }
            if (x > 0 && y > 0)
            {
                if (picType[x - 1, y - 1] == 2)
                {
                    res = new Point(x - 1, y - 1);
                    return res;
                }
            }
            if (y > 0)
            {
                if (picType[x, y - 1] == 2)
                {
                    res = new Point(x, y - 1);
                    return res;
                }
            }
            if (x + 1 < picType.GetLength(0) && y > 0)
            {
                if (picType[x + 1, y - 1] == 2)
                {
                    res = new Point(x + 1, y - 1);
                    return res;
                }
            }
            if (x + 1 < picType.GetLength(0))
            {
                if (picType[x + 1, y] == 2)
                {
                    res = new Point(x + 1, y);
                    return res;
                }
            }
            if (x + 1 < picType.GetLength(0) && y + 1 < picType.GetLength(1))
            {
                if (picType[x + 1, y + 1] == 2)
                {
                    res = new Point(x + 1, y + 1);
                    return res;
                }
            }
            if (y + 1 < picType.GetLength(1))
            {
                if (picType[x, y + 1] == 2)
                {
                    res = new Point(x, y + 1);
                    return res;
                }
            }
            if (x > 0 && y + 1 < picType.GetLength(1))
            {
                if (picType[x - 1, y + 1] == 2)
                {
                    res = new Point(x - 1, y + 1);
                    return res;
                }
            }
            // With no end neighbour, the message box is shown and (0,0) is returned.
            res = new Point();
            MessageBox.Show("在find8EndPoint中出现错误：使用此函数，必须确保八邻域内有端点。程序将继续，但结果存在一个像素误差\n坐标X:" + x.ToString() + "Y:" + y.ToString() + "请通知程序开发者来解决");
            return res;
        }
        /// <summary>
        /// 判断一个点是否为与节点相邻的端点
        /// </summary>
        /// <param name="picType">含有节点的图片</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        /// <returns></returns>
        public static bool isEndPoint(int[,] picType, int x, int y)
        {
            // A node pixel (3) is never an end point itself. Any other pixel with at least one
            // node pixel among its eight neighbours counts, whatever its own value, so findLine
            // tests the skeleton bit separately.
            if (picType[x, y] == 3)
            {
                return false;
            }
            if (x > 0)
            {
                if (picType[x - 1, y] == 3)
                {
                    return true;
                }
            }
            if (x > 0 && y > 0)
            {
                if (picType[x - 1, y - 1] == 3)
                {
                    return true;
                }
            }
            if (y > 0)
            {
                if (picType[x, y - 1] == 3)
                {
                    return true;
                }
            }
            if (x + 1 < picType.GetLength(0) && y > 0)
            {
                if (picType[x + 1, y - 1] == 3)
                {
                    return true;
                }
            }
            if (x + 1 < picType.GetLength(0))
            {
                if (picType[x + 1, y] == 3)
                {
                    return true;
                }
            }
            if (x + 1 < picType.GetLength(0) && y + 1 < picType.GetLength(1))
            {
                if (picType[x + 1, y + 1] == 3)
                {
                    return true;
                }
            }
            if (y + 1 < picType.GetLength(1))
            {
                if (picType[x, y + 1] == 3)
                {
                    return true;
                }
            }
            if (x > 0 && y + 1 < picType.GetLength(1))
            {
                if (picType[x - 1, y + 1] == 3)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 在附近区域内搜索一个点，得到其坐标与属性
        /// </summary>
        /// <param name="pointO">圆心</param>
        /// <param name="picPoint">属性图片</param>
        /// <param name="r">半径</param>
        /// <param name="type">1 端点，2 节点，3 闭环节点，4 交叉点</param>
        /// <returns></returns>
        public static Stack<vPoint> findPointNear(PointF pointO, int[,] picPoint, float r, int type)
        {
            // The search box reaches r + 1 around the centre and is clipped to 0..length-1. The
            // exact test is a squared distance of at most r². Example: centre (10.5,10.5) with r =
            // 2 scans i and j from 7 to 13, and (9,10) is kept because 1.5² + 0.5² = 2.5 ≤ 4.
            int picW = picPoint.GetLength(0);
            int picH = picPoint.GetLength(1);
            Stack<vPoint> res = new Stack<vPoint>();
            float r2 = r + 1;
            int l, u, d, t;
            l = System.Math.Max(0, (int)Math.Floor(pointO.X - r2));
            u = System.Math.Min(picPoint.GetLength(0), (int)Math.Ceiling(pointO.X + r2));
            d = System.Math.Max(0, (int)Math.Floor(pointO.Y - r2));
            t = System.Math.Min(picPoint.GetLength(1), (int)Math.Ceiling(pointO.Y + r2));
            for (int i = l; i < u; i++)
            {
                for (int j = d; j < t; j++)
                {
                    // Only cells whose value equals type exactly are collected.
                    if (picPoint[i, j] == type)
                    {
                        if ((pointO.X - i) * (pointO.X - i) + (pointO.Y - j) * (pointO.Y - j) <= r * r)
                        {
                            res.Push(new vPoint(i, j, picPoint[i, j]));
                        }
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// 在附近区域内搜索一个点，得到其坐标与属性
        /// </summary>
        /// <param name="pointO">圆心</param>
        /// <param name="picPoint">属性图片</param>
        /// <param name="r">半径</param>
        /// <returns></returns>
        public static Stack<vPoint> findPointNear(PointF pointO, int[,] picPoint, float r)
        {
            int picW = picPoint.GetLength(0);
            int picH = picPoint.GetLength(1);
            float r2 = r + 1;
            Stack<vPoint> res = new Stack<vPoint>();
            int l, u, d, t;
            l = System.Math.Max(0, (int)Math.Floor(pointO.X - r2));
            u = System.Math.Min(picPoint.GetLength(0), (int)Math.Ceiling(pointO.X + r2));
            d = System.Math.Max(0, (int)Math.Floor(pointO.Y - r2));
            t = System.Math.Min(picPoint.GetLength(1), (int)Math.Ceiling(pointO.Y + r2));
            for (int i = l; i < u; i++)
            {
                for (int j = d; j < t; j++)
                {
                    // Any positive value is collected, so cells of every label are gathered
                    // together.
                    if (picPoint[i, j] > 0) //type = 0是黑点，不是节点
                    {
                        if ((pointO.X - i) * (pointO.X - i) + (pointO.Y - j) * (pointO.Y - j) <= r * r)
                        {
                            res.Push(new vPoint(i, j, picPoint[i, j]));
                        }
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// 对一个标注了节点的骨架图找出所有满足条件的节点
        /// </summary>
        /// <param name="picIn">原始骨架图像 为bool数组</param>
        /// <returns></returns>
        public static Stack<vPoint> findVertex(bool[,] picIn)
        {
            // Scans the framed image in framed coordinates 1..picW and 1..picH, so every pixel
            // examined has a full ring of neighbours. Results are reported in original coordinates
            // (x-1, y-1), with 3 for node, 2 for an end on the image edge and 1 for any other end.
            int picW = picIn.GetLength(0);
            int picH = picIn.GetLength(1);
            Stack<vPoint> points = new Stack<vPoint>();
            bool[,] pinFrame = mpfun.addFrame(picIn);
            int change;//变化次数
            int blackNum;//黑点  
            //在原始图像外部加1个框，因为原始图像没有黑色的框，防止超出边界产生数组错误，移动框使得Center指向原始图像
            //Center所指的点位原始图像中的点
            for (int x = 1; x < picW + 1; x++)
            {
                for (int y = 1; y < picH + 1; y++)
                {
                    // Only black (false) pixels are classified.
                    if (!pinFrame[x, y])
                    {
                        change = mpfun.find8Change(pinFrame, x, y);
                        blackNum = mpfun.find8blackNum(pinFrame, x, y);
                        // A pixel is a node if mpfun.find8Change gives at least 3, or
                        // mpfun.find8blackNum gives more than 4, or it gives exactly 4 and
                        // fitVertex holds.
                        if (change >= 3 || blackNum > 4 || (blackNum == 4 && measFuns.fitVertex(pinFrame, x, y)))
                        {
                            points.Push(new vPoint(x - 1, y - 1, 3));//记入节点
                        }
                        else if (change == 1)
                        {
                            // Framed x == 1 and x == picW are original columns 0 and picW-1, and
                            // the same holds for rows. So an end on the outermost row or column of
                            // the original image is labelled 2 instead of 1.
                            if (x == 1 || x == picW || y == 1 || y == picH)
                            {
                                points.Push(new vPoint(x - 1, y - 1, 2));//终点
                            }
                            else
                            {
                                points.Push(new vPoint(x - 1, y - 1, 1));//终点
                            }
                        }
                    }
                }
            }
            return points;
        }
        /// <summary>
        /// 检验一个点是否满足四个方向上只有一个白点
        /// </summary>
        /// <param name="picVertex"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool fitVertex(bool[,] picVertex, int x, int y)
        {
            // True when two 4-neighbours at a right angle to each other, such as right and down,
            // are both black. Four such pairs are tried. Indices x±1 and y±1 must exist, which the
            // framed coordinates from findVertex ensure.
            if (!picVertex[x + 1, y] && !picVertex[x, y + 1])                     //right - down
            {
                return true;
            }
            if (!picVertex[x, y + 1] && !picVertex[x - 1, y])   // down - left
            {
                return true;
            }
            if (!picVertex[x - 1, y] && !picVertex[x, y - 1])   //left - up
            {
                return true;
            }
            if (!picVertex[x, y - 1] && !picVertex[x + 1, y])     //up - right
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 合并类似节点和类似结点
        /// 类似节点：连续的组成节点的点
        /// A B B B B B B C，其中B, B, B, B, B, B为节点，C为类似节点，A为端点
        /// 将合并组成复合节点
        /// </summary>
        /// <param name="picIn">范例：0为空，1为端点，2为节点，3为闭合型节点</param>
        /// <returns></returns>
        public static Stack<gPoint> combineVertex(int[,] picIn, int thick, bool sameType)
        {
            // Works on a copy, because members are erased from pic as they are grouped. The
            // original picIn is read again to choose the node type.
            int w = picIn.GetLength(0);
            int h = picIn.GetLength(1);
            int[,] pic = new int[w, h];
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    pic[i, j] = picIn[i, j];
                }
            }
            bool have = true;
            Stack<vPoint> points;
            Stack<gPoint> nodes = new Stack<gPoint>();
            vPoint first = new vPoint();
            // Each round seeds from the first positive cell in scan order (first index outer). The
            // loop ends once every cell of the copy has been cleared to 0.
            while (have)
            {
                have = false;
                for (int w2 = 0; w2 < w; w2++)
                {
                    for (int h2 = 0; h2 < h; h2++)
                    {
                        if (pic[w2, h2] > 0)
                        {
                            have = true;
                            first.X = w2;
                            first.Y = h2;
                            first.type = pic[w2, h2];
                            break;
                        }
                    }
                    if (have)
                    {
                        break;
                    }
                }
                if (!have)
                {
                    break;
                }
                points = new Stack<vPoint>();
                points.Push(first);

                int count;
                PointF baryCenter = new PointF();
                bool flag = true;
                // Grows the group by re-centring on its barycentre and collecting again within
                // radius thick. It stops when the count no longer changes. Example: seed (5,5)
                // with a positive cell at (5,6) and thick 1: the first search finds both (count 1
                // to 2), the centre (5,5.5) finds the same two, and the loop ends.
                while (flag)
                {
                    //FindNear直到找不到新的点，此时即为重心
                    count = points.Count;
                    baryCenter = findBaryCenter(points);      //找重心
                    if (sameType)
                    {
                        points = findPointNear(baryCenter, pic, thick, first.type);
                    }
                    else
                    {
                        points = findPointNear(baryCenter, pic, thick);
                    }
                    if (points.Count == count)
                    {
                        flag = false;
                    }
                }
                // Every member is linked to the new gPoint and erased from pic, so later rounds
                // cannot seed from it or collect it again.
                Stack<vPoint> pointsTem = new Stack<vPoint>(points);
                vPoint temPoint;
                gPoint newGpoint = new gPoint(points);
                while (pointsTem.Count > 0)
                {
                    temPoint = pointsTem.Pop();
                    temPoint.parent = newGpoint;
                    pic[temPoint.X, temPoint.Y] = 0;
                }
                // Math.Round on a double rounds halves to even, so a centre of (5,5.5) becomes
                // (5,6), while 4.5 would become 4.
                newGpoint.X = (int)Math.Round(baryCenter.X);
                newGpoint.Y = (int)Math.Round(baryCenter.Y);
                newGpoint.childs = points;
                // With sameType, every member was collected with the seed's type, so the top
                // member's type stands for the group.
                if (sameType)
                {
                    newGpoint.type = points.Peek().type;
                }
                else
                {
                    // Otherwise the label comes from the original picIn. The check for 2 runs
                    // after the check for 3, so a group containing any 2 is labelled 2, else 3 if
                    // it has any 3, else 1.
                    Stack<vPoint> temPoints = new Stack<vPoint>(points);
                    newGpoint.type = 1;
                    while (temPoints.Count > 0)
                    {
                        temPoint = temPoints.Pop();
                        if (picIn[temPoint.X, temPoint.Y] == 3)
                        {
                            newGpoint.type = 3;
                            break;
                        }
                    }
                    temPoints = new Stack<vPoint>(points);
                    while (temPoints.Count > 0)
                    {
                        temPoint = temPoints.Pop();
                        if (picIn[temPoint.X, temPoint.Y] == 2)
                        {
                            newGpoint.type = 2;
                            break;
                        }
                    }
                }
                nodes.Push(newGpoint);
            }
            return nodes;
        }
        public static PointF findBaryCenter(Stack<vPoint> stackIn)
        {
            // Averages over a copy, leaving the caller's stack untouched. Example: (2,3), (4,5),
            // (6,4) give (4,4). An empty stack divides 0 by 0 and gives NaN.
            Stack<vPoint> vStack = new Stack<vPoint>(stackIn);
            PointF p = new PointF();
            while (vStack.Count > 0)
            {
                vPoint vTemp = vStack.Pop();
                p.X += vTemp.X;
                p.Y += vTemp.Y;
            }
            p.X = p.X / Convert.ToSingle(stackIn.Count);
            p.Y = p.Y / Convert.ToSingle(stackIn.Count);
            return p;
        }
        /// <summary>
        /// 返回骨架图所有的线条
        /// </summary>
        /// <param name="picGuJia">骨架图，输入</param>
        /// <param name="allNode">所有的节点，输入</param>
        /// <returns></returns>
        public static Stack<line> findLine(bool[,] picGuJia, gPoint[] allNode, bool pixelAnalyse)
        {
            // Working map codes: 1 is a skeleton pixel not yet traced, 0 is background or already
            // used, 3 is a pixel that belongs to a node, and 2 is a skeleton pixel next to a node,
            // where tracing may start or stop.
            Stack<line> final = new Stack<line>();
            int w = picGuJia.GetLength(0);
            int h = picGuJia.GetLength(1);
            int[,] pic = new int[w, h];
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    if (!picGuJia[i, j])
                    { pic[i, j] = 1; }
                    else
                    { pic[i, j] = 0; }
                }
            }
            Stack<vPoint> stackin;
            vPoint p;
            // Node pixels overwrite the skeleton code. Every child coordinate must lie inside the
            // image.
            for (int i = 0; i < allNode.Length; i++)      //去除节点
            {
                stackin = new Stack<vPoint>(allNode[i].childs);
                while (stackin.Count > 0)
                {
                    p = stackin.Pop();
                    pic[p.X, p.Y] = 3;
                }
            }
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    // Node pixels return false from isEndPoint, and writing 2 does not change any
                    // neighbour's test, since only 3 is looked for.
                    if (picGuJia[x, y] == false && isEndPoint(pic, x, y) == true)        //根据要求标记所有端点
                    {
                        pic[x, y] = 2;
                    }
                }
            }
            line temline;
            Point start = new Point();
            bool flag = true;
            Point PointTemp = new Point();
            // Each round starts from the first end pixel in scan order and clears it, so the same
            // start is not taken twice.
            while (flag)
            {
                //首先找一个端点
                flag = false;
                for (int x = 0; x < w; x++)
                {
                    for (int y = 0; y < h; y++)
                    {
                        if (pic[x, y] == 2)
                        {
                            flag = true;
                            pic[x, y] = 0;
                            start = new Point(x, y);
                            break;
                        }
                    }
                    if (flag)
                    {
                        break;
                    }
                }
                if (!flag)
                {
                    break;
                }
                temline = new line();
                // The line opens with the node pixel next to the start. Points are pushed from A
                // onward, so the finished stack has B on top.
                temline.A = endPointParent(pic, start.X, start.Y);
                temline.items.Push(new Point(temline.A.X, temline.A.Y));
                temline.items.Push(new Point(start.X, start.Y));
                // Follows the chain of 1 pixels one neighbour at a time, clearing each so the walk
                // cannot turn back. When find8Black fails, PointTemp stays on the last traced
                // pixel.
                if (find8Black(pic, start.X, start.Y, out PointTemp))
                {
                    temline.items.Push(new Point(PointTemp.X, PointTemp.Y));
                    pic[PointTemp.X, PointTemp.Y] = 0;
                    while (true)
                    {
                        if (find8Black(pic, PointTemp.X, PointTemp.Y, out PointTemp))
                        {
                            temline.items.Push(new Point(PointTemp.X, PointTemp.Y));
                            pic[PointTemp.X, PointTemp.Y] = 0;
                        }
                        else
                        {
                            // At the end of the chain, the neighbouring end pixel closes the
                            // segment. It is cleared so it is not used later as a start.
                            PointTemp = find8EndPoint(pic, PointTemp.X, PointTemp.Y);
                            pic[PointTemp.X, PointTemp.Y] = 0;
                            temline.items.Push(new Point(PointTemp.X, PointTemp.Y));
                            break;
                        }
                    }
                    temline.B = measFuns.endPointParent(pic, PointTemp.X, PointTemp.Y);
                    temline.items.Push(new Point(temline.B.X, temline.B.Y));
                }   //开始成功找一段骨架线
                else //没有找到，存在问题   此时存在一种情况，为跨像素，跨像素扫描可能有问题
                {
                    // The start has no untraced skeleton neighbour, so it touches ends or nodes
                    // directly. Without pixel analysis the line is dropped; the start was already
                    // cleared.
                    if (!pixelAnalyse)
                    {
                        continue;
                    }
                    Stack<Point> vertexs = measFuns.find8Vertex(pic, start.X, start.Y);
                    if (vertexs.Count > 2)
                    {
                        MessageBox.Show("像素级分析中出现错误，vertexs>2，程序将继续，这个错误对结果没有影响。");
                    }
                    // Exactly two node pixels that do not share an edge (distance above 1,
                    // diagonals included) means this single pixel bridges them. B is whichever of
                    // the two is not A.
                    if (vertexs.Count == 2)
                    {
                        Point p1 = vertexs.Pop();
                        Point temp = p1;
                        Point p2 = vertexs.Pop();
                        if (mathFuns.distancePoint(p1, p2) > 1)
                        {
                            if (temp.X != temline.A.X || temp.Y != temline.A.Y)
                            { temline.B = new vPoint(temp.X, temp.Y); }
                            else
                            { temline.B = new vPoint(p2.X, p2.Y); }
                            temline.items.Push(new Point(temline.B.X, temline.B.Y));
                            final.Push(temline);
                            continue;
                        }
                    }
                    //没有找到，存在问题        此时存在一种情况，为跨像素，跨像素扫描可能有问题
                    Stack<Point> ends = measFuns.find8End(pic, start.X, start.Y);
                    while (ends.Count > 0)
                    {
                        Point p3 = ends.Pop();
                        vPoint p4 = measFuns.endPointParent(pic, start.X, start.Y);
                        vPoint p5 = measFuns.endPointParent(pic, p3.X, p3.Y);
                        if (p4.X != p5.X || p4.Y != p5.Y)
                        {

                            pic[p3.X, p3.Y] = 0;
                            temline.B = p5;
                            temline.items.Push(p3);
                            temline.items.Push(new Point(p5.X, p5.Y));

                            
                        }
                    }  
                }
                final.Push(temline);
            }
            // Adds a two-point line for each pair of touching node pixels. The current pixel is
            // cleared after its neighbours are read, so each touching pair yields exactly one
            // line. cleanLine removes the lines whose two ends share a parent.
            if (pixelAnalyse)
            {
                Stack<Point> tipStack;
                Point tip;
                for (int x = 0; x < w; x++)
                {
                    for (int y = 0; y < h; y++)
                    {
                        if (pic[x, y] == 3)
                        {
                            tipStack = find8Vertex(pic, x, y);
                            if (tipStack.Count > 0)
                            {
                                while (tipStack.Count > 0)
                                {
                                    tip = tipStack.Pop();
                                    temline = new line();
                                    temline.A = new vPoint(x, y);
                                    temline .B = new vPoint(tip.X,tip.Y);
                                    temline.items.Push(new Point(x, y));
                                    temline.items.Push(tip);
                                    pic[x, y] = 0;
                                    final.Push(temline);
                                }
                            }
                        }
                    }
                }
            }
            return final;
        }
        /// <summary>
        /// 如果一个线的起始点和终结点在同一个结点里面，删除这个线
        /// </summary>
        /// <param name="allLine"></param>
        /// <returns></returns>
        public static line[] cleanLine(line[] allLine)
        {
            // Compares the parent references of the endpoints. findLine builds endpoints with
            // coordinates only, so the parents come from addVpointParent. Stack.ToArray returns
            // the kept lines in reverse order.
            Stack<line> newLine = new Stack<line>();
            for (int i = 0; i < allLine.Length; i++)
            {
                if (allLine[i].A.parent != allLine[i].B.parent)
                {
                    newLine.Push(allLine[i]);
                }
            }
            return newLine.ToArray();
        }
        /// <summary>
        /// 将一个线简化，不计算中间的点，这个简化的线可用于计算曲折度
        /// </summary>
        /// <param name="stackIn"></param>
        /// <returns></returns>
        public static Stack<Point> getSimpleMaze(Stack<Point> stackIn)
        {
            // Building a Stack from a Stack reverses it, so temStack pops in the caller's push
            // order. The first pass keeps each point where the step direction changes. Example:
            // (0,0),(1,0),(2,0),(3,1),(4,2) keeps (0,0), (2,0) and the final (4,2).
            Stack<Point> temStack = new Stack<Point>(stackIn);
            Stack<Point> final = new Stack<Point>();
            // At least one point is needed, because the first element is popped without a check.
            Point p1 = temStack.Pop();
            Point p2 = new Point();
            Point p3 = new Point();
            Point last = new Point();
            while (temStack.Count > 0)
            {
                p2 = temStack.Pop();
                p3.X = p2.X - p1.X;
                p3.Y = p2.Y - p1.Y;
                if (p3.X != last.X || p3.Y != last.Y)
                {
                    final.Push(p1);
                    last.X = p3.X;
                    last.Y = p3.Y;
                }
                p1 = p2;
            }
            // The last point is added so the simplified path reaches the end of the chain.
            final.Push(p2);
            if (final.Count > 0)
            {
                // The second pass drops each kept point that lies within squared distance 2 (an
                // 8-neighbour) of the last point kept, which removes one-pixel stair steps. The
                // list is reversed again, so the order is unchanged. The final point can be
                // dropped here too.
                Stack<Point> secondPoints = new Stack<Point>(final);
                Stack<Point> thirdPoints = new Stack<Point>();
                p1 = secondPoints.Pop();
                thirdPoints.Push(p1);
                while (secondPoints.Count > 0)
                {
                    p2 = secondPoints.Pop();
                    Point p4 = thirdPoints.Peek();
                    p3.X = p2.X - p4.X;
                    p3.Y = p2.Y - p4.Y;
                    if (p3.X * p3.X + p3.Y * p3.Y > 2)
                    {
                        thirdPoints.Push(p2);
                    }
                }
                // The thinned list is used only if it keeps more than half of the points. For the
                // staircase (0,0),(1,0),(1,1),(2,1),(2,2) the first pass keeps 5 points and the
                // second keeps 2; since 5 < 4 fails, the 5-point path is returned.
                if (final.Count < 2 * thirdPoints.Count)
                {
                    final = thirdPoints;
                }
            }
            return final;

        }
        /// <summary>
        /// 输入一个Stack<Point>，计算其长度
        /// </summary>
        /// <param name="stackIn"></param>
        /// <returns></returns>
        public static double stackLength(Stack<Point> stackIn)
        {
            // Sums the straight distances between consecutive points, and returns 0 for zero or
            // one point. Example: (0,0),(2,0),(4,2) gives 2 + √8 ≈ 4.83.
            Stack<Point> temStack = new Stack<Point>(stackIn);
            if (temStack.Count <= 1)
            {
                return 0;
            }
            Point p1 = temStack.Pop();
            Point p2;
            int dx, dy;
            double final = 0;
            while (temStack.Count > 0)
            {
                p2 = temStack.Pop();
                dx = p2.X - p1.X;
                dy = p2.Y - p1.Y;
                final += Math.Sqrt(dx * dx + dy * dy);
                p1 = p2;
            }
            return final;
        }
        /// <summary>
        /// 将allLine中的点坐标强制转化为节点
        /// </summary>
        /// <param name="allLine"></param>
        /// <param name="allNode"></param>
        public static void addVpointParent(line[] allLine, gPoint[] allNode, Rectangle frame)
        {
            // A lookup grid sized to frame.Width by frame.Height and indexed directly by child
            // coordinates; frame.X and frame.Y are not used. If two nodes share a cell, the later
            // node's child overwrites the earlier one.
            vPoint[,] temArray = new vPoint[frame.Width, frame.Height];
            Stack<vPoint> vStack = new Stack<vPoint>();
            vPoint vTemp = new vPoint();
            for (int i = 0; i < allNode.Length; i++)      //记录节点中的所有点
            {
                vStack = new Stack<vPoint>(allNode[i].childs);
                while (vStack.Count > 0)
                {
                    vTemp = vStack.Pop();
                    temArray[vTemp.X, vTemp.Y] = vTemp;
                }
            }
            for (int i = 0; i < allLine.Length; i++)
            {
                // Each endpoint is swapped for the node child at the same coordinates, so it
                // carries the parent link that cleanLine compares. Cells with no child give the
                // array's default value.
                allLine[i].A = temArray[allLine[i].A.X, allLine[i].A.Y];
                allLine[i].B = temArray[allLine[i].B.X, allLine[i].B.Y];
            }
        }
        /// <summary>
        /// 统计所有line的长度
        /// </summary>
        /// <param name="allLine"></param>
        public static void setLength(line[] allLine)
        {
            for (int i = 0; i < allLine.Length; i++)
            {
                // Copying items reverses them, and getSimpleMaze copies once more, so the chain is
                // simplified in its stored order before its length is summed.
                Stack<Point> simple = measFuns.getSimpleMaze(new Stack<Point>(allLine[i].items));   //得到简化迷宫
                allLine[i].itemsLength = measFuns.stackLength(simple);      //得到长度
            }
        }
    }
}
