/*
 * Holds one result sub-item's name, its reference and detection ranges, its description and its
 * diagnostic opinion. It also turns each range string into numeric bounds when asked. A range is
 * stored as text in the form "lower@upper" and split on SplitString. The four limit properties
 * re-parse that text on every read and keep no cached value. An empty range, a range with no
 * second part, or a part that fails to parse yields double.NaN rather than an exception, so
 * callers must check results with double.IsNaN.
 */
using System;
using System.Linq;

namespace BELTEDEX.DAL
{
    public class ResultDescription
    {
        /// <summary>
        /// Separator between the lower and upper bound in range strings; every limit property
        /// splits on this constant, so changing it changes how all stored ranges are read.
        /// </summary>
        public const char SplitString = '@';
        public const char SplitString1 = '@';
        
        #region 属性

        // 子项名称
        protected string subItemName = string.Empty;
        public string SubItemName
        {
            get { return subItemName; }
            set { subItemName = value; }
        }
        
        // 参考范围
        protected string referenceRange=string.Empty;
        /// <summary>
        /// Raw "lower@upper" text; nothing is parsed on assignment, so a new value changes both
        /// reference limit properties the next time they are read.
        /// </summary>
        public string ReferenceRange
        {
            get { return referenceRange; }
            set { referenceRange = value; }
        }

        // 参考范围上限
        public double ReferenceRangeUpperLimit
        {
            get
            {
                try
                {
                    if (!string.IsNullOrEmpty(referenceRange))
                    {
                        string[] strs = referenceRange.Split(SplitString);
                        if (strs.Count() > 0)
                            return double.Parse(strs[1]);
                    }
                }
                catch
                {
                    // double.Parse uses the current culture, so a part such as "x", or a decimal
                    // separator the culture does not expect, ends here as NaN.
                    return double.NaN;
                }
                return double.NaN;
            }
        }

        // 参考范围下限
        public double ReferenceRangeLowerLimit
        {
            get
            {
                try
                {
                    if (!string.IsNullOrEmpty(referenceRange))
                    {
                        string[] strs = referenceRange.Split(SplitString);
                        if (strs.Count() > 1)
                            return double.Parse(strs[0]);
                    }
                }
                catch
                {
                    return double.NaN;
                }
                return double.NaN;
            }
        }

        // 数值监测范围
        protected string detectionRange=string.Empty;
        public string DetectionRange
        {
            get { return detectionRange; }
            set { detectionRange = value; }
        }

        // 数值监测范围上限
        public double DetectionRangeUpperLimit
        {
            // Same parsing as the reference upper limit, applied to detectionRange: "0@100" gives
            // 100, and "0" alone ends in NaN through the catch.
            get
            {
                try
                {
                    if (!string.IsNullOrEmpty(detectionRange))
                    {
                        string[] strs = detectionRange.Split(SplitString);
                        if (strs.Count() > 0)
                            return double.Parse(strs[1]);
                    }
                }
                catch
                {
                    return double.NaN;
                }
                return double.NaN;
            }
        }

        // 数值监测范围下限
        public double DetectionRangeLowerLimit
        {
            get
            {
                try
                {
                    if (!string.IsNullOrEmpty(detectionRange))
                    {
                        string[] strs = detectionRange.Split(SplitString);
                        // "0@100" gives 0 here; an empty or unsplit detection range returns NaN.
                        if (strs.Count() > 1)
                            return double.Parse(strs[0]);
                    }
                }
                catch
                {
                    return double.NaN;
                }
                return double.NaN;
            }
        }


        // 结果描述
        protected string resultDescriptionString=string.Empty;
        public string ResultDescriptionString
        {
            get { return resultDescriptionString; }
            set { resultDescriptionString = value; }
        }

        // 诊断意见
        protected string diagnosticOpinionString=string.Empty;
        public string DiagnosticOpinionString
        {
            get { return diagnosticOpinionString; }
            set { diagnosticOpinionString = value; }
        }

        #endregion 属性
    }
}
