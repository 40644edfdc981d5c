/*
 * Holds one measured curve with its peak definitions and derives a P value for each peak and a
 * formula value for each TCPostion. The constructor copies the peak definitions, binds each copy
 * to the curve's Y values, and calls Init. Init runs the YG algorithm per peak into LstPData and
 * then PAlgorithm over those values into LstTCCalcValue. Reflesh repeats the same steps with new
 * definitions on the same curve. The static helpers line up several samples side by side, either
 * as a DataTable for a grid or as one BatchTestStatistics per row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OxyPlot;
using BELTEDEX.Algorithm;
using System.Data;
using System.Windows.Forms;
using BELTEDEX.BatchData;
namespace BELTEDEX.BatchData
{
    public class BatchTestData
    {

        /// <summary>
        /// 待测数据的折线上点
        /// </summary>
        public List<DataPoint> LstDataPoint = new List<DataPoint>();
        /// <summary>
        /// The Y values of LstDataPoint in the same order; peak definitions read their data from
        /// this list through UpdateLstData.
        /// </summary>
        public List<double> LstData=new List<double>();
       
        /// <summary>
        /// 所有的峰数据
        /// </summary>
        public List<PeakDataInfo> LstPeakDataInfo = new List<PeakDataInfo>();

        /// <summary>
        /// Held by reference from the caller; its order fixes the order of LstTCCalcValue and of
        /// the formula rows in the static helpers.
        /// </summary>
        public List<TCPostion> LstTCPostion;

        /// <summary>
        /// Filled by Init from PAlgorithm; it stays null when no YG algorithm was given.
        /// </summary>
        public List<double> LstTCCalcValue;

        /// <summary>
        /// 通过P1,P2,P3的位置分别求出P1,P2,P3的峰值数据
        /// </summary>
        public BELTEDEX.BatchData.YGAlgorithm.YGAlgorithmInterface YGAlgorithm = null;

   
        /// <summary>
        /// 计算出的P值定义
        /// </summary>
        public double[] LstPData = new double[6];

        

        /// <summary>
        /// Row labels for formula values, chosen by TCPostion.FormulaIndex; valid indexes are 0 to
        /// 11.
        /// </summary>
        public static string[] FormateStr = new string[] { "P1/P2", "P1","P1+P2", "P1+P2+P3", "(P1+P2)/P3", "P1/(P1+P2+P3)", "P1/(P1+P2)", "P1/(P2+P3)", "(P1-B)/(P2-B)", "P2/(P1-B)", "(P2-B)/P1","P1/P2/P3" };
      
        public string[] LstPStr = new string[] { "X1", "X2", "", "" };

        public List<double> lstPeak = null;
        /// <summary>
        /// The YG algorithm may be null; in that case the P slots stay zero and no formula values
        /// are computed.
        /// </summary>
        public BatchTestData(List<DataPoint> lstDataPoint, BELTEDEX.BatchData.YGAlgorithm.YGAlgorithmInterface ygAlgorithm, List<PeakDataInfo> lstPeakDataInfo,List<TCPostion> lstTCPostion)
        {
            YGAlgorithm = ygAlgorithm;
            LstDataPoint = lstDataPoint;
            LstData = new List<double>();
            foreach (DataPoint dataPoint in lstDataPoint)
            {
                LstData.Add(dataPoint.Y);
            }
            LstPeakDataInfo = PeakDataInfo.CopyListPeakDataInfos(lstPeakDataInfo);
            foreach (PeakDataInfo peakDataInfo in LstPeakDataInfo)
            {
                // Each copied peak is bound to this curve's values before Init reads its LstTJData
                // and Count.
                peakDataInfo.UpdateLstData(LstData);
            }

            LstTCPostion = lstTCPostion;

            Init();          
            
        }

        private void Init()
        {
            if (this.YGAlgorithm != null)
            {
                int count = LstPeakDataInfo.Count;

                for (int i = 0; i < count; i++)
                {
                    // For example, with three peaks, slots 0 to 2 receive the algorithm results
                    // and slots 3 to 5 stay 0.
                    LstPData[i] = this.YGAlgorithm.GetAlgorithmData(LstPeakDataInfo[i].LstTJData, LstPeakDataInfo[i].Count);
                }
                // All six slots are passed, including the zeros of peaks that are not defined.
                LstTCCalcValue = PAlgorithm.GetAlgorithmData(LstPData,LstTCPostion);
            }
        }

      

        /// <summary>
        /// Recomputes P and formula values for new peak and formula definitions on the same curve
        /// data, without rebuilding LstData.
        /// </summary>
        public void Reflesh(List<PeakDataInfo> lstPeakDataInfo, List<TCPostion> lstTCPostion)
        {
            LstPeakDataInfo = BELTEDEX.BatchData.PeakDataInfo.CopyListPeakDataInfos(lstPeakDataInfo);
            // P slots of peaks no longer defined read 0, as after the constructor.
            Array.Clear(LstPData, 0, LstPData.Length);
            foreach (PeakDataInfo peakDataInfo in LstPeakDataInfo)
            {
                peakDataInfo.UpdateLstData(LstData);
            }

                LstTCPostion = lstTCPostion;
            Init();

        }

       /// <summary>
       /// 查找峰值，规律是该位置数据大于它两边的位置,暂时废弃没用
       /// </summary>
       /// <param name="lstData"></param>
       /// <returns></returns>
        private List<double> GetPeakValue(List<double> lstData)
        {
            // Index i is kept when the values rise strictly over the sideCount+1 steps before it
            // and fall strictly over the sideCount+1 steps after it. The loop bounds keep i-6 and
            // i+6 inside the list, so fewer than 13 points yield an empty result.
            int sideCount = 5;//一侧的包含的点数
            List<double> ret = new List<double>();
           
            for (int i = sideCount + 1; i < lstData.Count - sideCount - 1; i++)
            {
                bool isPeak = true;
                for (int j = 0; j <= sideCount; j++)
                {
                    if ((lstData[i - j] <= lstData[i - j - 1]))
                    {
                        isPeak = false;
                        break;
                    }
                    if ((lstData[i + j] <= lstData[i + j + 1]))
                    {
                        isPeak = false;
                        break;
                    }
                }

                if (isPeak)
                {
                    // The index plus one is stored, not the data value at that index.
                    ret.Add(i + 1);
                }
            }
            return ret;
        }



       /// <summary>
       /// 计算以后值显示到grilView上datetable的数据源
       /// </summary>
       /// <param name="lstBatchTestData"></param>
        /// <returns></returns>
        public static DataTable GetCalcDataTable(List<BatchTestData> lstBatchTestData)
        {

            // Column 0 holds row labels and columns 1 to count hold one sample each. The first
            // sample's peak and formula counts are used for every sample, and an empty list throws
            // at the next line.
            DataTable dt = new DataTable();
            BatchTestData bt = lstBatchTestData[0];
            int count = lstBatchTestData.Count;
            int iPeakCount = bt.LstPeakDataInfo.Count;
            int tcCount=bt.LstTCPostion.Count;
            InitCalcgvdataColums(dt, count);
            //添加P的数值行
            for (int i = 0; i < iPeakCount; i++)
            {
                DataRow dr = dt.NewRow();

                dr[0] = "X" + (i + 1).ToString();
                for (int j = 0; j < count; j++)
                {
                    // P values go in as raw doubles, while formula values below are stored as
                    // strings with five decimals.
                    dr[j + 1] = lstBatchTestData[j].LstPData[i];
                }
                dt.Rows.Add(dr);
            }
            //添加TC的数值
            for (int i = 0; i < tcCount; i++)
            {
                DataRow dr = dt.NewRow();
                // The label comes from the first sample's formula definitions and is used for
                // every sample in the row.
                dr[0] = FormateStr[bt.LstTCPostion[i].FormulaIndex];
                for (int j = 0; j < count; j++)
                {
                    dr[j + 1] = lstBatchTestData[j].LstTCCalcValue[i].ToString("F5");
                }
                dt.Rows.Add(dr);
            }
            //添加位置数据
            for (int i = 0; i < iPeakCount; i++)
            {
                DataRow dr = dt.NewRow();

                dr[0] = "X" + (i + 1).ToString()+"位置";
                for (int j = 0; j < count; j++)
                {
                    // Rows three and onward after the formula rows hold each sample's peak index;
                    // for example, 2 peaks and 1 formula give rows X1, X2, formula, X1位置, X2位置.
                    dr[j + 1] = lstBatchTestData[j].LstPeakDataInfo[i].PeakXIndex;
                }
                dt.Rows.Add(dr);
            }

            return dt;
        }


        /// <summary>
        /// 列初始化设置
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="count"></param>
        private static void InitCalcgvdataColums(DataTable dt, int count)
        {
            // Clearing rows and columns first lets the same table be rebuilt for a different
            // sample count.
            dt.Rows.Clear();
            dt.Columns.Clear();
            dt.Columns.Clear();
            dt.Columns.Add("浓度");
            //Value数据
            for (int i = 0; i < count; i++)
            {
                // Sample columns are named 1 to count, so with three samples the headers are 浓度,
                // 1, 2, 3.
                dt.Columns.Add((i + 1).ToString());
            }
        }

        /// <summary>
        /// 对BatchTestData进行传入。计算得到每行数据的统计结果
        /// </summary>
        /// <param name="lstBatchTestData">
        /// 传入需要统计的batchtestdata组
        /// </param>
        /// <returns>返回的统计结果的List<>结构数据</returns>
        public static List<BatchTestStatistics> GetAvageBatchTestStatistics(List<BatchTestData> lstBatchTestData)
        {
            // Yields one statistics entry per row of GetCalcDataTable, in the same order: P rows,
            // formula rows, then position rows. For example, 2 peaks, 1 formula and 3 samples give
            // 5 entries of 3 values each.
            List<BatchTestStatistics> ret = new List<BatchTestStatistics>();
            BatchTestData bt = lstBatchTestData[0];
            int count = lstBatchTestData.Count;
            int iPeakCount = bt.LstPeakDataInfo.Count;
            int tcCount = bt.LstTCPostion.Count;
            //添加P的数路
            for (int i = 0; i < iPeakCount; i++)
            {
                List<double> lst = new List<double>();
                for (int j = 0; j < count; j++)
                {
                    lst.Add(lstBatchTestData[j].LstPData[i]);
                }
                BatchTestStatistics batchTestStatistics = new BatchTestStatistics(lst);
                ret.Add(batchTestStatistics);
            }
            //添加TC的数值
            for (int i = 0; i < tcCount; i++)
            {
                List<double> lst = new List<double>();
                for (int j = 0; j < count; j++)
                {
                    lst.Add(lstBatchTestData[j].LstTCCalcValue[i]);
                }
                BatchTestStatistics batchTestStatistics = new BatchTestStatistics(lst);
                ret.Add(batchTestStatistics);
            }
            //添加位置数据
            for (int i = 0; i < iPeakCount; i++)
            {
                List<double> lst1 = new List<double>();
                for (int j = 0; j < count; j++)
                {
                    // Peak indexes are widened to double so that position rows share the
                    // statistics type used for P and formula values.
                    lst1.Add(lstBatchTestData[j].LstPeakDataInfo[i].PeakXIndex);
                }
                BatchTestStatistics batchTestStatistics = new BatchTestStatistics(lst1);
                ret.Add(batchTestStatistics);
            }
            return ret;
        }
    }
}
