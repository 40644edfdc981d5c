/*
 * Holds an ID card's binary content as a packet. PacketInitialize decodes the inherited _Data
 * buffer into public fields at fixed offsets up to 162. It then jumps to offset 254 for curve mode
 * and count, followed by eight curve entries and ten result entries whose sizes come from each
 * entry's Length. Serialize writes the same fields back in the same order and zero-fills up to
 * 254. Nested types parse their own byte slices in their constructors and write them in their own
 * Serialize methods. The ...String properties map stored bytes to enum descriptions.
 */
using BELTEDEX.Common;
using BELTEDEX.Protocol.NetworkProtocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// ID卡内容
    /// </summary>
    public class IDCardContent : AbstractPacket
    {
        /// <summary>
        /// The lists stay null until PacketInitialize runs or they are assigned, and Serialize
        /// needs them set.
        /// </summary>
        public IDCardContent(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "ID卡内容";
        }

        public IDCardContent(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "ID卡内容";
        }

        //条码长度
        public Byte BarCodeLength = 0x00;

        //条码
        public string BarCode = string.Empty;

         //产品批号内容
        public string ProductBatchNumber = string.Empty;

        //峰值编号
        public Byte PeakNumber = 0x00;

        /// <summary>
        /// After decoding, the list always holds six entries with IDs 0 to 5, cut from 4-byte
        /// slices starting at offset 17.
        /// </summary>
        public List<IDCard_PeakPositionData> IDCard_PeakPositionDatas;

        /// <summary>
        /// These six properties index by list position, not by ID. Each returns null when the list
        /// is null or too short instead of throwing.
        /// </summary>
        public IDCard_PeakPositionData PeakPositionData1 { get { if (IDCard_PeakPositionDatas != null && IDCard_PeakPositionDatas.Count >= 1) { return IDCard_PeakPositionDatas[0]; } else { return null; } } }
        public IDCard_PeakPositionData PeakPositionData2 { get { if (IDCard_PeakPositionDatas != null && IDCard_PeakPositionDatas.Count >= 2) { return IDCard_PeakPositionDatas[1]; } else { return null; } } }
        public IDCard_PeakPositionData PeakPositionData3 { get { if (IDCard_PeakPositionDatas != null && IDCard_PeakPositionDatas.Count >= 3) { return IDCard_PeakPositionDatas[2]; } else { return null; } } }
        public IDCard_PeakPositionData PeakPositionData4 { get { if (IDCard_PeakPositionDatas != null && IDCard_PeakPositionDatas.Count >= 4) { return IDCard_PeakPositionDatas[3]; } else { return null; } } }
        public IDCard_PeakPositionData PeakPositionData5 { get { if (IDCard_PeakPositionDatas != null && IDCard_PeakPositionDatas.Count >= 5) { return IDCard_PeakPositionDatas[4]; } else { return null; } } }
        public IDCard_PeakPositionData PeakPositionData6 { get { if (IDCard_PeakPositionDatas != null && IDCard_PeakPositionDatas.Count >= 6) { return IDCard_PeakPositionDatas[5]; } else { return null; } } }

        //区间分类数值
        public Byte ZoneMatchFlag = 0x00;

        //温度补偿状态
        public Byte TemperatureCompensationStatus = 0x01;

        ///峰值提取算法
        public Byte PeakExtractionAlgorithm = 0x00;

        ///系数1
        public IDCard_Coefficient IDCard_Coefficient1;
        ///系数2
        public IDCard_Coefficient IDCard_Coefficient2;
        ///系数3
        public IDCard_Coefficient IDCard_Coefficient3;
        ///系数4
        public IDCard_Coefficient IDCard_Coefficient4;
        //系数5
        public IDCard_Coefficient IDCard_Coefficient5;
        ///系数6
        public IDCard_Coefficient IDCard_Coefficient6;
        ///系数7
        public IDCard_Coefficient IDCard_Coefficient7;

        ///温度补偿系数a
        public IDCard_Coefficient a;
        ///温度补偿系数b
        public IDCard_Coefficient b;


        ///报告单标题
        public string ReportTitle = string.Empty.PadLeft(16, ' ');

        ///试剂面板倒计时数值
        public Byte CountdownByMinutes = 0x00;

        ///试剂反应/检测时间
        public Byte TestTimeByMinutes = 0x00;

        ///对数处理
        public Byte LOGARITHMICProcess = 0x00;

        ///T线判读
        public Byte TLineJudge = 0x00;

        ///T线截止值
        ///与T线平均值进行比较的临界值
        public int TlineDashData = 0x00;

        ///C线判读
        public Byte CLineJudge = 0x00;

        ///C线+Sample基准值
        ///将C线和Sample的峰面积值的合计与判读值进行比较的临界值
        public int CLinePlusSampleBasevalue = 0x00;

        ///产品有效期
        public Byte ProductLifeByMonth = 0x00;

        ///批次试剂有效时间
        public IDCard_Date StartEffectiveDate;
        /// <summary>
        /// StartEffectiveDate occupies offsets 146–148 and EndEffectiveDate occupies 149–151, 3
        /// bytes each.
        /// </summary>
        public IDCard_Date EndEffectiveDate;

        ///10项物种类，一个字节代表一个物种类，取值为0x00~0xFF
        public List<IDCard_SpeciesClass> IDCard_SpeciesClasses;

        ///ID码，值范围是 0x00~0x7F :0~127
        ///质控ID码
        public Byte IDCard_ProductCode = 0x01;

        ///定量曲线模式
        public Byte IDCard_CurveMode = 0x00;

        ///定量曲线点数
        public Byte IDCard_CurveCount = 0x00;

        //第0个曲线数据
        public List<IDCard_CurveData> IDCard_CurveDatas;


        ///结论值数量
        public Byte ResultDataCount = 0x00;

        //结论
        public List<IDCard_ResultData> IDCard_ResultDatas;


        /// <summary>
        /// The cast never fails; a byte with no named member still yields an enum value, which
        /// EnumOperate then describes.
        /// </summary>
        public  EnumIDCard_CurveMode _EnumIDCard_CurveMode
        {
            get { return (EnumIDCard_CurveMode)(IDCard_CurveMode); }
        }

        public string IDCard_CurveModeString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue(_EnumIDCard_CurveMode);
            }
        }

        public  EnumIDCard_ProductCode _EnumIDCard_ProductCode
        {
            get { return (EnumIDCard_ProductCode)IDCard_ProductCode; }
        }

        public string IDCard_ProductCodeString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue(_EnumIDCard_ProductCode);
            }
        }
        /// <summary>
        /// The remaining ...String properties cast their stored byte in the same way on every read,
        /// so they always reflect the current field value.
        /// </summary>
        public string LOGARITHMICProcessString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue((EnumLOGARITHMICProcess)LOGARITHMICProcess);

            }
        }

        public string EnumTLineJudgeString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue((EnumTCLineJudge)TLineJudge);

            }
        }

        public string EnumCLineJudgeString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue((EnumTCLineJudge)CLineJudge);

            }
        }

        public string TemperatureCompensationStatusString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue((EnumTemperatureCompensationStatus)TemperatureCompensationStatus);

            }
        }

        public string PeakExtractionAlgorithmString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue((EnumPeakExtractionAlgorithm)PeakExtractionAlgorithm);

            }
        }


        /// <summary>
        /// Decodes _Data field by field at running offsets. Skip and Take return fewer bytes
        /// without throwing on a short buffer. Any exception is swallowed, which leaves the fields
        /// read so far set and the rest at their defaults or from earlier values; the method then
        /// returns false.
        /// </summary>
        public override bool PacketInitialize()
        {
            try
            {
                // index is the running read offset. Every fixed field moves it by its own size, up
                // to 163 after the product code.
                int index = 0;
                //index = 0
                #region 0 条码长度
                BarCodeLength = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                //index = 1
                #region 1-5 5个字节 条码
                BarCode = BitConverterHL.GetString(_Data.Skip(index).Take(5).ToArray(), 0, false, "GBK");
                index += 5;
                #endregion

                //index = 6
                #region 6-15 10字节 产品批号内容
                ProductBatchNumber = BitConverterHL.GetString(_Data.Skip(index).Take(10).ToArray(), 0, false, "GBK");
                index += 10;
                #endregion

                //index = 16
                #region 16 峰值编号
                PeakNumber = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                #region 17-40 峰值设置1-6 (4字节*6)
                // The list is recreated on each call, so decoding again does not append to earlier
                // entries.
                IDCard_PeakPositionDatas = new List<IDCard_PeakPositionData>();
                for (int i = 0; i < 6; i++)
                {
                    IDCard_PeakPositionData peakPositionData = new IDCard_PeakPositionData(_Data.Skip(index).Take(4).ToArray(), NetworkProtocolType.AP_Nordatix);
                    // ID records the read order; Serialize sorts by it to restore the layout.
                    peakPositionData.ID = i;
                    IDCard_PeakPositionDatas.Add(peakPositionData);
                    index += 4;
                }

                #endregion

                //index = 41
                #region 41 区间分类数值
                ZoneMatchFlag = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion
                //index = 42
                #region 42 温度补偿状态
                TemperatureCompensationStatus = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                //43
                #region 43 峰值提取算法
                PeakExtractionAlgorithm = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                #region 系数
                //index = 44
                #region 44-51 (8字节) 系数1
                IDCard_Coefficient1 = new IDCard_Coefficient(_Data.Skip(index).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);
                #endregion

                //系数2
                IDCard_Coefficient2 = new IDCard_Coefficient(_Data.Skip(index + 8).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);

                //系数3
                IDCard_Coefficient3 = new IDCard_Coefficient(_Data.Skip(index + 16).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);

                //系数4
                IDCard_Coefficient4 = new IDCard_Coefficient(_Data.Skip(index + 24).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);

                //系数5
                IDCard_Coefficient5 = new IDCard_Coefficient(_Data.Skip(index + 32).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);

                //系数6
                IDCard_Coefficient6 = new IDCard_Coefficient(_Data.Skip(index + 40).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);

                //系数7
                IDCard_Coefficient7 = new IDCard_Coefficient(_Data.Skip(index + 48).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);


                //温度补偿系数a
                a = new IDCard_Coefficient(_Data.Skip(index + 56).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);


                //温度补偿系数b
                b = new IDCard_Coefficient(_Data.Skip(index + 64).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);

                // The nine coefficient slices are read at index + 0 … index + 64 without moving
                // index. The expression totals 72, which is nine 8-byte slices, taking index from
                // 44 to 116.
                index += (4 + 3) * 3 + (4 + 4 + 3) * 4 + (4 + 3);
                #endregion

                #region 报告单标题 16字节
                // Title bytes 116–131.
                ReportTitle = BitConverterHL.GetString(_Data.Skip(index).Take(16).ToArray(), 0, false, "GBK");
                index += 16;
                #endregion

                #region 试剂板倒计时数值 1字节
                CountdownByMinutes = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion
                #region 试剂反应/检测时间 1字节
                TestTimeByMinutes = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                #region 对数处理 1字节
                LOGARITHMICProcess = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion
                #region T线判读 1字节
                TLineJudge = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                #region T线截止值 4字节
                // T-line cutoff at offsets 136–139.
                TlineDashData = BitConverterHL.ToInt32(_Data, index, true);
                index += 4;
                #endregion

                #region C线判读 1字节
                CLineJudge = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion
                #region C线+Sample基准值 4字节
                // C line plus sample base value at offsets 141–144.
                CLinePlusSampleBasevalue = BitConverterHL.ToInt32(_Data, index, true);
                index += 4;
                #endregion

                #region 产品有效期 1字节
                ProductLifeByMonth = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                #region 批次试剂有效时间 6字节
                StartEffectiveDate = new IDCard_Date(_Data.Skip(index).Take(3).ToArray(), NetworkProtocolType.AP_Nordatix);
                index += 3;

                EndEffectiveDate = new IDCard_Date(_Data.Skip(index).Take(3).ToArray(), NetworkProtocolType.AP_Nordatix);
                index += 3;
                #endregion

                #region 10项物种类 10字节
                // Ten species bytes at offsets 152–161; each entry gets a 1-byte slice and its
                // loop index as ID.
                IDCard_SpeciesClasses = new List<IDCard_SpeciesClass>();
                for (int i = 0; i < 10; i++)
                {
                    IDCard_SpeciesClass speciesClass = new IDCard_SpeciesClass(_Data.Skip(index).Take(1).ToArray(), NetworkProtocolType.AP_Nordatix);
                    speciesClass.ID = i;
                    IDCard_SpeciesClasses.Add(speciesClass);
                    index += 1;
                }
                #endregion

                #region  ID码 1字节
                // The product code sits at offset 162, the last fixed-offset field before the
                // jump.
                IDCard_ProductCode = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                // Bytes 163–253 are skipped. Curve mode is read at 254 whatever the earlier fields
                // contain, so changing an earlier field's size does not move it.
                index = 254;

                #region 定量曲线模式  0 = 线  126=点 1字节
                // Curve mode at 254 and curve count at 255; curve entries start at 256.
                IDCard_CurveMode = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion
                #region 定量曲线点数 1字节
                IDCard_CurveCount = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                #region 第0个曲线数据

                IDCard_CurveDatas = new List<IDCard_CurveData>();
                // Exactly eight curve entries are always read; IDCard_CurveCount does not limit
                // the loop.
                for (int i = 0; i < 8; i++)
                {
                    // Each curve entry gets the whole remainder of the buffer and reports how many
                    // bytes it used through Length. The entry size is not fixed, so the next
                    // offset comes from curveData.Length.
                    IDCard_CurveData curveData = new IDCard_CurveData(_Data.Skip(index).ToArray(), NetworkProtocolType.AP_Nordatix);
                    curveData.ID = i;
                    IDCard_CurveDatas.Add(curveData);
                    index += curveData.Length;
                }
                #endregion

                #region 结论值数量  1字节
                // This offset depends on the sum of the eight curve Length values.
                ResultDataCount = BitConverterHL.ToByte(_Data, index, false);
                index += 1;
                #endregion

                #region 结论  10*5 字节
                IDCard_ResultDatas = new List<IDCard_ResultData>();

                // Ten result entries are always read regardless of ResultDataCount, each sized by
                // its own Length. Bytes after the last one are ignored.
                for (int i = 0; i < 10; i++)
                {
                    IDCard_ResultData resultData = new IDCard_ResultData(_Data.Skip(index).ToArray(), NetworkProtocolType.AP_Nordatix);
                    resultData.ID = i;
                    IDCard_ResultDatas.Add(resultData);
                    index += resultData.Length;
                }
                #endregion

                //结束

            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the fields back in parse order. Null list items, coefficients and dates are
        /// skipped, so that part is shorter than the parsed layout; zeros fill up to offset 254,
        /// where the curve part starts. If a list is null,
        /// the exception is swallowed and null is returned.
        /// </summary>
        public override byte[] Serialize()
        {
            // Bytes are appended in the exact order PacketInitialize reads them; the offsets it
            // uses hold only if each part is written at its parsed size.
            List<byte> list = new List<byte>();
            try
            {
                // Written as stored, not recomputed from BarCode.
                list.Add(BarCodeLength);

                // Barcode and batch number are left-padded with '0' to 5 and 10 characters and
                // GBK-encoded, as PacketInitialize reads them.
                list.AddRange(BitConverterHL.GetBytes(BarCode.PadLeft(5, '0')));

                list.AddRange(BitConverterHL.GetBytes(ProductBatchNumber.PadLeft(10, '0')));

                list.Add(PeakNumber);

                #region 17-40 峰值设置1-6 (4字节*6)

                // Sorting by ID restores parse order even if the list was reordered.
                foreach (var item in IDCard_PeakPositionDatas.OrderBy(x => x.ID))
                {
                    if (item != null)
                        list.AddRange(item.Serialize());
                }

                #endregion

                #region 41 区间分类数值
                // Offsets 41–43 follow in the same order as decoding.
                list.Add(ZoneMatchFlag);
                #endregion

                #region 42 温度补偿状态
                list.Add(TemperatureCompensationStatus);
                #endregion

                #region 43 峰值提取算法
                list.Add(PeakExtractionAlgorithm);
                #endregion

                #region 系数

                #region Coefficient1   系数1
                // Coefficients are written 1 to 7 and then a and b, matching the nine slices
                // decoded from offset 44.
                if (IDCard_Coefficient1 != null)
                    list.AddRange(IDCard_Coefficient1.Serialize());
                #endregion

                #region  Coefficient2  系数2
                if (IDCard_Coefficient2 != null)
                    list.AddRange(IDCard_Coefficient2.Serialize());
                #endregion

                #region Coefficient3   系数3
                if (IDCard_Coefficient3 != null)
                    list.AddRange(IDCard_Coefficient3.Serialize());
                #endregion

                #region   Coefficient4  系数4
                if (IDCard_Coefficient4 != null)
                    list.AddRange(IDCard_Coefficient4.Serialize());
                #endregion

                #region Coefficient5   系数5
                if (IDCard_Coefficient5 != null)
                    list.AddRange(IDCard_Coefficient5.Serialize());
                #endregion

                #region  Coefficient6  系数6
                if (IDCard_Coefficient6 != null)
                    list.AddRange(IDCard_Coefficient6.Serialize());
                #endregion

                #region  Coefficient7  系数7
                if (IDCard_Coefficient7 != null)
                    list.AddRange(IDCard_Coefficient7.Serialize());
                #endregion

                #region Coefficienta   温度补偿系数a
                if (a != null)
                    list.AddRange(a.Serialize());
                #endregion

                #region  Coefficientb  温度补偿系数b
                if (b != null)
                    list.AddRange(b.Serialize());
                #endregion


                #endregion


                // The title is left-padded with '0' to 16 bytes in GBK, as PacketInitialize reads it.
                list.AddRange(BitConverterHL.GetBytes(ReportTitle.PadLeft(16 + ReportTitle.Length - Encoding.GetEncoding(BitConverterHL.EncodingFormat).GetByteCount(ReportTitle), '0'), false));

                // The title padding width is 16 plus the character count minus the byte count. For
                // a 4-character title whose characters take 2 bytes each, the width is 12: 8 '0'
                // characters plus 8 bytes give 16. A title over 16 bytes is not cut. If its byte
                // count exceeds 16 plus its length, PadLeft throws and null is returned.
                list.Add(CountdownByMinutes);

                list.Add(TestTimeByMinutes);

                list.Add(LOGARITHMICProcess);

                list.Add(TLineJudge);

                // With every part present, these fields land on offsets 132–145, where
                // PacketInitialize reads them.
                list.AddRange(BitConverterHL.GetBytes(TlineDashData, false));

                list.Add(CLineJudge);

                list.AddRange(BitConverterHL.GetBytes(CLinePlusSampleBasevalue, false));

                list.Add(ProductLifeByMonth);



                #region 批次试剂有效时间
                // The two dates follow ProductLifeByMonth, as in decoding.
                if (StartEffectiveDate != null)
                    list.AddRange(StartEffectiveDate.Serialize());


                if (EndEffectiveDate != null)
                    list.AddRange(EndEffectiveDate.Serialize());
                #endregion

                #region 10项物种类 10字节
                // Species entries are sorted by ID, matching read order.
                foreach (var item in IDCard_SpeciesClasses.OrderBy(x => x.ID))
                {
                    if (item != null)
                        list.AddRange(item.Serialize());
                }
                #endregion

                #region  ID码 1字节
                // With every earlier part present at its parsed size, this is byte 162 and the
                // list holds 163 bytes, so the padding below adds 91 zeros. A list longer than 254
                // makes the array size negative; the array constructor then throws and null is
                // returned.
                list.Add(IDCard_ProductCode);
                #endregion

                // Bytes 163 to 253 are not read into fields; they are written as zeros so
                // curve mode lands at offset 254, where PacketInitialize reads it.
                list.AddRange(new byte[254 - list.Count]);

                #region 定量曲线模式  0 = 线  126=点 1字节
                // This byte lands at offset 254 because of the padding above.
                list.Add(IDCard_CurveMode);
                #endregion

                #region 定量曲线点数 1字节
                list.Add(IDCard_CurveCount);
                #endregion

                #region 第0个曲线数据
                // Entries are written back to back. Because PacketInitialize steps by each entry's
                // Length, each serialized entry must be exactly that long to read back correctly.
                foreach (var item in IDCard_CurveDatas.OrderBy(x => x.ID))
                {
                    if (item != null)
                        list.AddRange(item.Serialize());
                }

                #endregion
                #region 结论值数量  1字节
                // Written as stored, not recomputed from the result list's count.
                list.Add(ResultDataCount);
                #endregion

                #region 结论  10*5 字节
                // Results are written in ID order after the count byte, mirroring the ten-entry
                // read loop.
                foreach (var item in IDCard_ResultDatas.OrderBy(x => x.ID))
                {
                    if (item != null)
                        list.AddRange(item.Serialize());
                }
                #endregion

            }
            catch
            {
                return null;
            }
            return list.ToArray();
        }
    }
}
