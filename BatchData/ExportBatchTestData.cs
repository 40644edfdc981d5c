/*
 * Turns grouped fluorescence batch test results into DataTables plus lists of merge regions, hands
 * them to ExportFile.ExportExcel, and then shows a success box. The first
 * ExportBatchTestDataByList overload writes one sheet per group, holding concentration statistics
 * and raw readings, and ends with a summary sheet. The second overload writes a single sheet of
 * per-test peak values, peak ratios and peak positions, and passes a raw-data table built by
 * GetOrgData alongside it. Both overloads take the peak intervals and formulas from the first item
 * of the first group, so every item is expected to share that layout. BatchTestStatistics computes
 * the mean, population deviation, CV, maximum and minimum of a list of values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;

using BELTEDEX.Common;
using System.Linq;

namespace BELTEDEX.BatchData
{
    /// <summary>
    /// 手动测试项目批量数据实体类型
    /// </summary>
    public class ExportBatchTestData
    {
        /// <summary>
        /// 导出计算批量测试数据
        /// </summary>
        /// <param name="lstGroupBatchTestData"></param>
        /// <param name="lstBCNDData"></param>
        /// <param name="title">导出文件标题</param>
        public void ExportBatchTestDataByList(List<List<BatchTestData>> lstGroupBatchTestData, List<double> lstBCNDData, string title = "荧光测试数据")
        {
            // A null or empty group list returns silently, with no file and no message box.
            if (lstGroupBatchTestData == null || lstGroupBatchTestData.Count == 0) return;

            // Collects one ExportBatchTestInfo per group sheet; the summary sheet is appended
            // last, so it follows the group sheets in the list handed to ExportExcel.
            List<ExportBatchTestInfo> lstExportBatchTestInfo = new List<ExportBatchTestInfo>();

            DataTable dtSheet1 = new DataTable();
            //定义波峰区间最多8行
            InitDatatable(dtSheet1, 8);
            // The summary sheet gets 8 columns named "0".."7" and a fixed 150 empty rows up front.
            // Rows are never added later, so the peak definitions, the formulas and all group
            // blocks must fit in rows 0–149, or indexing throws.
            for (int i = 0; i < 150; i++)
            {
                DataRow row = dtSheet1.NewRow();
                dtSheet1.Rows.Add(row);
            }
            List<ExcelMergeInfo> lstExcelMegerInfoSheet1 = new List<ExcelMergeInfo>();

            int Sheet1rowIndex = 0;
            // Peak intervals and formulas on the summary sheet come only from the first item of
            // the first group, so the lists must be non-empty down to that item.
            BatchTestData testDataTemp = lstGroupBatchTestData[0][0];

            //波峰定义
            ExcelMergeInfo excelMegerInfoTipInfo = new ExcelMergeInfo("峰区间定义", 1, 1, 1, 4);
            // Merge rows here sit one above the DataTable index: the title is merged on row 1
            // while Sheet1rowIndex is still 0, and the headers below land in DataTable row 1.
            lstExcelMegerInfoSheet1.Add(excelMegerInfoTipInfo);
            Sheet1rowIndex++;
            dtSheet1.Rows[Sheet1rowIndex][0] = "序号";
            dtSheet1.Rows[Sheet1rowIndex][1] = "起点";
            dtSheet1.Rows[Sheet1rowIndex][2] = "终点";
            dtSheet1.Rows[Sheet1rowIndex][3] = "取值";

            // One row per peak interval: its label, start index, end index and Count value, all
            // written as strings.
            for (int i = 0; i < testDataTemp.LstPeakDataInfo.Count; i++)
            {
                Sheet1rowIndex++;
                if (testDataTemp.LstPeakDataInfo.Count > i)
                {
                    dtSheet1.Rows[Sheet1rowIndex][0] = testDataTemp.LstPeakDataInfo[i].IndexStr;
                    dtSheet1.Rows[Sheet1rowIndex][1] = testDataTemp.LstPeakDataInfo[i].StartIndex.ToString();
                    dtSheet1.Rows[Sheet1rowIndex][2] = testDataTemp.LstPeakDataInfo[i].EndIndex.ToString();
                    dtSheet1.Rows[Sheet1rowIndex][3] = testDataTemp.LstPeakDataInfo[i].Count.ToString();
                }
            }
            // Two increments leave one blank row between the peak table and the formula table.
            Sheet1rowIndex++;
            Sheet1rowIndex++;

            //取值公式
            dtSheet1.Rows[Sheet1rowIndex][0] = "序号";
            dtSheet1.Rows[Sheet1rowIndex][1] = "P1";
            dtSheet1.Rows[Sheet1rowIndex][2] = "P2";
            dtSheet1.Rows[Sheet1rowIndex][3] = "P3";
            dtSheet1.Rows[Sheet1rowIndex][4] = "公式";
            // One row per formula. A P2 or P3 of -1 means that position is unused and leaves the
            // cell empty, while P1 is always printed. The formula text is looked up in
            // BatchTestData.FormateStr by FormulaIndex, which must be in range.
            for (int i = 0; i < testDataTemp.LstTCPostion.Count; i++)
            {
                Sheet1rowIndex++;
                dtSheet1.Rows[Sheet1rowIndex][0] = ((i + 1).ToString());
                dtSheet1.Rows[Sheet1rowIndex][1] = ("P" + testDataTemp.LstTCPostion[i].P1.ToString());
                dtSheet1.Rows[Sheet1rowIndex][2] = (testDataTemp.LstTCPostion[i].P2 == -1 ? "" : "P" + testDataTemp.LstTCPostion[i].P2.ToString());
                dtSheet1.Rows[Sheet1rowIndex][3] = (testDataTemp.LstTCPostion[i].P3 == -1 ? "" : "P" + testDataTemp.LstTCPostion[i].P3.ToString());
                dtSheet1.Rows[Sheet1rowIndex][4] = BatchTestData.FormateStr[testDataTemp.LstTCPostion[i].FormulaIndex];
            }

            // Again leaves one blank row before the first group block.
            Sheet1rowIndex++;
            Sheet1rowIndex++;

            //导出数据
            int groupIndex = 1;
            // Each group yields its own sheet table and merge list and also appends a block to the
            // summary sheet. groupIndex is 1-based and also indexes lstBCNDData, which therefore
            // needs at least one entry per group.
            foreach (List<BatchTestData> lstData in lstGroupBatchTestData)
            {
                DataTable dt = new DataTable();
                List<ExcelMergeInfo> lstExcelMergeInfo = new List<ExcelMergeInfo>();

                // The group's layout (peak count, formula count and number of reading points) is
                // taken from its first item; lsttestdataCount is the number of tests (items) in
                // the group.
                BatchTestData batchTestData = lstData[0];
                int lsttestdataCount = lstData.Count;
                int lstbatchtestpeakpostioncount = batchTestData.LstPeakDataInfo.Count;
                int testpeakpostioncount = batchTestData.LstTCPostion.Count;
                // The columns are a label column, one column per test, a blank spacer, then seven
                // more. With 5 tests that is 1+5+1+7 = 14 columns, and the six statistic headers
                // land in columns 8–13.
                int columncCount = 1 + lsttestdataCount + 1 + 7;

                DataTable statisticsTable = BatchTestData.GetCalcDataTable(lstData);


                InitDatatable(dt, columncCount);

                // The rows are: the header row, a statistics band of peaks+formulas+peaks rows,
                // one spare row, the reading header, and one row per reading point. With 3 peaks,
                // 2 formulas and 100 points that is 1+3+2+3+1+100+1 = 111 rows.
                int rowCount = 1 + lstbatchtestpeakpostioncount + testpeakpostioncount + lstbatchtestpeakpostioncount + 1 + batchTestData.LstData.Count + 1;

                for (int i = 0; i < rowCount; i++)
                {
                    DataRow row = dt.NewRow();
                    dt.Rows.Add(row);
                }

                int rowIndex = 0;
                DataRow rowData = dt.Rows[rowIndex];
                // Header row 0 holds the group label, then test numbers 1..n in columns 1..n.
                rowData[0] = String.Format("组{0}浓度", groupIndex);
                for (int i = 0; i < lsttestdataCount; i++)
                {
                    rowData[i + 1] = (i + 1).ToString();
                }

                // Statistic headers start after the spacer column, at column n+3 for n tests.
                int columnTemp = 1 + lsttestdataCount + 1 + 1;
                rowData[columnTemp++] = "标称浓度";
                rowData[columnTemp++] = "平均值";
                rowData[columnTemp++] = "标准偏差";
                rowData[columnTemp++] = "CV值";
                rowData[columnTemp++] = "最大值";
                rowData[columnTemp++] = "最小值";

                rowIndex++;
                // Rows of the table from BatchTestData.GetCalcDataTable are copied cell by cell
                // into rows 1 onward, column for column. That table must not have more rows or
                // columns than dt offers.
                foreach (DataRow row in statisticsTable.Rows)
                {
                    rowData = dt.Rows[rowIndex++];
                    for (int i = 0; i < statisticsTable.Columns.Count; i++)
                    {
                        rowData[i] = row[i];
                    }
                }

                //计算结果Excel文件
                rowIndex = 1;
                // The group label is merged down one column from row 1 through row
                // 1+2·peaks+formulas. The nominal concentration from lstBCNDData fills a merge in
                // the next column, starting one row lower.
                ExcelMergeInfo excelMergeInfo = new ExcelMergeInfo("组" + groupIndex, rowIndex, 1 + lsttestdataCount + 1 + 1, rowIndex + lstbatchtestpeakpostioncount * 2 + testpeakpostioncount, 1 + lsttestdataCount + 1 + 1);
                lstExcelMergeInfo.Add(excelMergeInfo);
                excelMergeInfo = new ExcelMergeInfo(lstBCNDData[groupIndex - 1].ToString(), rowIndex + 1, 1 + lsttestdataCount + 1 + 1 + 1, rowIndex + lstbatchtestpeakpostioncount * 2 + testpeakpostioncount, 1 + lsttestdataCount + 1 + 1 + 1);
                lstExcelMergeInfo.Add(excelMergeInfo);

                // Writes one statistics entry per row from row 1 down, into the five columns after
                // the nominal-concentration column, with five decimals. CV is shown as a
                // percentage, so 0.0123 becomes "1.23000%".
                List<BatchTestStatistics> lstBatchTestStatistics = BatchTestData.GetAvageBatchTestStatistics(lstData);
                for (int i = 0; i < lstBatchTestStatistics.Count; i++)
                {
                    BatchTestStatistics item = lstBatchTestStatistics[i];

                    columnTemp = 1 + lsttestdataCount + 1 + 1 + 1;
                    rowData = dt.Rows[rowIndex++];
                    rowData[columnTemp++] = item.Avage.ToString("f5");
                    rowData[columnTemp++] = item.DesvE.ToString("f5");
                    rowData[columnTemp++] = (item.CV * 100).ToString("f5")+"%";
                    rowData[columnTemp++] = item.Max.ToString("f5");
                    rowData[columnTemp++] = item.Min.ToString("f5");
                }

                //计算器结果1

                DataRow rowSheet1Data = dtSheet1.Rows[Sheet1rowIndex++];
                // Starts this group's block on the summary sheet with a header row that has the
                // six labels in columns 1–6, at the row Sheet1rowIndex held before the increment.
                rowSheet1Data[1] = "标称浓度";
                rowSheet1Data[2] = "平均值";
                rowSheet1Data[3] = "标准偏差";
                rowSheet1Data[4] = "CV值";
                rowSheet1Data[5] = "最大值";
                rowSheet1Data[6] = "最小值";

                // These merges use Sheet1rowIndex after the header increment, which keeps the
                // one-row offset between merge rows and DataTable rows. The group label spans
                // column 1, and the nominal concentration spans column 2 starting one row lower.
                excelMegerInfoTipInfo = new ExcelMergeInfo("组" + groupIndex, Sheet1rowIndex, 1, Sheet1rowIndex + lstbatchtestpeakpostioncount * 2 + testpeakpostioncount, 1);
                lstExcelMegerInfoSheet1.Add(excelMegerInfoTipInfo);
                excelMegerInfoTipInfo = new ExcelMergeInfo(lstBCNDData[groupIndex - 1].ToString(), Sheet1rowIndex + 1, 2, Sheet1rowIndex + lstbatchtestpeakpostioncount * 2 + testpeakpostioncount, 2);
                lstExcelMegerInfoSheet1.Add(excelMegerInfoTipInfo);
                // Writes the same statistics as on the group sheet, shifted to columns 2–6 of the
                // summary sheet.
                for (int i = 0; i < lstBatchTestStatistics.Count; i++)
                {
                    BatchTestStatistics item = lstBatchTestStatistics[i];
                    rowSheet1Data = dtSheet1.Rows[Sheet1rowIndex++];
                    rowSheet1Data[2] = item.Avage.ToString("f5");
                    rowSheet1Data[3] = item.DesvE.ToString("f5");
                    rowSheet1Data[4] = (item.CV * 100).ToString("f5") + "%";
                    rowSheet1Data[5] = item.Max.ToString("f5");
                    rowSheet1Data[6] = item.Min.ToString("f5");
                }

                // One blank row separates the group blocks on the summary sheet.
                Sheet1rowIndex++;

                //测试数据
                rowIndex = 1 + lstbatchtestpeakpostioncount + testpeakpostioncount + lstbatchtestpeakpostioncount + 1;

                // Readings start below the statistics band and the spare row: with 3 peaks and 2
                // formulas the header is row 10 and the readings begin at row 11.
                rowData = dt.Rows[rowIndex];
                rowData[0] = String.Format("组{0}浓度", groupIndex);
                for (int i = 0; i < lsttestdataCount; i++)
                {
                    rowData[i + 1] = (i + 1).ToString();
                }
                rowIndex++;
                // One row per reading point, counted from the first item. For each test j the
                // value goes to column j+1 with two decimals. A test with fewer points leaves its
                // cell empty, and points beyond the first item's count are not shown.
                for (int i = 0; i < batchTestData.LstData.Count; i++)
                {
                    rowData = dt.Rows[rowIndex++];
                    rowData[0] = (i + 1).ToString();
                    for (int j = 0; j < lsttestdataCount; j++)
                    {
                        if (lstData[j].LstData.Count > i)
                            rowData[j + 1] = lstData[j].LstData[i].ToString("f2");
                    }
                }

                // The sheet is named after the group label, for example "组1".
                ExportBatchTestInfo exportBatchTestInfo = new ExportBatchTestInfo("组" + groupIndex.ToString(), dt, lstExcelMergeInfo);
                lstExportBatchTestInfo.Add(exportBatchTestInfo);
                groupIndex++;
            }

            ExportBatchTestInfo exportBatchTestInfoSheet1 = new ExportBatchTestInfo("组统计信息", dtSheet1, lstExcelMegerInfoSheet1);
            lstExportBatchTestInfo.Add(exportBatchTestInfoSheet1);
            // ExportFile.ExportExcel receives all sheets in one call, and the success box follows
            // once that call returns.
            ExportFile.ExportExcel(title, false, lstExportBatchTestInfo, false);

            MessageBox.Show("荧光测试数据导出成功！");
        }

        /// <summary>
        /// 初始化Datatable
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="count"></param>
        public void InitDatatable(DataTable dt, int count)
        {
            // Columns are named "0", "1", … by position. A table that already has such names makes
            // DataTable throw DuplicateNameException, so each table gets this call once.
            for (int i = 0; i < count; i++)
            {
                dt.Columns.Add(i.ToString());
            }
        }


        /// <summary>
        /// 导出计算批量测试数据
        /// </summary>
        /// <param name="lstGroupBatchTestData"></param>
        /// <param name="title">导出文件标题</param>
        public void ExportBatchTestDataByList(List<List<BatchTestData>> lstGroupBatchTestData, string title = "荧光测试数据")
        {
            // Returns silently on null or empty input.
            if (lstGroupBatchTestData == null || lstGroupBatchTestData.Count == 0) return;
            BatchTestData batchTestDataTemp = lstGroupBatchTestData[0][0];
            int defpeakcount = batchTestDataTemp.LstPeakDataInfo.Count;
            // Tc_count is the number of groups. testcount ends up as the size of the largest
            // group, so each test gets its own column from column 8 on.
            int Tc_count = lstGroupBatchTestData.Count;
            int testcount = lstGroupBatchTestData[0].Count;
            foreach (List<BatchTestData> lsttestdata in lstGroupBatchTestData)
            {
                if (lsttestdata.Count > testcount) testcount = lsttestdata.Count;
            }

            // Columns 0–7 hold labels and statistics, and test j goes into column 8+j.
            var columncount = 8 + testcount;

            DataTable dtTemp = new DataTable();
            List<ExcelMergeInfo> lstExcelMergeInfo = new List<ExcelMergeInfo>();
            for (int i = 0; i < columncount; i++)
            {
                dtTemp.Columns.Add(i.ToString());
            }

            //定义row
            int rowcountLeast = 2 + defpeakcount + 1
                + Tc_count * defpeakcount * 3//波峰，每次测试数据，
                + 2 + Tc_count + 1;
            // The rows are: the title and header (2), one per peak, the block title, a 3·peaks-row
            // block per group, two more, then one per group plus one. With 3 peaks and 2 groups
            // that is 2+3+1+18+2+2+1 = 29 rows, all created before any cell is written.
            for (int i = 0; i < rowcountLeast; i++)
            {
                DataRow row = dtTemp.NewRow();
                dtTemp.Rows.Add(row);
            }


            int rowIndex = 0;
            ExcelMergeInfo excelMergeInfoTipInfo = null;

            // In this overload rowIndex counts rows from 1, as the merge coordinates do, and every
            // DataTable access subtracts one.
            rowIndex = 1;
            excelMergeInfoTipInfo = new ExcelMergeInfo("峰区间定义", rowIndex, 1, rowIndex, 4);
            lstExcelMergeInfo.Add(excelMergeInfoTipInfo);
            rowIndex = 2;
            dtTemp.Rows[rowIndex - 1][0] = "序号";
            dtTemp.Rows[rowIndex - 1][1] = "起点";
            dtTemp.Rows[rowIndex - 1][2] = "终点";
            dtTemp.Rows[rowIndex - 1][3] = "取值";

            rowIndex = 3;
            for (int i = 0; i < defpeakcount; i++)
            {
                if (batchTestDataTemp.LstPeakDataInfo.Count > i)
                {
                    // Peak definitions occupy DataTable rows 2 to peaks+1 and are labeled X1, X2,
                    // and so on.
                    dtTemp.Rows[rowIndex - 1 + i][0] = "X" + (i + 1).ToString();
                    dtTemp.Rows[rowIndex - 1 + i][1] = batchTestDataTemp.LstPeakDataInfo[i].StartIndex.ToString();
                    dtTemp.Rows[rowIndex - 1 + i][2] = batchTestDataTemp.LstPeakDataInfo[i].EndIndex.ToString();
                    dtTemp.Rows[rowIndex - 1 + i][3] = batchTestDataTemp.LstPeakDataInfo[i].Count.ToString();
                }
            }


            // The title is merged across all columns on the row just after the last peak
            // definition.
            rowIndex = 2 + defpeakcount + 1;
            excelMergeInfoTipInfo = new ExcelMergeInfo("每次测试峰值结果", rowIndex, 1, rowIndex, columncount);
            lstExcelMergeInfo.Add(excelMergeInfoTipInfo);
            rowIndex++;

            // Each group block has 3·peaks rows: a header, peaks rows of peak values, peaks−1
            // ratio rows and peaks position rows. With 3 peaks these are rows base, base+1..3,
            // base+4..5 and base+6..8.
            int signalpeakheight = defpeakcount * 3;//单个峰高度,有3中数据


            for (int i = 0; i < Tc_count; i++)
            {
                // The group label is merged down column 1 over the whole block. i is the
                // zero-based group index, and rowIndex-1+i·signalpeakheight is the DataTable row
                // of the block header.
                excelMergeInfoTipInfo = new ExcelMergeInfo("组" + (i + 1).ToString(), rowIndex + i * signalpeakheight, 1, rowIndex + (i + 1) * signalpeakheight - 1, 1);
                lstExcelMergeInfo.Add(excelMergeInfoTipInfo);

                //设置标题，统计信息
                dtTemp.Rows[rowIndex - 1 + i * signalpeakheight][1] = "标称浓度";
                dtTemp.Rows[rowIndex - 1 + i * signalpeakheight][2] = "平均值";
                dtTemp.Rows[rowIndex - 1 + i * signalpeakheight][3] = "标准偏差";
                dtTemp.Rows[rowIndex - 1 + i * signalpeakheight][4] = "CV值";
                dtTemp.Rows[rowIndex - 1 + i * signalpeakheight][5] = "最大值";
                dtTemp.Rows[rowIndex - 1 + i * signalpeakheight][6] = "最小值";
                // Column 7 labels each row of the block: first the peak values X1, X2…, then ratio
                // labels from the first item's formulas, then positions "X1位置" and so on. Ratio
                // labels use 1-based peak numbers, so P1=0 and P2=1 read "X1/X2".
                dtTemp.Rows[rowIndex - 1 + i * signalpeakheight][7] = "组" + (i + 1).ToString() + "（浓度1）";
                for (int j = 0; j < defpeakcount; j++)
                {
                    dtTemp.Rows[rowIndex - 1 + i * signalpeakheight + j + 1][7] = "X" + (j + 1).ToString();
                }

                for (int j = 0; j < batchTestDataTemp.LstTCPostion.Count; j++)
                {
                    dtTemp.Rows[rowIndex - 1 + i * signalpeakheight + defpeakcount + j + 1][7] = string.Format("X{0}/X{1}", batchTestDataTemp.LstTCPostion[j].P1 + 1, batchTestDataTemp.LstTCPostion[j].P2 + 1);
                }
                for (int j = 0; j < defpeakcount; j++)
                {
                    dtTemp.Rows[rowIndex - 1 + i * signalpeakheight + defpeakcount * 2 + j][7] = "X" + (j + 1).ToString() + "位置";
                }


                //设置测试数据内容
                for (int j = 0; j < testcount; j++)
                {
                    dtTemp.Rows[rowIndex - 1 + i * signalpeakheight][8 + j] = (j + 1).ToString();
                }
                // A blank merged cell in column 2 covers every block row after the header.
                excelMergeInfoTipInfo = new ExcelMergeInfo(" ", rowIndex + 1 + i * signalpeakheight, 2, rowIndex + (i + 1) * signalpeakheight - 1, 2);
                lstExcelMergeInfo.Add(excelMergeInfoTipInfo);
                var groupData = lstGroupBatchTestData[i];
                //统计项目
                List<BatchTestStatistics> lstBatchTestStatistics = GetPeakXIndexStatistics(groupData);
                for (int j = 0; j < lstBatchTestStatistics.Count; j++)
                {
                    Bind(dtTemp.Rows[rowIndex - 1 + i * signalpeakheight + defpeakcount * 2 + j], lstBatchTestStatistics[j]);
                }


                // Test j fills column 8+j, and a group smaller than testcount leaves its remaining
                // columns empty. Peak values are written with zero decimals, which requires
                // LstPData to hold at least peaks values.
                for (int j = 0; j < testcount; j++)
                {
                    if (groupData.Count > j)
                    {
                        for (int k = 0; k < defpeakcount; k++)
                        {
                            dtTemp.Rows[rowIndex - 1 + i * signalpeakheight + k + 1][8 + j] = groupData[j].LstPData[k].ToString("f0");
                        }
                        // One ratio row per formula, at most defpeakcount - 1 rows; a formula
                        // without P1 or P2 (-1) leaves its cell empty.
                        for (int k = 0; k < defpeakcount - 1 && k < groupData[j].LstTCPostion.Count; k++)
                        {
                            int p1 = groupData[j].LstTCPostion[k].P1;
                            int p2 = groupData[j].LstTCPostion[k].P2;
                            if (p1 != -1 && p2 != -1)
                                dtTemp.Rows[rowIndex - 1 + i * signalpeakheight + defpeakcount + k + 1][8 + j] = (groupData[j].LstPData[p1] / groupData[j].LstPData[p2]).ToString("f5");

                        }
                        for (int k = 0; k < defpeakcount; k++)
                        {
                            // Positions are written raw, without the formatting used for the rows
                            // above.
                            dtTemp.Rows[rowIndex - 1 + i * signalpeakheight + defpeakcount * 2 + k][8 + j] = groupData[j].LstPeakDataInfo[k].PeakXIndex;

                        }

                    }
                }
            }

            //恒温系数计算位置
            rowIndex = 2 + defpeakcount + 1 + Tc_count * signalpeakheight + 1 + 1;
            // Writes a final header row two rows below the last group block: index, concentration,
            // then for each formula its ratio label followed by 标准偏差 and CV值, in three-column
            // steps from column 2. With 2 formulas the labels reach column 7. Only this header is
            // written, and the rows below stay empty.
            dtTemp.Rows[rowIndex - 1][0] = "序号";
            dtTemp.Rows[rowIndex - 1][1] = "浓度";
            for (int i = 0; i < batchTestDataTemp.LstTCPostion.Count; i++)
            {
                dtTemp.Rows[rowIndex - 1][i * 3 + 2] = string.Format("X{0}/X{1}", batchTestDataTemp.LstTCPostion[i].P1 + 1, batchTestDataTemp.LstTCPostion[i].P2 + 1);
                dtTemp.Rows[rowIndex - 1][i * 3 + 3] = "标准偏差";
                dtTemp.Rows[rowIndex - 1][i * 3 + 4] = "CV值";
            }

            // The raw readings of every test go to the exporter as a separate table next to the
            // layout sheet.
            DataTable dtOrgData = GetOrgData(lstGroupBatchTestData);

            ExportFile.ExportExcel(title, dtTemp, false, lstExcelMergeInfo, dtOrgData, false);

            MessageBox.Show("荧光测试数据导出成功！");
        }


        /// <summary>
        /// Writes one statistics entry into columns 2–6 of an existing row. Mean, deviation,
        /// maximum and minimum are rounded to whole numbers, and CV is shown as a percentage with
        /// two decimals, so a CV of 0.0123 shows as "1.23%".
        /// </summary>
        public void Bind(DataRow row, BatchTestStatistics batchTestStatistics)
        {
            row[2] = batchTestStatistics.Avage.ToString("f0");
            row[3] = batchTestStatistics.DesvE.ToString("f0");
            row[4] = (batchTestStatistics.CV * 100).ToString("f2") + "%";
            row[5] = batchTestStatistics.Max.ToString("f0");
            row[6] = batchTestStatistics.Min.ToString("f0");
        }

        /// <summary>
        /// 获取原数据
        /// </summary>
        /// <param name="lstGroupBatchTestData"></param>
        /// <returns></returns>
        public DataTable GetOrgData(List<List<BatchTestData>> lstGroupBatchTestData)
        {
            DataTable dt = new DataTable();
            int columncount = 0;
            // Makes one column per test across all groups, in order. Groups of 3 and 2 tests give
            // 5 columns, with column 3 being the first test of the second group.
            foreach (List<BatchTestData> lst in lstGroupBatchTestData)
            {
                columncount += lst.Count;
            }
            for (int i = 0; i < columncount; i++)
            {
                dt.Columns.Add(i.ToString());
            }

            // The row count comes from the first test of the first group. Shorter tests leave
            // empty cells, and points past that count are not exported.
            int rowCount = lstGroupBatchTestData[0][0].LstData.Count;
            int columnIndex = 0;
            for (int i = 0; i < rowCount; i++)
            {
                columnIndex = 0;
                DataRow row = dt.NewRow();
                foreach (List<BatchTestData> lst in lstGroupBatchTestData)
                {
                    foreach (BatchTestData batchData in lst)
                    {
                        if (batchData.LstData.Count > i)
                        {
                            row[columnIndex] = batchData.LstData[i];
                        }
                        columnIndex++;
                    }
                }
                dt.Rows.Add(row);
            }


            return dt;
        }


        /// <summary>
        /// 取峰值
        /// </summary>
        /// <param name="lstBatchTestData"></param>
        /// <returns></returns>
        public List<BatchTestStatistics> GetPeakXIndexStatistics(List<BatchTestData> lstBatchTestData)
        {
            List<BatchTestStatistics> lstBatchTestStatistics = new List<BatchTestStatistics>();
            // The peak count is taken from the first item, so each item must have at least that
            // many peaks. An empty list throws here.
            int peakcount = lstBatchTestData[0].LstPeakDataInfo.Count;
            for (int i = 0; i < peakcount; i++)
            {
                List<double> lstData = new List<double>();
                foreach (BatchTestData batchData in lstBatchTestData)
                {
                    // Collects the same peak's position across all tests of the group, so each
                    // result describes the spread of one peak.
                    lstData.Add(batchData.LstPeakDataInfo[i].PeakXIndex);
                }
                BatchTestStatistics batchTestStatistics = new BatchTestStatistics(lstData);
                lstBatchTestStatistics.Add(batchTestStatistics);
            }
            return lstBatchTestStatistics;
        }
    }

    /// <summary>
    /// 批量测试数据统计类
    /// </summary>
    public class BatchTestStatistics
    {
        public String Name = String.Empty;
        /// <summary>
        /// Avage, DesvE, Min and Max are in the units of the input list. CV is the plain ratio
        /// DesvE/Avage, not a percentage.
        /// </summary>
        public Double Avage = 0;
        public Double CV = 0;
        public Double DesvE = 0;
        public Double Min = 0;
        public Double Max = 0;

        public BatchTestStatistics()
        {
        }
        public BatchTestStatistics(List<double> lstData)
        {
            UpdateLstData(lstData);
        }

        public void UpdateLstData(List<double> lstData)
        {
            // Average, Max and Min throw InvalidOperationException on an empty list, so callers
            // must pass at least one value.
            Avage = lstData.Average();
            Max = lstData.Max();
            Min = lstData.Min();
            double sumOfSquares = 0;
            foreach (double value in lstData)
            {
                sumOfSquares += value * value;
            }
            double Eavage = sumOfSquares / lstData.Count();
            // This is the population deviation, sqrt(E[x²] − mean²). For {2,4}: mean is 3, E[x²]
            // is 10, variance is 1, deviation is 1. Rounding can make the difference slightly
            // negative for equal values; that counts as 0.
            DesvE = Math.Sqrt(Math.Max(0, Eavage - Avage * Avage));
            // A mean of zero makes CV infinite or NaN, since this is plain double division.
            CV = DesvE / Avage;
        }
    }
}
