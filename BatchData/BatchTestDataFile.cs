/*
 * Converts batch test results to and from an XML file whose BatchTestDatas root holds peak
 * entries, TC entries, one BCNDData value list and one Groups element per group of test runs.
 * Saving builds the whole document in memory and then asks the user for a path through a save
 * dialog. Loading parses the same layout and rebuilds each run as a BatchTestData bound to the
 * loaded peak and TC lists. Entries are stored as space-separated text, so the field order written
 * on save must match the indices read on load.
 */
using BELTEDEX.BatchData.YGAlgorithm;
using OxyPlot;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace BELTEDEX.BatchData
{
    public class BatchTestDataFile
    {

        /// <summary>
        /// Returns true only when the user confirms the dialog and the document is saved; on cancel
        /// the built document is discarded and false is returned.
        /// </summary>
        public static bool SaveBatchTestDataFile(List<PeakDataInfo> LstPeakDataInfo
                                                 , List<TCPostion> lstTCPostion
                                                 , List<double>    lstBCNDData
                                                 , List<List<BatchTestData>> lstGroupBatchTestData)
        {
            bool res = false;
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("BatchTestDatas");
            doc.AppendChild(root);
            XmlElement xePeakDataInfo = doc.CreateElement("PeakDataInfos");
            root.AppendChild(xePeakDataInfo);

            foreach (var item in LstPeakDataInfo)   //存储所有的峰信息
            {
                XmlElement PeakDataInfo = doc.CreateElement("PeakDataInfo");
                // The loader splits on single spaces, so this field order fixes indices 0 to 3
                // there, read back as string, int, int, int.
                PeakDataInfo.InnerText = string.Format("{0} {1} {2} {3}",item.IndexStr,item.StartIndex,item.EndIndex,item.Count);
                xePeakDataInfo.AppendChild(PeakDataInfo);
            }
                    
            XmlElement xeTCs = doc.CreateElement("TCs");
            root.AppendChild(xeTCs);
            foreach (var item in lstTCPostion)      //存储所有的TC值
            {
                XmlElement TC = doc.CreateElement("TC");
                TC.InnerText = string.Format("{0} {1} {2} {3}",item.P1,item.P2,item.P3,item.FormulaIndex);
                xeTCs.AppendChild(TC);
            }
                      
            XmlElement BCNDData = doc.CreateElement("BCNDData");
            string datas = string.Empty;
            foreach (double data in lstBCNDData)    // 获取所有的横纵坐标点数据
            {
                datas += data.ToString() + " ";
            }
            BCNDData.InnerText = datas;
            root.AppendChild(BCNDData);


            // Each inner list gets its own Groups element in list order, and the loader reads each
            // element back as one inner list.
            foreach (var list in lstGroupBatchTestData)     //选择的多组批量测试数据
            {
                XmlElement xeGroups = doc.CreateElement("Groups");
                root.AppendChild(xeGroups);

                foreach (var item in list)
                {
                    XmlElement xeGroup = doc.CreateElement("Group");
                    string str = string.Empty;
                    foreach (double data in item.LstData)
                    {
                        str += data.ToString() + " ";
                    }
                    xeGroup.InnerText = str;
                    xeGroups.AppendChild(xeGroup);
                }

            }
            
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "导出xml(*.xml)|*.xml";
            
            // The default name is a fixed prefix plus a timestamp to the second, so repeated saves
            // suggest distinct names.
            saveFileDialog.FileName = "批量测试数据" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                doc.Save(saveFileDialog.FileName);
                res = true;
            }
            saveFileDialog.Dispose();
            return res;
        }

        /// <summary>
        /// Returns a BatchTestDataFormData filled from the file; a missing root or BCNDData node,
        /// or a malformed number, throws rather than returning partial data.
        /// </summary>
        public static BatchTestDataFormData OpenBatchTestDataFile(string filePath)
        {
            List<PeakDataInfo> LstPeakDataInfo = new List<PeakDataInfo>();
            List<TCPostion> lstTCPostion = new List<TCPostion>();
            List<double> lstBCNDData = new List<double>();
            List<List<BatchTestData>> lstGroupBatchTestData = new List<List<BatchTestData>>();
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the loader from fetching external DTDs or entities referenced
            // by the file.
            doc.XmlResolver = null;
            doc.Load(filePath);
            XmlNode root = doc.SelectSingleNode("//BatchTestDatas");
            
            // The "//" path searches the whole document, not only below root, so every
            // PeakDataInfo element anywhere is read.
            var PeakDataInfos = root.SelectNodes("//PeakDataInfo");     //读取所有的峰信息
            foreach (var item in PeakDataInfos)
            {
                XmlNode node = (XmlNode)item;
                string[] strArr = node.InnerText.Split(' ');
                var pi = new PeakDataInfo(strArr[0], Convert.ToInt32(strArr[1]), Convert.ToInt32(strArr[2]), Convert.ToInt32(strArr[3]));
                LstPeakDataInfo.Add(pi);                       //读取峰列表数据
            }

            
            var TCs = root.SelectNodes("//TC"); //读取所有的 TC值
            foreach (var item in TCs)
            {
                XmlNode node = (XmlNode)item;
                string[] strArr = node.InnerText.Split(' ');
                var tc = new TCPostion(Convert.ToInt32(strArr[0]), Convert.ToInt32(strArr[1]), Convert.ToInt32(strArr[2]), Convert.ToInt32(strArr[3]));
                lstTCPostion.Add(tc);          //读取峰TC值
            }

            
            var BCNDData = doc.SelectSingleNode("//BCNDData");  // 获取所有的横纵坐标点数据
            string[] datas = BCNDData.InnerText.Split(' ');
            foreach (string item in datas)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    lstBCNDData.Add(Convert.ToDouble(item));
                }
            }
            var GroupsDatas = root.SelectNodes("//Groups");
            foreach (var item in GroupsDatas)
            {
                XmlNode node = (XmlNode)item;
                List<BatchTestData> list = new List<BatchTestData>();


                // This path is relative, so only the Group children of this Groups element are
                // taken, keeping each run in its own group.
                var Groups = node.SelectNodes("Group");
                foreach (XmlNode Group in Groups)
                {
                    string[] strArr = Group.InnerText.Split(' ');
                    List<DataPoint> LstData = new List<DataPoint>();
                    // X values are 1-based positions among non-empty tokens: "3.5 4.2 " gives
                    // points (1, 3.5) and (2, 4.2), and the trailing empty token is skipped
                    // without advancing count.
                    int count = 1;
                    foreach (string str in strArr)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            LstData.Add(new DataPoint(count++,Convert.ToDouble(str)));
                        }
                    }
                    // Every run receives the same peak and TC list instances, plus its own new
                    // YGAreaAvageAlgorthm.
                    BatchTestData bt = new BatchTestData(LstData, new YGAreaAvageAlgorthm(), LstPeakDataInfo,lstTCPostion);
                    list.Add(bt);
                }
                lstGroupBatchTestData.Add(list);

            }

            BatchTestDataFormData batchTestDataFormData = new BatchTestDataFormData();
            batchTestDataFormData.LstPeakDataInfo = LstPeakDataInfo;
            batchTestDataFormData.lstTCPostion = lstTCPostion;
            batchTestDataFormData.lstBCNDData = lstBCNDData;
            batchTestDataFormData.lstGroupBatchTestData = lstGroupBatchTestData;
            return batchTestDataFormData;
        }
    }

    /// <summary>
    /// Plain container that the loader returns; its fields start as empty lists and are replaced
    /// with the parsed lists.
    /// </summary>
    public class BatchTestDataFormData
    {
        public List<PeakDataInfo> LstPeakDataInfo = new List<PeakDataInfo>();
        public List<TCPostion> lstTCPostion = new List<TCPostion>();
        public List<double> lstBCNDData = new List<double>();
        public List<List<BatchTestData>> lstGroupBatchTestData = new List<List<BatchTestData>>();
        public BatchTestDataFormData()
        { }
    }

}
