/*
 * Models one skeleton line by its two end vPoints and its skeleton pixels, and supplies static
 * passes that run over a whole array of lines. createBigItems labels a pixel grid with line
 * numbers and gathers each line's covered pixels into bigItems, while addAverWidth fills averWidth
 * and axisWidth from a width grid. addLength1 and addLength2 add end corrections to itemsLength,
 * and length adds each end's distance to its parent. addAverWidth needs itemArray assigned,
 * addLength1 reads averWidth and so must follow addAverWidth, and both addLength1 and length need
 * every end's parent set.
 */
using System;
using System.Collections.Generic;

namespace 分形2005
{
    public class line
    {
        public vPoint A;
        public vPoint B;
        public Stack<System.Drawing.Point> items;
        public System.Drawing.Point[] itemArray;
        public double[] axisWidth;
        public Stack<System.Drawing.Point> bigItems;
        public double averWidth;
        public int id;
        public System.Drawing.Color Color;
        public double itemsLength;
        /// <summary>
        /// Throws NullReferenceException when either end has no parent, since disToParent reads
        /// A.parent and B.parent.
        /// </summary>
        public double length    //即itemsLength + 2个顶点到父顶点的距离
        {
            get { return itemsLength + disToParent(); }
        }
        public double direction;
        //求直线方向
        public static void getDirection(line[] allLine)
        {
            for (int i = 0; i < allLine.Length; i++)
            {
                allLine[i].direction = mathFuns.lineDirection(allLine[i].items.ToArray());
            }
        }
        //求2个顶点到父顶点的距离
        private double disToParent()
        {
            double length = 0;
            // Sums each end's distance to its own parent point as computed by
            // mathFuns.distancePoint, so ends 3 and 4 away from their parents add 7 to
            // itemsLength.
            length += mathFuns.distancePoint(new System.Drawing.Point(this.A.X, this.A.Y), new System.Drawing.Point(this.A.parent.X, this.A.parent.Y));
            length += mathFuns.distancePoint(new System.Drawing.Point(this.B.X, this.B.Y), new System.Drawing.Point(this.B.parent.X, this.B.parent.Y));
            return length;
        }
        /// <summary>
        /// itemArray and axisWidth stay null here; itemArray must be assigned before addAverWidth
        /// runs.
        /// </summary>
        public line()
        {
            this.A = new vPoint();
            this.B = new vPoint();
            this.items = new Stack<System.Drawing.Point>();
            this.bigItems = new Stack<System.Drawing.Point>();
        }

        public override string ToString()
        {
            return "line{A.X:" + A.X + ",A.Y:" + A.Y + "\n" + "B.X:" + B.X + ",B.Y:" + B.Y + "}";
        }

        /// <summary>
        /// 为每条线生成其所覆盖区域的像素
        /// </summary>
        /// <param name="allLine"></param>
        /// <param name="picIn"></param>
        public static int[,] createBigItems(line[] allLine, bool[,] picIn)
        {
            #region 生成和图片同样大小的整型矩阵，白色为0，骨架中的点为线的数量序号，其余为1
            // Every pixel in items and every line end must lie inside picIn's bounds, or the
            // indexing below throws.
            int width = picIn.GetLength(0);
            int height = picIn.GetLength(1);
            int[,] pBigLineID = new int[width, height];

            //白色为0，黑色为1
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    if (picIn[i, j])
                        pBigLineID[i, j] = 1;
                    else
                        pBigLineID[i, j] = 0;
                }
            }
            //骨架线上点为1 + id
            Stack<System.Drawing.Point> item;
            System.Drawing.Point pixel;
            for (int n = 0; n < allLine.Length; n++)
            {
                item = new Stack<System.Drawing.Point>(allLine[n].items);
                while (item.Count > 0)
                {
                    pixel = item.Pop();
                    // Labels now read 0 where picIn is false, 1 where it is true, and n + 2 on
                    // line n's skeleton, so index 0 gets 2 and index 3 gets 5; a pixel shared by
                    // two lines keeps the later line's label.
                    pBigLineID[pixel.X, pixel.Y] = 1 + n + 1; //n为线的序数索引0开始，所以要加1
                }
            }
            // 临近的黑色图元值赋给白色像素点
            picFuns.combineWhite8(pBigLineID);
            #endregion

            #region 为8邻域图外的8个邻域加白，然后取交集
            // The one-pixel border of zeros lets sixDiffer and LRdiffer read all eight neighbours
            // of any original pixel without going out of range.
            int[,] pNewBigLineID = new int[width + 2, height + 2];
            // 将图像外的八个邻域置为0，得到周长不为0的多边形的骨骼提取模型
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    pNewBigLineID[i + 1, j + 1] = pBigLineID[i, j];
                }
            }

            #region 将所有骨架线头标亮
            bool[,] pbVertex = new bool[width + 2, height + 2];

            for (int i = 0; i < allLine.Length; i++)
            {
                pbVertex[allLine[i].A.X + 1, allLine[i].A.Y + 1] = true;
                pbVertex[allLine[i].B.X + 1, allLine[i].B.Y + 1] = true;
            }
            #endregion

            //创建交集堆栈，加入大于2条骨架线的交点
            Stack<System.Drawing.Point> intersection = new Stack<System.Drawing.Point>();
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    // A pixel becomes a candidate when none of its diagonal, upper or lower
                    // neighbours shares its label and it is not a line end; candidates are stored
                    // in unpadded coordinates.
                    if (sixDiffer(pNewBigLineID, pbVertex, i + 1, j + 1))
                        if (!pbVertex[i + 1, j + 1])
                            intersection.Push(new System.Drawing.Point(i, j));
                }
            }
            #endregion

            /// 将两端没有长度的两种细纹交点去除，能够使得每种细纹最后只剩下一条线，每个交点与线的关系变为1：1或1：0
            /// 这个步骤要循环多次，直到没有可以去掉的交点，才算去完,这时就剩下左右不一样的交点和头尾线头相交的交点
            /// 一定要循环多次，因为去掉一个不符合条件的交点后，旁边的线会变成头尾相接的交点，
            ///而且有的旁边的线长一点带着很多交点，需要多次才能全去掉         
            Stack<System.Drawing.Point> intersection2 = new Stack<System.Drawing.Point>();
            int np;
            do
            {
                // Each pass removes candidates whose left and right neighbours disagree about
                // sharing their label; a removal changes its neighbours' comparisons, so passes
                // repeat until one removes nothing, which must happen because the count never
                // grows.
                np = intersection.Count;
                intersection2 = new Stack<System.Drawing.Point>();
                while (intersection.Count > 0)
                {
                    System.Drawing.Point p = intersection.Pop();

                    // A removed candidate gets label 0 in both grids, so later passes and the fill
                    // treat it as unlabelled.
                    if (LRdiffer(pNewBigLineID, p.X + 1, p.Y + 1))
                    {
                        pBigLineID[p.X, p.Y] = 0;
                        pNewBigLineID[p.X + 1, p.Y + 1] = 0;
                    }
                    else
                        intersection2.Push(p);
                }
                intersection = new Stack<System.Drawing.Point>(intersection2);
            }
            while (np != intersection.Count);//=时跳出

            // 重复填充函数；将白色A型[内部相邻的白色合并]
            // 这种填充实际上是将多出来的骨架化节点填充掉
            // 因为3A填充为白色，会使得这三个多余的骨架节点类型变成2
            // 有些多余的骨架节点其实是1A2,将其中的A填充为白色可以消除多余的骨架节点
            // 填充后骨架内的连接将断开，被分成若干骨架线，这些骨架线需要重新编码
            picFuns.combineWhite(pBigLineID);
            #region

            //黑色部分变为原来的数值,这样白色区域保留，而骨架区域恢复成一个线编号
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    // Every pixel where picIn is true returns to 1, skeleton pixels and cleared
                    // candidates included, so only pixels where picIn is false can keep a line
                    // label from the fills.
                    if (picIn[i, j])
                        pBigLineID[i, j] = 1;
                }
            }

            for (int k = 0; k < width; k++)
            {
                for (int h = 0; h < height; h++)
                {
                    //大于2是内部的骨架线编号
                    if (pBigLineID[k, h] > 1)
                    {
                        // Label minus 2 gives the line index, e.g. label 5 goes to allLine[3];
                        // since true pixels were reset to 1, bigItems collects only pixels where
                        // picIn is false.
                        allLine[pBigLineID[k, h] - 2].bigItems.Push(new System.Drawing.Point(k, h));
                    }
                }
            }
            #endregion
            return pBigLineID;
        }
        //与原点相邻的点是否与原点属于不同的线，true为不同
        public static bool sixDiffer(int[,] pLineID, bool[,] picVertex, int x, int y)
        {
            // x and y must be at least 1 and one below the array's bounds; left and right
            // neighbours are not compared, and true means the other six all hold a different
            // value.
            if (pLineID[x - 1, y - 1] == pLineID[x, y]) return false;
            if (pLineID[x, y - 1] == pLineID[x, y]) return false;
            if (pLineID[x + 1, y - 1] == pLineID[x, y]) return false;
            if (pLineID[x + 1, y + 1] == pLineID[x, y]) return false;
            if (pLineID[x, y + 1] == pLineID[x, y]) return false;
            if (pLineID[x - 1, y + 1] == pLineID[x, y]) return false;
            return true;
        }
        //判断左右两个相邻点中是否恰有一个与原点属于同一条线
        public static bool LRdiffer(int[,] pLineID, int x, int y)
        {
            // == binds tighter than ^, so this is true when exactly one side matches: left equal
            // and right different gives true, while both equal or both different gives false.
            if (pLineID[x - 1, y] == pLineID[x, y] ^ pLineID[x + 1, y] == pLineID[x, y])
                return true;

            return false;
        }
        /// <summary>
        /// 使用线头到交点的平均距离的一半为起点到终点的距离(像素个数)
        /// 如果线头在交点（单线像素的邻域以外）则不用加
        /// </summary>
        /// <param name="allLine"></param>
        public static void addLength1(line[] allLine)
        {
            for (int k = 0; k < allLine.Length; k++)
            {
                // Each end whose parent has type 1 adds half the rounded-up average width:
                // averWidth 3.2 rounds to 4 and adds 2 per such end, so two such ends add 4.
                if (allLine[k].A.parent.type == 1)
                {
                    allLine[k].itemsLength += Math.Ceiling(allLine[k].averWidth) / 2;
                }
                if (allLine[k].B.parent.type == 1)
                {
                    allLine[k].itemsLength += Math.Ceiling(allLine[k].averWidth) / 2;
                }
            }
        }
        /// <summary>
        /// 与交点相连的骨架直线的像素长补充，加上到交点的平均距离的一半
        /// </summary>
        /// <param name="allLine"></param>
        public static void addLength2(line[] allLine)
        {
            for (int k = 0; k < allLine.Length; k++)
            {
                vPoint A = allLine[k].A;
                vPoint B = allLine[k].B;
                Stack<System.Drawing.Point> item;
                System.Drawing.Point pixel;
                // For an end of type 2, every item pixel in its 8-neighbourhood other than the end
                // itself adds half its step length: 0.5 for a side neighbour and sqrt(2)/2 for a
                // diagonal one.
                if (allLine[k].A.type == 2)
                {
                    item = new Stack<System.Drawing.Point>(allLine[k].items);

                    while (item.Count > 0)
                    {
                        pixel = item.Pop();
                        //邻域内
                        if (Math.Abs(pixel.X - A.X) < 2 && Math.Abs(pixel.Y - A.Y) < 2)
                        {
                            if (pixel.X != A.X || pixel.Y != A.Y)//不相等
                            {
                                //对角邻域内
                                if (Math.Abs(pixel.X - A.X) + Math.Abs(pixel.Y - A.Y) == 2)
                                    allLine[k].itemsLength += Math.Sqrt(2) / 2;
                                else
                                    allLine[k].itemsLength += 0.5;
                            }
                        }
                    }
                }
                // End B is counted on its own, so a pixel next to both ends adds twice.
                if (allLine[k].B.type == 2)
                {
                    item = new Stack<System.Drawing.Point>(allLine[k].items);

                    while (item.Count > 0)
                    {
                        pixel = item.Pop();
                        if (Math.Abs(pixel.X - B.X) < 2 && Math.Abs(pixel.Y - B.Y) < 2)
                        {
                            if (pixel.X != B.X || pixel.Y != B.Y)
                            {
                                if (Math.Abs(pixel.X - B.X) + Math.Abs(pixel.Y - B.Y) == 2)
                                    allLine[k].itemsLength += Math.Sqrt(2) / 2;
                                else
                                    allLine[k].itemsLength += 0.5;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 计算线的平均宽度和轴线各点宽度
        /// </summary>
        /// <param name="allWidth"></param>
        /// <param name="allLine"></param>
        public static void addAverWidth(double[,] allWidth, line[] allLine)
        {
            Stack<System.Drawing.Point> item;
            System.Drawing.Point pixel;
            for (int i = 0; i < allLine.Length; i++)
            {
                double averWidth = 0;
                int counter = 0;
                item = new Stack<System.Drawing.Point>(allLine[i].items);
                while (item.Count > 0)
                {
                    pixel = item.Pop();
                    // Pixels with width 0 or less are left out of the average.
                    if (allWidth[pixel.X, pixel.Y] > 0)
                    {
                        averWidth += allWidth[pixel.X, pixel.Y];
                        counter += 1;
                    }
                }
                // 因为线的两个节点是图元轮廓线或轮廓线交点，线宽度很小，平均值应该去掉这两个点（只去掉计入的，且至少留下一个点）
                foreach (vPoint end in new vPoint[] { allLine[i].A, allLine[i].B })
                {
                    // An end's width is taken out only when it is positive and more than one value
                    // is still counted; e.g. item widths 1, 4, 6, 1 with end widths 1 and 1 give
                    // (12 - 2) / 2 = 5.
                    if (allWidth[end.X, end.Y] > 0 && counter > 1)
                    {
                        averWidth -= allWidth[end.X, end.Y];
                        counter -= 1;
                    }
                }
                // A line with no positive widths gets 0 instead of a division by zero.
                allLine[i].averWidth = counter > 0 ? averWidth / counter : 0;
            }
            for (int k = 0; k < allLine.Length; k++)
            {
                double[] newWidth = new double[allLine[k].itemArray.Length];
                for (int i = 0; i < allLine[k].itemArray.Length; i++)
                {
                    // axisWidth is index-aligned with itemArray and keeps zero or negative widths
                    // as they are.
                    newWidth[i] = allWidth[allLine[k].itemArray[i].X, allLine[k].itemArray[i].Y];
                }
                allLine[k].axisWidth = newWidth;
            }
        }
    }
}
