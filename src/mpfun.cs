/*
 * Binary image morphology on bool[,] arrays, where false marks a black foreground pixel and true a
 * white background pixel. Most operations first pad the image with addFrame or addBlackFrame so
 * that neighbourhood reads stay in range, then work on the padded copy, and finally strip the
 * border with delFrame so the result has the input's size. gujia thins shapes by alternating
 * matStep1 and matStep2 passes until nothing changes. caiJian prunes spurs with xiHua, expand2,
 * intersect and union. openOperate and closeOperate chain erode and expand with a getCirElement
 * disc. The long loops report to the static progressBar1, which must be assigned beforehand.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace 分形2005
{
    /// <summary>
    /// Apart from the two static UI fields, every method allocates and returns new arrays and never
    /// writes to its input arrays.
    /// </summary>
    class mpfun
    {

        /// <summary>
        /// Shared progress bar, assigned by the main window's load handler; setProgressBarValue,
        /// gujia and caiJian read it.
        /// </summary>
        public static ToolStripProgressBar progressBar1;
        /// <summary>
        /// Shared status label, assigned together with progressBar1 when the main window loads.
        /// </summary>
        public static ToolStripStatusLabel bottomLabel1;
        /// <summary>
        /// 求并集
        /// </summary>
        /// <param name="set1">d</param>
        /// <param name="set2">d</param>
        /// <returns></returns>
        public static bool[,] unionWhite(bool[,] set1, bool[,] set2)
        {
            // The result is white wherever either input is white, so it is black only where both
            // are black. The result takes set1's size, so set2 must be at least as large.
            int row=set1.GetLength(0);
            int col = set1.GetLength(1);
            // New bool arrays start all false (black), so only the white cells need writing.
            bool[,] set3 = new bool[row, col];
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    if (set1[i, j] == true || set2[i, j] == true)
                    {
                        set3[i, j] = true;
                    }
                }
            }
            return set3;
        }

        public static void setProgressBarValue(double value)
        {
            // Convert.ToInt32 rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4. The value
            // is then clamped to the range 0 to Maximum, so callers may pass totals that
            // overshoot.
            int temp = Convert.ToInt32(value);
            int max = progressBar1.Maximum;

            if (temp > max)
            {
                progressBar1.Value = max;
                return;
            }
            else if (temp < 0)
            {
                progressBar1.Value = 0;
                return;
            }
            else
            {
                progressBar1.Value = temp;
                return;
            }
        }

        /// <summary>
        /// 骨架化
        /// </summary>
        /// <param name="picIn">图像</param>
        /// <param name="protectThick">保护边缘</param>
        /// <param name="step">骨架化迭代次数</param>
        /// <returns></returns>
        public static bool[,] gujia(bool[,] picIn, int protectThick, out int step)
        {
            // Each loop pass runs two sub-passes, matStep1 and then matStep2. In each one,
            // deletable black pixels are only marked during the scan and applied afterwards, so
            // every decision sees the same image and the result does not depend on scan order.
            // step ends as the number of passes, including the final pass that deleted nothing.
            step = 0;
            bool[,] picOut;
            //添加边框
            bool[,] picTemp = addFrame(picIn);
            picOut = new bool[picIn.GetLength(0), picIn.GetLength(1)];
            bool yes = true;
            int row = picIn.GetLength(0);
            int col = picIn.GetLength(1);
            
            #region 进度条相关
            double progress = 0;
            setProgressBarValue(progress);
            // protectThick only scales the progress bar. Each pass adds Maximum/protectThick, so
            // Maximum 100 and protectThick 20 give 5 per pass; setProgressBarValue caps the total
            // at Maximum if more passes are needed.
            double step1 = progressBar1.Maximum * 1.0 / protectThick;
            #endregion
            while (yes)
            {
                step++;

                #region 进度条相关
                progress += step1;
                setProgressBarValue(progress);
                #endregion
                // Either sub-pass sets yes again when it deletes a pixel, so the loop ends after
                // the first pass in which neither sub-pass changes anything.
                yes = false;
                picOut = new bool[row, col];
                for (int i = 0; i < row; i++)
                {
                    for (int j = 0; j < col; j++)
                    {
                        // Only black pixels are candidates; white ones leave picOut false.
                        if (picTemp[i + 1, j + 1] == false)
                        {
                            picOut[i, j] = matStep1(i + 1, j + 1, picTemp);
                        }

                    }
                }

                for (int i = 0; i < row; i++)
                {
                    for (int j = 0; j < col; j++)
                    {
                        if (picOut[i, j] == true)
                        {

                            // Deleting a pixel means turning it white in the padded working image.
                            picTemp[i + 1, j + 1] = true;
                            yes = true;
                        }
                    }
                }

                // A fresh mask keeps the second sub-pass's marks apart from the first sub-pass's
                // marks, which were already applied.
                picOut = new bool[row, col];

                for (int i = 0; i < row; i++)
                {
                    for (int j = 0; j < col; j++)
                    {
                        if (picTemp[i + 1, j + 1] == false)
                        {
                            picOut[i, j] = matStep2(i + 1, j + 1, picTemp);
                        }

                    }
                }

                for (int i = 0; i < row; i++)
                {
                    for (int j = 0; j < col; j++)
                    {
                        if (picOut[i, j] == true)
                        {

                            picTemp[i + 1, j + 1] = true;
                            yes = true;
                        }
                    }
                }

            }
            #region 进度条相关
            // Resets the bar so the next operation starts from empty.
            setProgressBarValue(0);
            #endregion
            // Strips the one-cell border so the skeleton has the input's size.
            return delFrame(picTemp);
        }

        /// <summary>
        /// Decides whether black pixel (x,y) may be removed in the first sub-pass; x and y must be
        /// at least one cell inside picIn. block[2] to block[9] walk once round the pixel, starting
        /// at (x,y-1) and going through (x+1,y-1), (x+1,y) and on to (x-1,y-1).
        /// </summary>
        public static bool matStep1(int x, int y, bool[,] picIn)
        {
            int nz = 0; //目标像素点 8 领域内目标像素个数
            int tz = 0; //拓扑数
            bool[] block = new bool[10];

            block[1] = picIn[x, y];
            block[2] = picIn[x, y - 1];
            block[3] = picIn[x + 1, y - 1];
            block[4] = picIn[x + 1, y];
            block[5] = picIn[x + 1, y + 1];
            block[6] = picIn[x, y + 1];
            block[7] = picIn[x - 1, y + 1];
            block[8] = picIn[x - 1, y];
            block[9] = picIn[x - 1, y - 1];

            // nz counts black neighbours. Requiring 2 to 6 keeps line ends (1), isolated pixels
            // (0) and pixels buried inside a shape (7 or 8).
            for (int i = 0; i < 8; i++)
            {
                if (!block[i + 2]) nz += 1;
            }

            if (nz > 6 || nz < 2)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    if (block[i + 2] && block[i + 3] != true) 
                        tz += 1;
                }
                if (block[9] && block[2] != true) tz += 1;
                if (tz != 1) return false;
                else
                {
                    // The pixel is kept when block[2], block[4] and block[6] are all black, or
                    // when block[4], block[6] and block[8] are. For example, with only block[4],
                    // block[5] and block[6] black, nz is 3 and tz is 1 (at block[3] to block[4]).
                    // block[2] and block[8] are white, so the pixel is removed.
                    if (!block[2] && !block[4] && !block[6])
                        return false;
                    else
                    {
                        if (!block[4] && !block[6] && !block[8])
                            return false;
                        else
                            return true;
                    }

                }

            }

        }

        /// <summary>
        /// Same tests as matStep1 except the last two triples, {2,4,8} and {2,6,8}. These use the
        /// other sides of the neighbourhood, so alternating the two sub-passes removes pixels from
        /// opposite borders in turn.
        /// </summary>
        public static bool matStep2(int x, int y, bool[,] picIn)
        {
            int nz = 0; //目标像素点 8 领域内目标像素个数
            int tz = 0; //拓扑数
            bool[] block = new bool[10];

            block[1] = picIn[x, y];
            block[2] = picIn[x, y - 1];
            block[3] = picIn[x + 1, y - 1];
            block[4] = picIn[x + 1, y];
            block[5] = picIn[x + 1, y + 1];
            block[6] = picIn[x, y + 1];
            block[7] = picIn[x - 1, y + 1];
            block[8] = picIn[x - 1, y];
            block[9] = picIn[x - 1, y - 1];

            for (int i = 0; i < 8; i++)
            {
                if (!block[i + 2]) nz += 1;
            }

            if (nz > 6 || nz < 2)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    if (block[i + 2] && block[i + 3] != true) 
                        tz += 1;
                }
                if (block[9] && block[2] != true) tz += 1;
                if (tz != 1) return false;
                else
                {
                    if (!block[2] && !block[4] && !block[8])
                        return false;
                    else
                    {
                        if (!block[2] && !block[6] && !block[8])
                            return false;
                        else
                            return true;
                    }

                }

            }
        }

        /// <summary>
        /// 剪除四角
        /// </summary>
        /// <param name="picIn"></param>
        /// <returns></returns>
        public static bool[,] clearCorner(bool[,] picIn)
        {
            // Whitens the black pixels that gujiaCorner reports, working on a copy with a white
            // border so every image pixel has eight neighbours to read.
            int rowNum = picIn.GetLength(0);
            int colNum = picIn.GetLength(1);

            bool[,] picTemp = addFrame(picIn);

           
            for (int i = 1; i < rowNum + 1; i++)
            {
                for (int j = 1; j < colNum + 1; j++)
                {
                    if (gujiaCorner(picTemp, i, j))
                    {
                        // The change is written straight into picTemp, so pixels later in
                        // row-major order already see earlier removals, and the outcome depends on
                        // scan order.
                        picTemp[i, j] = true;
                    }
                }
            }
            return delFrame(picTemp);

        }

        /// <summary>
        /// 是否交叉点
        /// </summary>
        /// <param name="arrayIn">输入矩阵</param>
        /// <param name="x">坐标</param>
        /// <param name="y">坐标</param>
        /// <returns>点的类型</returns>
        public static int isVertex(bool[,] arrayIn, int x, int y)
        {
            // White pixels give 0. A black pixel is classified by its number of black
            // 8-neighbours: 2 gives 0, 1 gives 1, 4 or more gives 3, and 0 or 3 give 4. (x,y) must
            // not lie on the outer ring of arrayIn.
            if (arrayIn[x, y])
                return 0;
            int blackNum = find8blackNum(arrayIn, x, y);
            if (blackNum == 2)
                return 0;
            else if (blackNum == 1)
                return 1;
            else if (blackNum > 3)
                return 3;
            else 
                return 4;
        }

        /// <summary>
        /// Counts black-to-white steps while walking once round the eight neighbours, from (x-1,y)
        /// through (x-1,y-1) and (x,y-1) and back to (x-1,y). This equals the number of separate
        /// black runs around the pixel, and is 0 when the ring is all one colour. (x,y) needs a
        /// one-cell margin.
        /// </summary>
        public static int find8Change(bool[,] arrayIn, int x, int y)
        {
            int num = 0;
            //编号1
            if (!arrayIn[x - 1, y] && arrayIn[x-1, y-1])
                num++;
            if (!arrayIn[x - 1, y - 1] && arrayIn[x, y - 1])
                num++;
            if (!arrayIn[x, y - 1] && arrayIn[x +1, y - 1])
                num++;
            if (!arrayIn[x + 1, y - 1] && arrayIn[x + 1, y])
                num++;
            if (!arrayIn[x + 1, y] && arrayIn[x + 1, y + 1])
                num++;
            if (!arrayIn[x + 1, y + 1] && arrayIn[x, y + 1])
                num++;
            if (!arrayIn[x, y + 1] && arrayIn[x - 1, y + 1])
                num++;
            if (!arrayIn[x - 1, y + 1] && arrayIn[x - 1, y])
                num++;
            return num;
        }

        /// <summary>
        /// Returns true for a black pixel that has two black edge neighbours at a right angle while
        /// the diagonal on the opposite side is white, e.g. (x+1,y) and (x,y+1) black with
        /// (x-1,y-1) white. Every other neighbour touches one of those two, so whitening the pixel
        /// leaves its black neighbours 8-connected.
        /// </summary>
        public static bool gujiaCorner(bool[,] picIn, int x, int y)
        {
            if ((picIn[x, y])== false)
            {
                
                // A pixel with no black edge neighbour is always kept, even when some diagonal
                // neighbours are black.
                if ((picIn[x + 1, y] == false )
                    && (picIn[x, y + 1] == false)
                    && (picIn[x - 1, y] == false)
                    && (picIn[x, y - 1] == false))
                    return false;
                else if ((picIn[x + 1, y]== false)
                    && (picIn[x, y + 1] == false
                    && (picIn[x - 1, y - 1] == true)))
                    return true;
                else if ((picIn[x, y + 1] == false)
                    && (picIn[x - 1, y] == false)
                    && (picIn[x + 1, y - 1] == true))
                    return true;
                else if ((picIn[x - 1, y] == false)
                && (picIn[x, y - 1] == false)
                && (picIn[x + 1, y + 1] == true))
                    return true;
                else if ((picIn[x, y - 1] == false)
                && (picIn[x + 1, y] == false)
                && (picIn[x - 1, y + 1] == true))
                    return true;
            }

            return false;
            
            
        }

        

        /// <summary>
        /// Counts black cells among the eight neighbours; (x,y) must be at least one cell from
        /// every edge, or the reads go out of range.
        /// </summary>
        public static int find8blackNum(bool[,] picIn, int x, int y)
        {
            int num = 0;
            //编号1
            if (!picIn[x - 1, y - 1])
                num++;
            //编号2
            if (!picIn[x - 1, y])
                num++;
            //编号3
            if (!picIn[x - 1, y + 1])
                num++;
            //编号8
            if (!picIn[x, y - 1])
                num++;
            //编号4
            if (!picIn[x, y + 1])
                num++;
            //编号7
            if (!picIn[x + 1, y - 1])
                num++;
            //编号6
            if (!picIn[x + 1, y])
                num++;
            //编号5
            if (!picIn[x + 1, y + 1])
                num++;
            
            return num;
        }
        /// <summary>
        /// 添加框架
        /// </summary>
        /// <param name="arrayIn"></param>
        /// <returns></returns>
        public static bool[,] addBlackFrame(bool[,] arrayIn)
        {
            // New bool arrays start false, so this one-cell border is black, unlike the white
            // border from addFrame; image pixel (i,j) moves to (i+1,j+1).
            int rowOld = arrayIn.GetLength(0);  //取得行数
            int colOld = arrayIn.GetLength(1); //取得列数
            int row = rowOld + 2;
            int col = colOld + 2;
            bool[,] array = new bool[row, col];
            for (int i = 1; i < row - 1; i++)
            {
                for (int j = 1; j < col - 1; j++)
                {
                    array[i, j] = arrayIn[i - 1, j - 1];
                }
            }
            return array;
        }

        /// <summary>
        /// Same black border as the one-argument form, but thick cells wide; input (i,j) lands at
        /// (i+thick, j+thick).
        /// </summary>
        public static bool[,] addBlackFrame(bool[,] arrayIn, int thick)
        {
            int rowOld = arrayIn.GetLength(0);  //取得行数
            int colOld = arrayIn.GetLength(1); //取得列数
            int row = rowOld + thick * 2;
            int col = colOld + thick * 2;

            bool[,] array = new bool[row, col];


            for (int i = 0; i < rowOld; i++)
            {
                for (int j = 0; j < colOld; j++)
                {
                    array[i +thick, j + thick] = arrayIn[i, j];
                }
            }


            return array;
        }

        /// <summary>
        /// 细化算法
        /// </summary>
        /// <param name="picIn"></param>
        /// <returns></returns>
        public static bool[,] xiHua(bool[,] picIn)
        {
            // Returns a mask rather than an image: true marks black pixels of picIn to be removed,
            // and every other cell is false. The outermost ring of picIn is never tested, so
            // callers pass a framed image.
            int rowNum = picIn.GetLength(0);
            int colNum = picIn.GetLength(1);
            bool[,] picOut = new bool[rowNum, colNum];

            for (int i = 1; i < rowNum - 1; i++)
            {
                for (int j = 1; j < colNum - 1; j++)
                {
                    if (picIn[i, j] == false)
                    {
                         int num = find8blackNum(picIn, i, j);
                    // A single black neighbour means the pixel ends a line.
                    if (num == 1)
                    {
                        picOut[i, j] = true;
                    }
                    else if (picIn[i-1, j] == false
                        && picIn[i, j + 1] == true
                        && picIn[i + 1, j + 1] == true
                        && picIn[i + 1, j] == true
                        && picIn[i + 1, j-1] == true
                        && picIn[i, j-1] == true
                        )
                    {
                        picOut[i, j] = true;
                    }
                    else if (picIn[i, j+1] == false
                        && picIn[i + 1, j] == true
                        && picIn[i + 1, j-1] == true
                        && picIn[i, j-1] == true
                        && picIn[i-1, j-1] == true
                        && picIn[i-1, j] == true
                        )
                    {
                        picOut[i, j] = true;
                    }
                    else if (picIn[i+1, j] == false
                        && picIn[i, j-1] == true
                        && picIn[i-1, j-1] == true
                        && picIn[i-1, j] == true
                        && picIn[i-1, j+1] == true
                        && picIn[i, j+1] == true
                        )
                    {
                        picOut[i, j] = true;
                    }
                    else if (picIn[i, j-1] == false
                        && picIn[i-1, j] == true
                        && picIn[i-1, j+1] == true
                        && picIn[i, j+1] == true
                        && picIn[i+1, j+1] == true
                        && picIn[i+1, j] == true
                        )
                    {
                        picOut[i, j] = true;
                    }
                    }

                    

                    

                }
            }
            return picOut;
        }

        /// <summary>
        /// 修剪/收索
        /// </summary>
        /// <param name="picIn"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool[,] caiJian(bool[,] picIn,int length)
        {
            // Shortens the skeleton by whitening xiHua-flagged pixels length times. It then
            // regrows the original picIn around the endpoints that remain, up to length cells out,
            // and adds that back.
            int picRow = picIn.GetLength(0);
            int picCol = picIn.GetLength(1);
            // picFrame is the working image; a black one-cell border lets xiHua read neighbours
            // for every image pixel.
            bool[,] picFrame = addBlackFrame(picIn);
            //暂存中间结果 
            bool[,] pic02, pic03;
            pic02 = new bool[picRow, picCol];
            pic03 = new bool[picRow + 1, picCol + 1];


            #region 进度条相关
            double progress = 0;
            setProgressBarValue(progress);
            // The shrink rounds fill 60% of the bar; with Maximum 100 and length 10, each round
            // adds 6.
            double step1 = progressBar1.Maximum*0.6 / length;
            #endregion
            //收缩
            for (int i = 0; i < length; i++)
            {
                #region 进度条相关
                progress += step1;
                setProgressBarValue(progress);
                #endregion
                 // Each round finds the pixels xiHua flags in the current image and whitens them
                 // in picFrame, so free ends retreat round by round.
                 pic03 = xiHua(picFrame);
                 for (int j = 0; j < picRow+1; j++)
                 {
                     for (int k = 0; k < picCol+1; k ++)
                     {
                         if (pic03[j, k] == true)
                         {
                             pic03[j, k] = false;
                             picFrame[j, k] = true;
                         }
                     }
                 }
            }

             // Endpoints of the shortened skeleton, cropped to image size and inverted so they
             // become black pixels on white.
             bool[,] pic07 = xiHua(picFrame);
            pic07 = delFrame(pic07);
            for (int i = 0; i < pic07.GetLength(0); i++)
            {
                for (int j = 0; j < pic07.GetLength(1); j++)
                {
                    pic07[i, j] = !pic07[i, j];
                   
                }
            }
            // Every cell defaults to false, so displayA is a full square element of side
            // 2*length+1; length 3 gives 7x7, reaching 3 cells each way.
            bool[,] displayA = new bool[length * 2 + 1, length * 2 + 1];
            #region 进度条相关
            setProgressBarValue(progressBar1.Maximum * 0.7);
            #endregion
            // Dilates the endpoints by that square, then keeps only pixels that are also black in
            // picIn. This restores the original skeleton within length cells (chessboard distance)
            // of each surviving endpoint.
            bool[,] pic08 = intersect(expand2(pic07, displayA), picIn);
            #region 进度条相关
            setProgressBarValue(progressBar1.Maximum * 1);
            #endregion 

            bool[,] picFrameDel = delFrame(picFrame);
            // Black where either the shortened skeleton or the regrown parts are black. Kept
            // branches get their ends back, while removed spurs return only where they lie near a
            // surviving endpoint.
            pic02 = union(picFrameDel, pic08); 
            #region 进度条相关
            setProgressBarValue(0);

            #endregion
            return pic02;
        }

        /// <summary>
        /// 与运算 （ 与运算求交集 (都是黑 才是黑))
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <returns>与运算结果</returns>
        public static bool[,] intersect(bool[,] A, bool[,] B)
        {
            // The result takes A's size, and a pixel is black only when it is black in both A and
            // B, which intersects the black regions; B must be at least as large as A.
            int rowNum = A.GetLength(0);
            int colNum = A.GetLength(1);
            bool[,] pic = new bool[rowNum, colNum];
            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < colNum; j++)
                {
                    if (A[i,j] == false && B[i,j] == false)
                    {
                        pic[i, j] = false;
                    }
                    else
                    {
                        pic[i, j] = true;
                    }
                }
            }
            return pic;
        }

        /// <summary>
        /// 或运算 求并集，有一个是黑 就是黑
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        public static bool[,] union(bool[,] A, bool[,] B)
        {
            // A pixel is white only when it is white in both A and B, so black regions are joined.
            // The array starts all false, so only the both-white case is written.
            int rowNum = A.GetLength(0);
            int colNum = A.GetLength(1);
            bool[,] pic = new bool[rowNum, colNum];
            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < colNum; j++)
                {
                    if (A[i, j] == true && B[i, j] == true)
                    {
                        pic[i, j] = true;
                    }
                
                }
            }
            return pic;
        }
        
        /// <summary>
        /// 腐蚀运算
        /// </summary>
        /// <param name="picIn"></param>
        /// <param name="element"></param>
        /// <returns></returns>
        public static bool[,] erode(bool[,] picIn, bool[,] element)
        {
            // False cells of element form the structuring element. The row half-size is used for
            // both axes, so the element is read as a square with an odd side.
            int eleRowNum = element.GetLength(0);
            int eleColNum = element.GetLength(1);
            int eleHalfRow = (eleRowNum - 1) / 2;
            // White padding of the half-size keeps every probe in range and treats the outside as
            // background, so black shapes that touch the edge are eroded from it.
            bool[,] pic = addFrame(picIn, eleHalfRow);
            int rowNum = picIn.GetLength(0);
            int colNum = picIn.GetLength(1);

            bool[,] picMove = new bool[rowNum, colNum];


            int count = 0;
            for (int i = 0; i < eleRowNum; i++)
            {
                for (int j = 0; j < eleColNum; j++)
                {
                    if (element[i, j] == false)
                    {
                        count++;
                    }
                }
            }
            // pos stores each element cell as an offset from the centre; a 3x3 cross gives (-1,0),
            // (0,-1), (0,0), (0,1) and (1,0).
            int[,] pos = new int[count, 2];
            count = 0;
            for (int i = 0; i < eleRowNum; i++)
            {
                for (int j = 0; j < eleColNum; j++)
                {
                    if (element[i, j] == false)
                    {
                        pos[count, 0] = i - eleHalfRow;
                        pos[count, 1] = j - eleHalfRow;
                        count++;
                    }
                }
            }

            // A pixel turns white as soon as any element cell lands on white, so it stays black
            // only when the whole element fits inside the black region; the output has picIn's
            // size.
            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < colNum; j++)
                {
                    for (int k = 0; k < count; k++)
                    {
                        if (pic[i + pos[k, 0] + eleHalfRow, j + pos[k, 1] + eleHalfRow] == true)
                        {
                            picMove[i, j] = true;
                            break;
                        }
                    }
                }
            }

            return picMove;
        }

        /// <summary>
        /// 膨胀运算
        /// </summary>
        /// <param name="picIn"></param>
        /// <param name="element"></param>
        /// <returns></returns>
        public static bool[,] expand(bool[,] picIn, bool[,] element)
        {
            //翻转结构元素
            int eleRowNum = element.GetLength(0);
            // The element is rotated 180 degrees into element2 before use, which gives the
            // reflected element of dilation; symmetric discs from getCirElement are unchanged by
            // this.
            int eleColNum = element.GetLength(1);
            bool[,] element2 = new bool[eleRowNum, eleColNum];
            for (int i = 0; i < eleRowNum; i++)
            {
                for (int j = 0; j < eleColNum; j++)
                {
                    element2[i, j] = element[eleRowNum - i - 1, eleColNum - j - 1];
                }
            }
            element = element2;
            
           

            int eleHalfThick = (eleRowNum - 1) / 2;
            // The padding is twice the half-size h, and the output is h larger on each side, so
            // output (i,j) covers input (i-h, j-h) and shapes can grow past the original edge; a
            // 100x80 image with a 5x5 element (h=2) gives 104x84.
            bool[,] pic = addFrame(picIn, eleHalfThick * 2);

            int rowNum = picIn.GetLength(0) + eleHalfThick * 2;
            int colNum = picIn.GetLength(1) + eleHalfThick * 2;

            bool[,] picMove = new bool[rowNum, colNum];


            int count = 0;
            for (int i = 0; i < eleRowNum; i++)
            {
                for (int j = 0; j < eleColNum; j++)
                {

                    if (element[i, j] == false)
                    {
                        count++;
                    }
                }
            }
            int[,] pos = new int[count, 2];
            count = 0;
            for (int i = 0; i < eleRowNum; i++)
            {
                for (int j = 0; j < eleColNum; j++)
                {
                    if (element[i, j] == false)
                    {
                        pos[count, 0] = i - eleHalfThick;
                        pos[count, 1] = j - eleHalfThick;
                        count++;
                    }
                }
            }

            // Each pixel starts white and turns black when any element cell lands on black, which
            // dilates the black region.
            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < colNum; j++)
                {
                    picMove[i, j] = true;
                    
                    for (int k = 0; k < count; k++)
                    {
                        if (pic[i + pos[k, 0] + eleHalfThick, j + pos[k, 1] + eleHalfThick] == false)
                        {
                            picMove[i, j] = false;
                            break;
                        }
                    }
                }
            }


            return picMove;
        }

        /// <summary>
        /// 闭运算 先膨胀后腐蚀
        /// </summary>
        /// <param name="picIn"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static bool[,] closeOperate(bool[,] picIn, double radius)
        {
            // expand grows the image by floor(radius) on each side, erode keeps that size, and
            // delFrame trims the margin. For example, radius 2.5 gives a 5x5 disc, and a 100x80
            // image goes to 104x84 and back to 100x80.
            bool[,] picOut;
            bool[,] element = getCirElement(radius);
            picOut = delFrame((erode(expand(picIn, element), element)), (int)Math.Floor(radius));
            return picOut;
        }

        /// <summary>
        /// 开运算 先腐蚀后膨胀
        /// </summary>
        /// <param name="picIn"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static bool[,] openOperate(bool[,] picIn, double radius)
        {
            // erode keeps picIn's size, expand adds floor(radius) on each side, and delFrame
            // removes that margin again, so the result matches picIn.
            bool[,] picOut;
            bool[,] element = getCirElement(radius);
            picOut = delFrame((expand(erode(picIn, element), element)), (int)Math.Floor(radius));
            return picOut;
        }

        

        public static bool[,] getCirElement(double radius)
        {
            // Builds a square of side 2r+1 with r = floor(|radius|) and marks as members (false)
            // the cells within radius of the centre. Radius 1 gives a five-cell cross, while
            // radius 1.5 also admits the corners (1+1 = 2 <= 2.25) and fills the 3x3 square.
            radius = System.Math.Abs(radius);
            int r = (int)(System.Math.Floor(radius));
            int rowCol = r * 2 + 1;
            bool[,] element = new bool[rowCol, rowCol];

            for (int i = 0; i < rowCol; i++)
            {
                for (int j = 0; j < rowCol; j++)
                {
                    // Every cell starts outside the element; members are cleared to false below.
                    element[i, j] = true;
                }
            }
            double r2 = radius*radius;
            int  x, y;
            for (int i = 0; i < rowCol; i++)
            {
                for (int j = 0; j < rowCol; j++)
                {
                    x = i - r;
                    y = j - r;

                    if (x * x + y * y <= r2)
                        element[i, j] = false;
                }
            }

            return element;
        }

        public static bool[,] getFanElement(double radius)
        {
            // Uses the same grid as getCirElement, but only cells with i and j from 0 to r are
            // tested. The members therefore form a quarter disc in the upper-left quadrant,
            // including the centre row and column; radius 1 gives (0,1), (1,0) and (1,1).
            radius = System.Math.Abs(radius);
            int r = (int)(System.Math.Floor(radius));
            int rowCol = r * 2 + 1;
            bool[,] element = new bool[rowCol, rowCol];

            for (int i = 0; i < rowCol; i++)
            {
                for (int j = 0; j < rowCol; j++)
                {

                    element[i, j] = true;
                }
            }
            double r2 = radius * radius;
            int x, y;
            for (int i = 0; i <= r; i++)
            {
                for (int j = 0; j <= r; j++)
                {
                    x = i - r;
                    y = j - r;

                    if (x * x + y * y <= r2)
                        element[i, j] = false;
                }
            }
            return element;
        }
        /// <summary>
        /// 添加边框
        /// </summary>
        /// <param name="arrayIn"></param>
        /// <returns></returns>
        public static bool[,] addFrame(bool[,] arrayIn)
        {
            // Adds a one-cell white border, so image pixel (i,j) moves to (i+1,j+1); gujia and
            // clearCorner use it to read eight neighbours at the edge, and delFrame undoes it.
            int rowOld = arrayIn.GetLength(0);  //取得行数
            int colOld = arrayIn.GetLength(1); //取得列数
            int row = rowOld+2;
            int col = colOld+2;
            bool[,] array = new bool[row, col];
            for (int i =1; i < row-1; i++)
            {
                for (int j = 1; j < col-1; j++)
                {
                    array[i,j] = arrayIn[i-1,j-1];
                }
            }
            for (int i = 0; i < row; i++)
            {
                array[i, 0] = true;
                array[i, col-1] = true;
            }
            for (int j = 0; j < col; j++)
            {
                array[0, j] = true;
                array[row - 1, j] = true;
            }
            return array;
        }

        /// <summary>
        /// 膨胀运算（保持原始尺寸）
        /// </summary>
        /// <param name="picIn">原始图像 </param>
        /// <param name="element"></param>
        /// <returns></returns>
        public static bool[,] expand2(bool[,] picIn, bool[,] element)
        {

            // Dilation that keeps picIn's size: it pads by the half-size and does not rotate the
            // element. A pixel is black when any element cell over it is black, so for a symmetric
            // element, such as the square in caiJian, this matches expand cropped back by the
            // half-size.
            int eleRowNum = element.GetLength(0);
            int eleColNum = element.GetLength(1);
            int eleHalfThick = (eleRowNum - 1) / 2;
            bool[,] pic = addFrame(picIn, eleHalfThick);

            int rowNum = picIn.GetLength(0) ;
            int colNum = picIn.GetLength(1) ;

            bool[,] picMove = new bool[rowNum, colNum];


            int count = 0;
            for (int i = 0; i < eleRowNum; i++)
            {
                for (int j = 0; j < eleColNum; j++)
                {
                    if (element[i, j] == false)
                    {
                        count++;
                    }
                }
            }
            int[,] pos = new int[count, 2];
            count = 0;
            for (int i = 0; i < eleRowNum; i++)
            {
                for (int j = 0; j < eleColNum; j++)
                {
                    if (element[i, j] == false)
                    {
                        pos[count, 0] = i - eleHalfThick;
                        pos[count, 1] = j - eleHalfThick;
                        count++;
                    }
                }
            }

            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < colNum; j++)
                {
                    picMove[i, j] = true;
                    for (int k = 0; k < count; k++)
                    {
                       
                        if (pic[i + pos[k, 0] + eleHalfThick, j + pos[k, 1] + eleHalfThick] == false)
                        {
                            picMove[i, j] = false;
                            break;
                        }
                        
                    }
                }
            }


            return picMove;
        }

        public static bool[,] blackFrameIn(bool[,] arrayIn, int thick)
        {
            // Keeps the size, makes the outer thick rows and columns black, and copies everything
            // inside them; thick must not exceed either dimension, or the edge writes go out of
            // range.
            int rowOld = arrayIn.GetLength(0);  //取得行数
            int colOld = arrayIn.GetLength(1); //取得列数
            

            bool[,] array = new bool[rowOld, colOld];
            for (int i = 0; i < rowOld; i++)
            {
                for (int j = 0; j < thick; j++)
                {
                    array[i, j] = false;
                    array[i, j + colOld - thick] = false;
                }
            }
            for (int j = 0; j < thick; j++)
            {
                for (int i = thick; i < colOld-thick; i++)
                {
                    array[j, i] = false;
                    array[j + rowOld - thick, i] = false;
                }
            }

            for (int i = thick; i < rowOld - thick; i++)
            {
                for (int j = thick; j < colOld - thick; j++)
                {
                    array[i, j] = arrayIn[i, j];
                }
            }
            return array;
        }

        public static bool[,] addFrame(bool[,] arrayIn, int thick)
        {
            // Fills the whole array white, then copies the input into the centre, leaving a white
            // ring thick cells wide; erode, expand and expand2 use it so element probes never
            // leave the array.
            int rowOld = arrayIn.GetLength(0);  //取得行数
            int colOld = arrayIn.GetLength(1); //取得列数
            int row = rowOld + thick *2 ;
            int col = colOld + thick *2 ;
            bool[,] array = new bool[row, col];
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    array[i, j] = true;
                }
            }
            for (int i = 0; i < rowOld; i++)
            {
                for (int j = 0; j < colOld; j++)
                {
                    array[i + thick, j + thick] = arrayIn[i, j];
                }
            }

            return array;
        }

        /// <summary>
        /// 移除边框
        /// </summary>
        /// <param name="arrayIn"></param>
        /// <returns></returns>
        public static bool[,] delFrame(bool[,] arrayIn)
        {
            // Drops a one-cell border by copying (i+1,j+1) to (i,j), which undoes addFrame and
            // addBlackFrame.
            int rowOld = arrayIn.GetLength(0) - 2;  //取得行数
            int colOld = arrayIn.GetLength(1) - 2; //取得列数
            
            bool[,] array = new bool[rowOld, colOld];

            for (int i = 0; i < rowOld; i++)
            {
                for (int j = 0; j < colOld; j++)
                {
                    array[i, j] = arrayIn[i+1, j+1];
                }
            }

            return array;
        }

        public static bool[,] delFrame(bool[,] arrayIn,int thick)
        {
            // Keeps the centre and drops thick cells on every side, which undoes the thick
            // versions of addFrame and addBlackFrame and trims expand's margin in openOperate and
            // closeOperate.
            int rowOld = arrayIn.GetLength(0) - 2 *thick;  //取得行数
            int colOld = arrayIn.GetLength(1) - 2 * thick; //取得列数

            bool[,] array = new bool[rowOld, colOld];

            for (int i = 0; i < rowOld; i++)
            {
                for (int j = 0; j < colOld; j++)
                {
                    array[i, j] = arrayIn[i + thick, j + thick];
                }
            }

            return array;
        }

    }
}
