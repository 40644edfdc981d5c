/*
 * Extracts a short run of values around the highest point within a 1-based search range of a data
 * list. The data constructors and UpdateLstData store the list and call GetTJOrgData. That call
 * records the peak position in PeakXIndex and caches the run in LstTJData. Instances that hold
 * only settings, including those from CopyListPeakDataInfos, have no data until
 * UpdateLstData(list) is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.BatchData
{
    public class PeakDataInfo
    {
        public string IndexStr;
        public List<double> LstOrgData = null;
        public List<double> LstTJData = null;
        public int Index = 1;

        public int StartIndex = 50;       //寻峰的起始点
        public int EndIndex = 60;          //寻找峰的结束点
        public int Count = 5;         //取峰的总的点个数

        public int PeakXIndex = -1;     //峰的位置


        /// <summary>
        /// Sets only the search settings and leaves LstOrgData null, so the list overload of
        /// UpdateLstData must run before any extraction.
        /// </summary>
        public PeakDataInfo(string indexStr, int startIndex, int endIndex, int count)
        {

            IndexStr = indexStr;
            StartIndex = startIndex;
            EndIndex = endIndex;
            Count = count;
        }

        public PeakDataInfo(List<double> lstData, int index)
        {
            LstOrgData = lstData;
            Index = index;
            UpdateLstData(); //更新数据
        }


        public PeakDataInfo(List<double> lstData, int index, int startIndex, int endIndex, int count)
        {
            LstOrgData = lstData;
            Index = index;

            StartIndex = startIndex;
            EndIndex = endIndex;
            Count = count;
            UpdateLstData(); //更新数据
        }

        public void UpdateLstData(List<double> lstData)
        {
            LstOrgData = lstData;
            LstTJData = GetTJOrgData();
        }

        public void UpdateLstData()
        {
            LstTJData = GetTJOrgData();
        }
        public List<double> GetTJOrgData()
        {
            List<double> newTjData = new List<double>();
            // StartIndex is 1-based and must be at least 1. A start past the data yields an empty
            // list.
            if (StartIndex>LstOrgData.Count)
            {
                return newTjData;
            }
            // EndIndex is clamped so the search and the window never pass the last element.
            int lastIndex = Math.Min(EndIndex, LstOrgData.Count);
            double maxData = LstOrgData[StartIndex - 1];
            int peakXIndex = StartIndex-1;      //最大位置

            for (int i = StartIndex -1; i < lastIndex; i++)
            {
                // The strict comparison keeps the first of several equal maxima.
                if (LstOrgData[i]>maxData)
                {
                    maxData = LstOrgData[i];
                    peakXIndex = i;

                }
            }
            PeakXIndex = peakXIndex + 1;       //索引加1

            int startIndex=peakXIndex;
            int endIndex =  peakXIndex;
            // Grows the window one step left, then one step right, moving only inside the search
            // range, and stops once it spans Count values. Example: range 50–60, Count 5, peak at
            // zero-based 54 extends to 53, 55, 52, 56, giving 52–56. A range narrower than Count
            // yields the whole range.
            for (int i = 0; i < Count ; i++)
            {
                
                int tempStart = peakXIndex - i-1;
                int tempEnd = peakXIndex + i+1;

                if (tempStart>=StartIndex-1)
                {
                    startIndex = tempStart;
                }
                if (endIndex - startIndex+1 >= Count )
                {
                    break;
                }

                if (tempEnd<=lastIndex-1)
                {
                    endIndex = tempEnd;
                }
                if (endIndex-startIndex+1>=Count )
                {
                    break;
                }
            }

            for (int i = startIndex; i <= endIndex; i++)
            {
                newTjData.Add(LstOrgData[i]);
            }
            return newTjData;
        }

        /// <summary>
        /// Copies only the name and search settings; data, Index and PeakXIndex keep their
        /// defaults.
        /// </summary>
        public static List<PeakDataInfo> CopyListPeakDataInfos(List<PeakDataInfo> lstPeakDataInfos)
        {
            List<PeakDataInfo> newPeakDataInfos = new List<PeakDataInfo>();

            foreach (PeakDataInfo source in lstPeakDataInfos)
            {
                PeakDataInfo peakDataInfo = new PeakDataInfo(source.IndexStr, source.StartIndex, source.EndIndex, source.Count);
                newPeakDataInfos.Add(peakDataInfo);
            }

            return newPeakDataInfos;
        }

    }
}
