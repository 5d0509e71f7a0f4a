/*
 * Fits power laws to A values, or to A values paired with B values, typed one number per line, and
 * shows the working in the grid. Values are first grouped into distinct values by
 * valueNum.getValueNum or getValueNum2. They are then binned into doubling ranges (0,S0],
 * (S0,2S0], (2S0,4S0]… by getRangeNum or getRangeNum2, cut to bins 1..n that have more than one
 * member by cleanLessItemVN, and passed to getPowerIndex, which regresses log10 Y on log10 X
 * through mathFuns.linear. The pore handlers instead use cumulative counts per distinct value and
 * let getDistributionFD pick how many trailing entries to keep. Several steps rewrite shared
 * valueNum objects in place (num, X, Y), so the order of reads and writes inside each handler
 * matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace 分形2005
{
    public partial class probabilityForm : Form
    {
        public probabilityForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// One group or bin: the value range [min,max], how many inputs fell in it (num), a fit
        /// point (X,Y), and the values collected into it (items). id is its index in the array that
        /// produced it, and the grid uses it to find the row to highlight.
        /// </summary>
        public class valueNum
        {
            public int id;
            /// <summary>
            /// For a distinct-value group min equals max. For a bin they are its exclusive lower
            /// and inclusive upper bound.
            /// </summary>
            public double min, max;
            public int num;
            /// <summary>
            /// X starts at min in both constructors. getPDF2 and button2_Click scale it by √2, and
            /// getDistributionFD resets it to min.
            /// </summary>
            public double X;
            public double Y;
            /// <summary>
            /// For a distinct-value group from getValueNum2 this holds the paired B values.
            /// getRangeNum fills it with repeated A values and getRangeNum2 with B values.
            /// </summary>
            public Stack<double> items;
            public valueNum(double min)
            {
                this.min = max = min;
                this.X = min;
                items = new Stack<double>();
            }
            public valueNum(double min, double max)
            {
                this.X = min;
                this.min = min;
                this.max = max;
                items = new Stack<double>();
            }
            /// <summary>
            /// Sets Y to the mean of items. If items is empty it returns early and Y keeps its
            /// earlier value, which is 0 on a new object, so getPowerIndex later skips the point.
            /// </summary>
            public void setAverToY()
            {
                // Sums a copy, so items itself is not drained.
                var stack = new Stack<double>(items);
                var sum = 0.0;
                if (stack.Count == 0)
                    return;
                while (stack.Count > 0)
                {
                    var item = stack.Pop();
                    sum += item;
                }
                this.Y = sum / items.Count;
            }
            public override string ToString()
            {
                return "Min: " + min + "  max: " + max + "  num: " + num;
            }
            /// <summary>
            /// 得到依据数据划分的取值
            /// </summary>
            /// <param name="d1"></param>
            /// <returns></returns>
            public static valueNum[] getValueNum(double[] d1)
            {
                // Equal values are counted as one group only when they sit next to each other, so
                // this relies on the sorted copy. An empty input fails at d1Up[0].
                double[] d1Up = mathFuns.maoPaoRangeUp(d1);
                // The first group starts at 0 because the loop below begins at index 0 and counts
                // that element itself.
                valueNum temp = new valueNum(d1Up[0]);
                temp.num = 0;
                Stack<valueNum> valNumS = new Stack<valueNum>();
                valNumS.Push(temp);
                for (int i = 0; i < d1Up.Length; i++)
                {
                    if (d1Up[i] == temp.min)
                        temp.num++;
                    else
                    {
                        temp = new valueNum(d1Up[i]);
                        temp.num = 1;
                        valNumS.Push(temp);
                    }
                }
                // Stack.ToArray returns the last-pushed group first, so the groups come out in the
                // reverse of the sorted order. id records that reversed position.
                valueNum[] result = valNumS.ToArray();
                for (int i = 0; i < result.Length; i++)
                {
                    result[i].id = i;
                }
                return result;
            }
            /// <summary>
            /// Same grouping as getValueNum, but each A value carries its paired B value into
            /// items. Only the first min(length) pairs are used.
            /// </summary>
            public static valueNum[] getValueNum2(double[] d1, double[] d2)
            {
                double[] d1Up = mathFuns.copyArray(d1);
                double[] d2Up = mathFuns.copyArray(d2);
                double temp;
                int len = Math.Min(d1Up.Length, d2Up.Length);
                // A bubble sort that sorts the A copy ascending and swaps the B copy in step, so
                // each pair stays together.
                for (int i = 0; i < len - 1; i++)
                {
                    for (int j = 0; j < len - 1; j++)
                        if (d1Up[j] > d1Up[j + 1])
                        {
                            temp = d1Up[j];
                            d1Up[j] = d1Up[j + 1];
                            d1Up[j + 1] = temp;

                            temp = d2Up[j];
                            d2Up[j] = d2Up[j + 1];
                            d2Up[j + 1] = temp;
                        }
                }
                valueNum temp1 = new valueNum(d1Up[0]);
                temp1.num = 0;
                Stack<valueNum> valNumS = new Stack<valueNum>();
                valNumS.Push(temp1);
                for (int i = 0; i < len; i++)
                {
                    if (d1Up[i] == temp1.min)
                    {
                        temp1.num++;
                        temp1.items.Push(d2Up[i]);
                    }
                    else
                    {
                        temp1 = new valueNum(d1Up[i]);
                        temp1.num = 1;
                        temp1.items.Push(d2Up[i]);
                        valNumS.Push(temp1);
                    }
                }
                // Groups end up in descending A order, because the stack reverses the ascending
                // sort.
                valueNum[] result = valNumS.ToArray();
                for (int i = 0; i < result.Length; i++)
                {
                    result[i].id = i;
                }
                return result;
            }
            /// <summary>
            /// Builds doubling bins from unit and counts each group into the bin whose range
            /// (min,max] contains its value. For example, with unit 50 and largest value 300,
            /// log2(6)≈2.58 rounds up to 3, giving bins (0,50], (50,100], (100,200], (200,400].
            /// </summary>
            public static valueNum[] getRangeNum(valueNum[] VNArray, double unit)
            {
                // The search starts at 0, so only positive values can raise the top bin.
                double max = 0;
                for (int i = 0; i < VNArray.Length; i++)
                {
                    if (VNArray[i].min > max)
                        max = VNArray[i].min;
                }
                int num = (int)Math.Ceiling(Math.Log(max / unit, 2));
                // When every value is at or below unit the log is not positive, and only the first
                // bin (0,unit] is made.
                if (num < 0) num = 0;
                valueNum[] valueNumAfterRange = new valueNum[num + 1];

                valueNumAfterRange[0] = new valueNum(0, unit);
                for (int i = 1; i < valueNumAfterRange.Length; i++)
                {
                    valueNumAfterRange[i] = new valueNum(unit * Math.Pow(2, i - 1), unit * Math.Pow(2, i));
                }
                for (int i = 0; i < VNArray.Length; i++)
                {
                    for (int j = 0; j < valueNumAfterRange.Length; j++)
                    {
                        // Each group goes to the first bin that satisfies min < value <= max. A
                        // value of 0 or below matches no bin and is left out of every count.
                        if ((VNArray[i].min <= valueNumAfterRange[j].max) && (VNArray[i].min > valueNumAfterRange[j].min))
                        {
                            valueNumAfterRange[j].num += VNArray[i].num;
                            for (int p = 0; p < VNArray[i].num; p++)
                            {
                                // Pushes the group's value once per occurrence, so items.Count
                                // equals num and the values can be summed later as in
                                // button1_Click.
                                valueNumAfterRange[j].items.Push(VNArray[i].min);
                            }
                            break;
                        }
                    }
                }
                for (int i = 0; i < valueNumAfterRange.Length; i++)
                {
                    valueNumAfterRange[i].id = i;
                }
                return valueNumAfterRange;
            }
            /// <summary>
            /// Same bins as getRangeNum, but each bin collects the paired B values of its groups,
            /// so setAverToY gives the bin's mean B.
            /// </summary>
            public static valueNum[] getRangeNum2(valueNum[] VNArray, double unit)
            {
                double max = 0;
                for (int i = 0; i < VNArray.Length; i++)
                {
                    if (VNArray[i].min > max)
                        max = VNArray[i].min;
                }
                int num = (int)Math.Ceiling(Math.Log(max / unit, 2));
                if (num < 0) num = 0;

                valueNum[] valueNumAfterRange = new valueNum[num + 1];
                valueNumAfterRange[0] = new valueNum(0, unit);
                for (int i = 1; i < valueNumAfterRange.Length; i++)
                {
                    valueNumAfterRange[i] = new valueNum(unit * Math.Pow(2, i - 1), unit * Math.Pow(2, i));
                }
                for (int i = 0; i < VNArray.Length; i++)
                {
                    for (int j = 0; j < valueNumAfterRange.Length; j++)
                    {
                        if ((VNArray[i].min <= valueNumAfterRange[j].max) && (VNArray[i].min > valueNumAfterRange[j].min))
                        {
                            valueNumAfterRange[j].num += VNArray[i].num;
                            // Copying and popping leaves the source group's items intact.
                            var stack = new Stack<double>(VNArray[i].items);
                            while (stack.Count > 0)
                            {
                                double item = stack.Pop();
                                valueNumAfterRange[j].items.Push(item);
                            }
                            break;
                        }
                    }
                }
                for (int i = 0; i < valueNumAfterRange.Length; i++)
                {
                    valueNumAfterRange[i].id = i;
                }
                return valueNumAfterRange;
            }
        }

        /// <summary>
        /// 给定一系列数据data及量测单位unit,和支持数据的个数N
        /// 计算对应的PDF值
        /// </summary>
        /// <param name="data"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static double[] getPDF(double[] data, double unit, int n)
        {
            // Same pipeline as button1_Click without the display: the density of each kept bin is
            // fitted against its lower bound. It returns the array from getPowerIndex.
            valueNum[] valueNumArray = valueNum.getValueNum(data);
            valueNum[] valueNumRange = valueNum.getRangeNum(valueNumArray, unit);
            Stack<valueNum> sValueNum = new Stack<valueNum>();
            // Bin 0, (0,unit], is always skipped. At most n bins follow, fewer if the data do not
            // reach that far.
            for (int i = 1; (i < valueNumRange.Length) && (i <= n); i++)
            {
                sValueNum.Push(valueNumRange[i]);
            }
            valueNum[] result = sValueNum.ToArray();

            // Bins with zero or one member are dropped before the densities are normalized, so sum
            // counts only the kept bins.
            result = cleanLessItemVN(result);
            double sum = 0;
            for (int i = 0; i < result.Length; i++)
            {
                sum += result[i].num;
            }
            for (int i = 0; i < result.Length; i++)
            {
                // Y is the probability density: the bin's share of the kept count divided by its
                // width. For example, 20 of 100 in (100,200] gives 0.2/100 = 0.002.
                result[i].Y = (result[i].num / sum) / (result[i].max - result[i].min);
            }
            double[] pdfValue = getPowerIndex(result);
            return pdfValue;
        }
        /// <summary>
        /// Fits the mean B of each A range against the range position. The B values in each bin
        /// come from getRangeNum2 and are averaged by setAverToY.
        /// </summary>
        public static double[] getPDF2(double[] data1, double[] data2, double unit, int n)
        {
            valueNum[] valueNumArray = valueNum.getValueNum2(data1, data2);
            // Per-group means are filled here for the grid in button2_Click. The bin means below
            // are built from the raw items, not from these means.
            for (int i = 0; i < valueNumArray.Length; i++)
            {
                valueNumArray[i].setAverToY();
            }
            valueNum[] valueNumRange = valueNum.getRangeNum2(valueNumArray, unit);
            for (int i = 0; i < valueNumRange.Length; i++)
            {
                valueNumRange[i].setAverToY();
            }
            Stack<valueNum> sValueNum = new Stack<valueNum>();
            for (int i = 1; (i < valueNumRange.Length) && (i <= n); i++)
            {
                sValueNum.Push(valueNumRange[i]);
            }
            valueNum[] result = sValueNum.ToArray();
            result = cleanLessItemVN(result);
            for (int i = 0; i < result.Length; i++)
            {
                // For a bin (s,2s], s·√2 is the geometric mean of its bounds, so the fit uses the
                // bin's log midpoint instead of its lower edge.
                result[i].X *= Math.Sqrt(2);

            }
            double[] pdfValue = getPowerIndex(result);
            return pdfValue;
        }

        /// <summary>
        /// Same fit as getPDF, plus theoretical a, k, and mean area for the fitted exponent, and a
        /// grid of groups and bins.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)//click to get the probability distribution factor for A
        {
            double[] data1 = readDoubleText(richTextBoxA);
            double unit = Convert.ToDouble(comboBox_unit.Text);
            int n = Convert.ToInt32(comboBox_rangeNumber.Text);
            valueNum[] valueNumArray = valueNum.getValueNum(data1);
            valueNum[] valueNumRange = valueNum.getRangeNum(valueNumArray, unit);
            Stack<valueNum> sValueNum = new Stack<valueNum>();
            for (int i = 1; (i < valueNumRange.Length) && (i <= n); i++)
            {
                sValueNum.Push(valueNumRange[i]);
            }
            valueNum[] result = sValueNum.ToArray();

            result = cleanLessItemVN(result);
            double sum = 0;
            double sumN = 0;
            for (int i = 0; i < result.Length; i++)
            {
                sum += result[i].num;
                // sumN collects every value in the kept bins (getRangeNum pushes each value num
                // times), so sumN / sum is their plain mean.
                Stack<double> s1 = new Stack<double>(result[i].items);
                while (s1.Count > 0)
                {
                    double d1 = s1.Pop();
                    sumN += d1;
                }
            }
            for (int i = 0; i < result.Length; i++)
            {
                result[i].Y = (result[i].num / sum) / (result[i].max - result[i].min);
            }
            double[] pdfValue = getPowerIndex(result);
            double PDF = pdfValue[0];
            double PDF2 = -PDF;
            textBox_PDF.Text = Math.Round(-PDF, 4).ToString();
            // PDF2 is the exponent b as shown, the negated slope. getPower_a then returns the
            // coefficient that makes a·x^-b integrate to 1 over [unit, unit·2^n].
            double a = getPower_a(PDF2, n, unit);
            textBox_a.Text = Math.Round(a, 4).ToString();
            textBox_r.Text = Math.Round(pdfValue[2], 4).ToString();
            double aOri = pdfValue[1];
            // k = (fitted coefficient / normalized coefficient)^(1/slope). The fitted coefficient
            // is 10^intercept from getPowerIndex.
            double k = Math.Pow(aOri / a, 1 / pdfValue[0]);
            textBox_k.Text = k.ToString();


            // The mean of the density a·x^-b on [S0, S0·2^n] with S0 = unit:
            // ((1-b)/(2-b))·(2^(n(2-b))-1)/(2^(n(1-b))-1)·S0. When b is exactly 1 or 2 this
            // evaluates to NaN.
            double fareaAver = ((1 - PDF2) / (2 - PDF2)) * (Math.Pow(2, n * (2 - PDF2)) - 1) / (Math.Pow(2, n * (1 - PDF2)) - 1) * unit;


            // The measured mean of the kept values, shown next to the theoretical mean above.
            textBox_areaAver.Text = (sumN / sum).ToString();
            textBox_fareaAver.Text = fareaAver.ToString();

            // The row count covers the longer of the two lists. The two extra rows leave room for
            // the Total row at index valueNumRange.Length.
            int Y = Math.Max(valueNumArray.Length, valueNumRange.Length);
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add(Y + 2);
            dataGridView1.Columns[0].HeaderText = "A Value";
            dataGridView1.Columns[1].HeaderText = "Number";
            dataGridView1.Columns[2].HeaderText = "Range";
            dataGridView1.Columns[3].HeaderText = "Number";
            dataGridView1.Columns[4].HeaderText = "Probability";
            for (int i = 0; i < valueNumArray.Length; i++)
            {
                dataGridView1.Rows[i].Cells[0].Value = valueNumArray[i].min;
                dataGridView1.Rows[i].Cells[1].Value = valueNumArray[i].num;
            }
            for (int i = 0; i < valueNumRange.Length; i++)
            {
                dataGridView1.Rows[i].Cells[2].Value = valueNumRange[i].min + "-" + valueNumRange[i].max;
                dataGridView1.Rows[i].Cells[3].Value = valueNumRange[i].num;
                dataGridView1.Rows[i].Cells[4].Value = valueNumRange[i].Y;
            }
            // result holds the same objects as valueNumRange, so id points to the row each kept
            // bin was written to. Bins that were not kept still show Y = 0.
            for (int i = 0; i < result.Length; i++)
            {
                dataGridView1.Rows[result[i].id].Cells[3].Style.BackColor = Color.LightBlue;
                dataGridView1.Rows[result[i].id].Cells[4].Style.BackColor = Color.LightBlue;
            }
            // Total shows every parsed value, including those in bin 0 and those outside the first
            // n bins.
            dataGridView1.Rows[valueNumRange.Length].Cells[2].Value = "Total";
            dataGridView1.Rows[valueNumRange.Length].Cells[3].Value = data1.Length.ToString();

        }

        /// <summary>
        /// Returns {slope, 10^intercept, r} from a least-squares fit in log10 space, using
        /// mathFuns.linear's return value and two out values as the callers display them.
        /// </summary>
        public static double[] getPowerIndex(valueNum[] VNarray)
        {
            Stack<double> sx1 = new Stack<double>();
            Stack<double> sy1 = new Stack<double>();
            for (int i = 0; i < VNarray.Length; i++)
            {
                // Only points with Y above zero are used, because Log10(0) is negative infinity.
                // Empty bins and zero densities therefore drop out.
                if (VNarray[i].Y > 0)
                {
                    sx1.Push(Math.Log10(VNarray[i].X));
                    sy1.Push(Math.Log10(VNarray[i].Y));
                }
            }
            double[] f1 = sx1.ToArray();
            double[] f2 = sy1.ToArray();
            double b1, b2;
            double PDF = mathFuns.linear(f1, f2, out b1, out b2);
            double[] result = new double[3] { PDF, Math.Pow(10, b2), b1 };
            return result;
        }
        /// <summary>
        /// n the range number, S0 the expected minimum area.
        /// </summary>
        /// <param name="PDF"></param>
        /// <param name="S0"></param>
        /// <returns></returns>
        public static double getPower_a(double PDF, int n, double S0)
        {
            // Sn is the top of the n-th doubling range. For example, S0 = 50 and n = 7 give 6400.
            double Sn = S0 * Math.Pow(2, n);
            // Solves ∫ a·x^-PDF dx from S0 to Sn = 1 for a: (1-PDF)/(Sn^(1-PDF) − S0^(1-PDF)). The
            // caller passes the exponent already negated into b.
            double a = (1 - PDF) / (Math.Pow(Sn, (1 - PDF)) - Math.Pow(S0, 1 - PDF));
            return a;
        }

        /// <summary>
        /// 已知孔隙数据，进行孔隙度维数的分析
        /// </summary>
        /// <param name="data"></param>
        /// <param name="S0"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] getPoreDistribution(double[] data, double S0, int n)
        {
            // Groups the data and returns getDistributionFD's exponent, coefficient, r and kept
            // count for the distinct values. getDistributionFD changes each group's num into a
            // running total.
            valueNum[] valueNumArray = valueNum.getValueNum(data);
            valueNum[] valueNumRange = valueNum.getRangeNum(valueNumArray, S0);
            Stack<valueNum> sValueNum = new Stack<valueNum>();
            for (int i = 1; (i < valueNumRange.Length) && (i <= n); i++)
            {
                sValueNum.Push(valueNumRange[i]);
            }
            valueNum[] result = sValueNum.ToArray();

            result = cleanLessItemVN(result);
            double[] rtValues = getDistributionFD(valueNumArray);

            return rtValues;//the PDF,a,r值
        }
        /// <summary>
        /// Its body is identical to btn_poreDistribution_Click: a cumulative-count power-law fit
        /// over the distinct A values, with the rows used by the fit highlighted.
        /// </summary>
        private void btn_newPoreDistribution_Click(object sender, EventArgs e)
        {
            double[] d1 = readDoubleText(richTextBoxA);
            // With the box checked, which is the default, each value is replaced by its square
            // root before grouping. Negative inputs become NaN.
            if (checkBox_root.Checked == true)
            {
                for (int i = 0; i < d1.Length ; i++)
                {
                    d1[i] = Math.Sqrt(d1[i]);
                }
            }
            double unit = Convert.ToDouble(comboBox_unit.Text);
            int n = Convert.ToInt32(comboBox_rangeNumber.Text);
            // The per-value counts must be written to column 1 before getDistributionFD runs,
            // because it overwrites num with running totals.
            valueNum[] valueNumArray = valueNum.getValueNum(d1);
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add(valueNumArray.Length + 2);
            for (int i = 0; i < valueNumArray.Length; i++)
            {
                dataGridView1.Rows[i].Cells[0].Value = valueNumArray[i].min;
                dataGridView1.Rows[i].Cells[1].Value = valueNumArray[i].num;
            }

            valueNum[] valueNumRange = valueNum.getRangeNum(valueNumArray, unit);
            Stack<valueNum> sValueNum = new Stack<valueNum>();
            for (int i = 1; (i < valueNumRange.Length) && (i <= n); i++)
            {
                sValueNum.Push(valueNumRange[i]);
            }
            valueNum[] result = sValueNum.ToArray();

            result = cleanLessItemVN(result);
            // After this call num holds running totals, so column 2 below shows them, not the
            // per-value counts in column 1.
            double[] rtValues = getDistributionFD(valueNumArray);
            double PDF = rtValues[0];

            textBox_PDF.Text = Math.Round(-PDF, 4).ToString();
            textBox_a.Text = Math.Round(rtValues[1], 4).ToString();
            textBox_r.Text = Math.Round(rtValues[2], 4).ToString();
            //为增加的界面显示值
            dataGridView1.Columns[0].HeaderText = "A Value";
            dataGridView1.Columns[1].HeaderText = "Number";
            dataGridView1.Columns[2].HeaderText = "Number(>=)";
            for (int i = 0; i < valueNumArray.Length; i++)
            {
                dataGridView1.Rows[i].Cells[2].Value = valueNumArray[i].num;
            }
            // getDistributionFD keeps the last n2 entries. Those are the last n2 grid rows,
            // starting at row Length − n2.
            int n2 = (int)rtValues[3];
            int n21 = valueNumArray.Length - n2;
            for (int i = 0; i < n2; i++)
            {
                dataGridView1.Rows[n21 + i].Cells[2].Style.BackColor = Color.LightBlue;
            }
        }
        /// <summary>
        /// Square-roots the values if asked, groups them, and fits cumulative count against value.
        /// The table shows each value's count, its running total, and the rows the best fit kept.
        /// </summary>
        private void btn_poreDistribution_Click(object sender, EventArgs e)
        {
            double[] d1 = readDoubleText(richTextBoxA);
            if (checkBox_root.Checked == true)
            {
                for (int i = 0; i < d1.Length; i++)
                {
                    d1[i] = Math.Sqrt(d1[i]);
                }
            }
            // Parsed with the current culture. Text that is not a number throws here.
            double unit = Convert.ToDouble(comboBox_unit.Text);
            int n = Convert.ToInt32(comboBox_rangeNumber.Text);
            valueNum[] valueNumArray = valueNum.getValueNum(d1);
            //为增加的界面显示值
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add(valueNumArray.Length + 2);
            for (int i = 0; i < valueNumArray.Length; i++)
            {
                dataGridView1.Rows[i].Cells[0].Value = valueNumArray[i].min;
                dataGridView1.Rows[i].Cells[1].Value = valueNumArray[i].num;
            }

            valueNum[] valueNumRange = valueNum.getRangeNum(valueNumArray, unit);
            Stack<valueNum> sValueNum = new Stack<valueNum>();
            for (int i = 1; (i < valueNumRange.Length) && (i <= n); i++)
            {
                sValueNum.Push(valueNumRange[i]);
            }
            valueNum[] result = sValueNum.ToArray();

            result = cleanLessItemVN(result);
            double[] rtValues = getDistributionFD(valueNumArray);
            double PDF = rtValues[0];

            textBox_PDF.Text = Math.Round(-PDF, 4).ToString();
            textBox_a.Text = Math.Round(rtValues[1], 4).ToString();
            textBox_r.Text = Math.Round(rtValues[2], 4).ToString();
            //为增加的界面显示值

            dataGridView1.Columns[0].HeaderText = "A Value";
            dataGridView1.Columns[1].HeaderText = "Number";
            dataGridView1.Columns[2].HeaderText = "Number(>=)";
            for (int i = 0; i < valueNumArray.Length; i++)
            {
                dataGridView1.Rows[i].Cells[2].Value = valueNumArray[i].num;
            }
            int n2 = (int)rtValues[3];
            int n21 = valueNumArray.Length - n2;
            for (int i = 0; i < n2; i++)
            {
                dataGridView1.Rows[n21 + i].Cells[2].Style.BackColor = Color.LightBlue;
            }
        }
        /// <summary>
        /// 得到合适的取舍数据大小，返回
        /// 幂律指数、幂律系数、相关系数及保留的数据个数
        /// </summary>
        /// <param name="VNArray"></param>
        /// <returns></returns>
        public static double[] getDistributionFD(valueNum[] VNArray)
        {
            // Turns num into a running total from index 0. With getValueNum's reversed order
            // (largest value first after an ascending sort), each entry becomes the count of
            // values at or above it, which matches the Number(>=) header.
            for (int i = 1; i < VNArray.Length; i++)
            {
                VNArray[i].num += VNArray[i - 1].num;
            }
            // Each fit point is (value, running count), and that fit over all entries is the
            // baseline.
            for (int i = 0; i < VNArray.Length; i++)
            {
                VNArray[i].X = VNArray[i].min;
                VNArray[i].Y = VNArray[i].num;
            }
            double[] rtValues = getPowerIndex(VNArray);
            int n = VNArray.Length;
            // Tries keeping 80%…99% of the entries, truncated. For example, 50 entries give N from
            // 40 to 49. It keeps whichever fit has the highest r, and a tie keeps the earlier one.
            for (int i = 0; i < 20; i++)
            {
                double p = 0.8 + 0.01 * i;
                int N = (int)(VNArray.Length * p);
                valueNum[] vNCut = cutArray(VNArray, N);

                double[] rtValues1 = getPowerIndex(vNCut);
                if (rtValues1[2] > rtValues[2])
                {
                    rtValues = rtValues1;
                    n = N;
                }
            }
            double[] result = new double[4];
            result[0] = rtValues[0];
            result[1] = rtValues[1];
            result[2] = rtValues[2];
            // n stays at the full length when no cut improves r.
            result[3] = n;
            return result;
        }

        /// <summary>
        /// A direct linear fit of B against A on the raw values, with no grouping or logs. It shows
        /// the negated slope and the two out values.
        /// </summary>
        private void btn_testAB_Click(object sender, EventArgs e)
        {
            double[] d1 = readDoubleText(richTextBoxA);
            double[] d2 = readDoubleText(richTextBoxB);
            double b1, b2;
            // readDoubleText reverses both lists the same way, so the pairs still line up.
            double a = mathFuns.linear(d1, d2, out b1, out b2);
            textBox_PDF.Text = (-a).ToString();
            textBox_a.Text = b2.ToString();
            textBox_r.Text = b1.ToString();
        }
        /// <summary>
        /// Returns the last remainedNum entries in reverse order. remainedNum must not exceed the
        /// array length.
        /// </summary>
        public static valueNum[] cutArray(valueNum[] VNArray, int remainedNum)
        {
            valueNum[] vNarray = new valueNum[remainedNum];
            for (int i = 0; i < remainedNum; i++)
            {
                vNarray[i] = VNArray[VNArray.Length - 1 - i];
            }
            return vNarray;
        }
        /// <summary>
        /// Keeps entries with more than one collected item or a count above 1, which drops empty
        /// and single-member bins. The stack reverses their order, but each entry keeps its id.
        /// </summary>
        public static valueNum[] cleanLessItemVN(valueNum[] VNArray)
        {
            Stack<valueNum> s1 = new Stack<valueNum>();
            for (int i = 0; i < VNArray.Length; i++)
            {
                if ((VNArray[i].items.Count > 1) || (VNArray[i].num > 1))
                {
                    s1.Push(VNArray[i]);
                }
            }
            return s1.ToArray();
        }
        /// <summary>
        /// Fits the mean B of each A bin against the bin's √2-scaled lower bound, then shows the
        /// groups, the bins and the kept bins in the grid.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)//click to get the probability distribution factor for B (average B value)
        {
            double[] data1 = readDoubleText(richTextBoxA);
            double[] data2 = readDoubleText(richTextBoxB);
            double unit = Convert.ToDouble(comboBox_unit.Text);
            int n = Convert.ToInt32(comboBox_rangeNumber.Text);
            // Pairs line i of A with line i of B. Only as many pairs as the shorter list are used.
            valueNum[] valueNumArray = valueNum.getValueNum2(data1, data2);
            for (int i = 0; i < valueNumArray.Length; i++)
            {
                valueNumArray[i].setAverToY();
            }
            // Each bin's items now hold the raw B values of its groups, so the bin mean is
            // weighted by the number of pairs and not by the number of distinct A values.
            valueNum[] valueNumRange = valueNum.getRangeNum2(valueNumArray, unit);
            for (int i = 0; i < valueNumRange.Length; i++)
            {
                valueNumRange[i].setAverToY();
            }
            Stack<valueNum> sValueNum = new Stack<valueNum>();
            for (int i = 1; (i < valueNumRange.Length) && (i <= n); i++)
            {
                sValueNum.Push(valueNumRange[i]);
            }
            valueNum[] result = sValueNum.ToArray();
            result = cleanLessItemVN(result);
            // X is scaled to each bin's geometric midpoint. Y was already set from items, which
            // this loop does not change.
            for (int i = 0; i < result.Length; i++)
            {
                result[i].X *= Math.Sqrt(2);
                result[i].setAverToY();
            }
            double[] pdfValue = getPowerIndex(result);
            double PDF = pdfValue[0];
            textBox_PDF.Text = Math.Round(-PDF, 4).ToString();
            textBox_a.Text = Math.Round(pdfValue[1], 4).ToString();
            textBox_r.Text = Math.Round(pdfValue[2], 4).ToString();

            //to show
            int Y = Math.Max(valueNumArray.Length, valueNumRange.Length);
            // Columns 0–2 list each distinct A value, its count and its mean B. Columns 3–5 list
            // each bin, its pair count and its mean B.
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add(Y + 2);
            dataGridView1.Columns[0].HeaderText = "A Value";
            dataGridView1.Columns[1].HeaderText = "Number";
            dataGridView1.Columns[2].HeaderText = "B Value";
            dataGridView1.Columns[3].HeaderText = "Range";
            dataGridView1.Columns[4].HeaderText = "Number";
            dataGridView1.Columns[5].HeaderText = "Average B value";
            for (int i = 0; i < valueNumArray.Length; i++)
            {
                dataGridView1.Rows[i].Cells[0].Value = valueNumArray[i].min;
                dataGridView1.Rows[i].Cells[1].Value = valueNumArray[i].num;
                dataGridView1.Rows[i].Cells[2].Value = valueNumArray[i].Y;
            }
            for (int i = 0; i < valueNumRange.Length; i++)
            {
                dataGridView1.Rows[i].Cells[3].Value = valueNumRange[i].min + "-" + valueNumRange[i].max;
                dataGridView1.Rows[i].Cells[4].Value = valueNumRange[i].items.Count.ToString();
                dataGridView1.Rows[i].Cells[5].Value = valueNumRange[i].Y;
            }
            // As in button1_Click, id is the row each kept bin was written to.
            for (int i = 0; i < result.Length; i++)
            {
                dataGridView1.Rows[result[i].id].Cells[3].Style.BackColor = Color.LightBlue;
                dataGridView1.Rows[result[i].id].Cells[4].Style.BackColor = Color.LightBlue;
                dataGridView1.Rows[result[i].id].Cells[5].Style.BackColor = Color.LightBlue;
            }
        }
        #region "tools"
        /// <summary>
        /// Parses each line as a double. Lines that throw, such as blank lines, are skipped.
        /// </summary>
        public double[] readDoubleText(RichTextBox r1)
        {
            Stack<double> s1 = new Stack<double>();
            for (int i = 0; i < r1.Lines.Length; i++)
            {
                try
                {
                    s1.Push(Convert.ToDouble(r1.Lines[i]));
                }
                catch
                {
                    continue;
                }
            }

            // The stack returns the numbers in reverse line order. Callers that pair A with B read
            // both boxes this way, so their order still matches.
            return s1.ToArray();
        }
        //set values
        public void setABLabel(string Astr, string Bstr)
        {
            label_A.Text = "A: " + Astr;
            label_B.Text = "B: " + Bstr;
        }
        /// <summary>
        /// Writes one value per line into each box. B must have at least as many entries as A,
        /// because B is indexed by A's length.
        /// </summary>
        public void setAB(double[] A, double[] B)
        {
            string A1 = "";
            string B1 = "";
            for (int i = 0; i < A.Length; i++)
            {
                A1 += A[i].ToString() + "\n";
                B1 += B[i].ToString() + "\n";
            }
            this.richTextBoxA.Text = A1;
            this.richTextBoxB.Text = B1;
        }
        /// <summary>
        /// Sets the text directly, so values outside the drop-down lists are accepted and parsed
        /// later by the handlers.
        /// </summary>
        public void setParameters(string unit, string rangeNumber)
        {
            this.comboBox_unit.Text = unit;
            this.comboBox_rangeNumber.Text = rangeNumber;
        }

        #endregion
        private void probabilityForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the B box with column 0 of mathFuns.get3DDistribution applied to the A values.
        /// Of the values it computes, it shows only the getSortingC result, in a message box.
        /// </summary>
        private void button_sorting_Click(object sender, EventArgs e)
        {
            double[] data = readDoubleText(this.richTextBoxA);
            double[,] data1 = mathFuns.get3DDistribution(data);
            double[] data2 = matrixFuns.column(data1, 0);
            this.richTextBoxB.Text = matrixFuns.array2Str(data2);
            double[] data3 = matrixFuns.column(data1, 1);
            // Computed from the parsed A values, which readDoubleText returns in reverse line
            // order.
            double SC = mathFuns.getSortingC(data);
           double SCW= mathFuns.getSortingC2(data);
           MessageBox.Show("Sorting C:" + SC.ToString());
        }
    }
}
