/*
 * Loads the result-description CSV from the config folder under the application start path into a
 * dictionary keyed by item name. Each row's columns map, in order, to item name, reference range,
 * detection range, description text and diagnostic opinion. GetResultDescription rebuilds the
 * dictionary on every call, stores it in the field behind DicResultDescription and returns it. On
 * any failure it returns null.
 */
using BELTEDEX.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;
using BELTEDEX.Model;


namespace BELTEDEX.DAL
{
    public class ResultDescriptionService
    {
        /// <summary>
        /// 结果说明文件字典
        /// </summary>
         Dictionary<string, ResultDescription> dicResultDescription = new Dictionary<string, ResultDescription>();

        public Dictionary<string, ResultDescription> DicResultDescription
        {
            get { return dicResultDescription; }
            set { dicResultDescription = value; }
        }

        /// <summary>
        /// 结果说明文件路径
        /// </summary>
        public static string strFile = Application.StartupPath + "\\config\\结果说明.csv";
        //保存返回结果的字段名
        public Dictionary<string, ResultDescription> GetResultDescription()
        {

            try
            {
                // A missing file throws, and the catch below returns null.
                if (!File.Exists(strFile))
                    throw new Exception(string.Format("结果说明配置文件:{0}不存在!", strFile));

                DataTable dtitem = CSVService.OpenCSVWithNoSort(strFile, true);

                // The field is replaced before parsing, so if a later row throws,
                // DicResultDescription keeps the partly filled dictionary while the method returns
                // null.
                dicResultDescription = new Dictionary<string, ResultDescription>();

                for (int j = 0; j < dtitem.Rows.Count; j++)
                {
                    //项目名
                    string itemName = dtitem.Rows[j][0].ToString();
                    // When an item name repeats, the first row wins and later rows with that name
                    // are skipped.
                    if (!dicResultDescription.Keys.Contains(itemName))
                    {
                        ResultDescription description = new ResultDescription();
                        //参考范围
                        description.ReferenceRange = dtitem.Rows[j][1].ToString();
                        //结果说明
                        description.ResultDescriptionString = dtitem.Rows[j][3].ToString().Replace("<br>", Environment.NewLine);
                        //检测范围
                        description.DetectionRange = dtitem.Rows[j][2].ToString();
                        //诊断意见
                        description.DiagnosticOpinionString = dtitem.Rows[j][4].ToString();
                        dicResultDescription.Add(itemName, description);
                    }
                }
            }
            catch
            {
                // Any error ends here and yields null, whether it is a missing file, an unreadable
                // CSV or a row with fewer than five columns.
                return null;
            }
            return dicResultDescription;
        }
    }
}
