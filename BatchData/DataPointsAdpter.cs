/*
 * Turns the curves in a decoded ID card into OxyPlot point lists keyed by curve position, and
 * fills a ComboBox with those same positions so a chosen item can be used to look up its curve.
 * The public GetDataPoints overloads pair each concentration coefficient with the reaction
 * coefficient at the same position. GetIDCard_CurveIndex lists the keys 0 to n-1 in the same
 * order, so the combo items match the dictionary keys as long as both are built from the same
 * IDCardContent. A private overload instead splits each curve into two separate series, each
 * plotted against its position.
 */
using BELTEDEX.Common;
using BELTEDEX.Protocol.Decode;
using OxyPlot;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BELTEDEX.BatchData
{
    /// <summary>
    /// 浓度与反应率的点列表
    /// </summary>
    public class DataPointsAdpter
    {
        /// <summary>
        /// 获取数据点
        /// </summary>
        /// <param name="decoder"></param>
        public Dictionary<int, List<DataPoint>> GetDataPoints(AP_Nordatix_DecoderForCommand08 decoder)
        {

            // The decoder is read outside the try block, so a null decoder throws to the caller
            // rather than being reported through MsgBox.
            var IDCardContent = decoder.IDCardContent;
            return GetDataPoints(IDCardContent);
        }

        /// <summary>
        /// 获取数据点
        /// </summary>
        /// <param name="IDCardContent"></param>
        public Dictionary<int, List<DataPoint>> GetDataPoints(IDCardContent IDCardContent)
        {
            // Built before the try so that, if an exception is raised, the curves completed before
            // it are still returned.
            var curvePoints = new Dictionary<int, List<DataPoint>>();
            try
            {
                if (IDCardContent.IDCard_CurveDatas != null)
                {
                    for (int idx_IDCard_CurveDatas = 0; idx_IDCard_CurveDatas < IDCardContent.IDCard_CurveDatas.Count; idx_IDCard_CurveDatas++)
                    {
                        if (idx_IDCard_CurveDatas > IDCardContent.IDCard_CurveDatas.Count)
                        {
                            break;
                        }
                        var IDCard_CurveData = IDCardContent.IDCard_CurveDatas[idx_IDCard_CurveDatas];

                        var listDataPoint = new List<DataPoint>();
                        // Pairs are taken only up to the shorter of the two lists; extra entries
                        // in the longer list are dropped.
                        for (int idxIDCard = 0; idxIDCard < IDCard_CurveData.IDCard_Curve_Concentrations.Count && idxIDCard < IDCard_CurveData.IDCard_Curve_Reactions.Count; idxIDCard++)
                        {
                            // A pair is skipped only when both values are within 1e-6 of zero. For
                            // example, concentrations [0, 1, 2] with reactions [0, 0.5, 0.9, 1.2]
                            // give the points (1, 0.5) and (2, 0.9).
                            if (Math.Abs(IDCard_CurveData.IDCard_Curve_Concentrations[idxIDCard].Coefficient) < 0.000001 && Math.Abs(IDCard_CurveData.IDCard_Curve_Reactions[idxIDCard].Coefficient) < 0.000001)
                            {
                                continue;
                            }
                            var pt = new DataPoint(
                                IDCard_CurveData.IDCard_Curve_Concentrations[idxIDCard].Coefficient,
                                IDCard_CurveData.IDCard_Curve_Reactions[idxIDCard].Coefficient);
                            listDataPoint.Add(pt);
                        }

                        // The key is the curve's position in IDCard_CurveDatas, which is the same
                        // value that GetIDCard_CurveIndex puts into the combo box.
                        curvePoints.Add(idx_IDCard_CurveDatas, listDataPoint);
                    }
                }

            }
            catch (Exception ex)
            {
                // The error text is shown to the user and the partly filled dictionary is still
                // returned, so callers get a result instead of an exception.
                MsgBox.Error(ex.Message);
            }
            return curvePoints;
        }

        /// <summary>
        /// 获取曲线选项
        /// </summary>
        /// <param name="comboBox1"></param>
        public void GetIDCard_CurveIndex(IDCardContent IDCardContent, ref ComboBox comboBox1)
        {
            try
            {
                // The combo box is cleared first, so any failure after this point leaves it empty
                // or partly filled, and the error is swallowed silently.
                comboBox1.Items.Clear();
                if (IDCardContent.IDCard_CurveDatas != null)
                {
                    for (int idx_IDCard_CurveDatas = 0; idx_IDCard_CurveDatas < IDCardContent.IDCard_CurveDatas.Count; idx_IDCard_CurveDatas++)
                    {
                        comboBox1.Items.Add(idx_IDCard_CurveDatas);
                    }
                }
                // The first curve is selected only when at least one exists, because setting
                // SelectedIndex on an empty list would throw.
                if (comboBox1.Items.Count > 0)
                    comboBox1.SelectedIndex = 0;

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 获取数据点
        /// </summary>
        private void GetDataPoints(AP_Nordatix_DecoderForCommand08 decoder,
            out Dictionary<int, List<DataPoint>> DicIDCard_Curve_Concentrations,
            out Dictionary<int, List<DataPoint>> DicIIDCard_Curve_Reactions)
        {
            // Both dictionaries are assigned before any other work, which out parameters require,
            // so a null curve list yields two empty dictionaries.
            DicIDCard_Curve_Concentrations = new Dictionary<int, List<DataPoint>>();
            DicIIDCard_Curve_Reactions = new Dictionary<int, List<DataPoint>>();
            var IDCardContent = decoder.IDCardContent;
            if (IDCardContent.IDCard_CurveDatas != null)
            {
                for (int idx_IDCard_CurveDatas = 0; idx_IDCard_CurveDatas < IDCardContent.IDCard_CurveDatas.Count; idx_IDCard_CurveDatas++)
                {
                    if (idx_IDCard_CurveDatas > IDCardContent.IDCard_CurveDatas.Count)
                    {
                        break;
                    }
                    var IDCard_CurveData = IDCardContent.IDCard_CurveDatas[idx_IDCard_CurveDatas];
                    var concentrationPoints = new List<DataPoint>();
                    for (int i = 0; i < IDCard_CurveData.IDCard_Curve_Concentrations.Count; i++)
                    {
                        // X is the entry's position, not a concentration, so each series plots its
                        // coefficients in order: coefficients [3.2, 4.1] become (0, 3.2) and (1,
                        // 4.1).
                        concentrationPoints.Add(new DataPoint(i, IDCard_CurveData.IDCard_Curve_Concentrations[i].Coefficient));
                    }
                    DicIDCard_Curve_Concentrations.Add(idx_IDCard_CurveDatas, concentrationPoints);


                    var reactionPoints = new List<DataPoint>();
                    for (int i = 0; i < IDCard_CurveData.IDCard_Curve_Reactions.Count; i++)
                    {
                        reactionPoints.Add(new DataPoint(i, IDCard_CurveData.IDCard_Curve_Reactions[i].Coefficient));
                    }
                    DicIIDCard_Curve_Reactions.Add(idx_IDCard_CurveDatas, reactionPoints);

                }

            }
        }

    }
}
