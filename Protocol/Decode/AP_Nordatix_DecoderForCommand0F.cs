/*
 * Reads the first byte of a payload as an EnumWriteIDCardResultType and exposes it, along with a
 * DecodeResult list that each decode resets to empty. ToString returns the enum value's
 * description via Common.EnumOperate.
 */
using System;
using System.Collections.Generic;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 写ID卡解析类
    /// </summary>
    public class AP_Nordatix_DecoderForCommand0F : AP_Nordatix_Decoder
    {
        #region 变量
        /// <summary>
        /// Starts as the write-failure value, so an instance that has never decoded reports
        /// failure.
        /// </summary>
        protected EnumWriteIDCardResultType enumWriteIDCardResultType = EnumWriteIDCardResultType.ID卡数据写入失败;
        public EnumWriteIDCardResultType EnumWriteIDCardResultType
        {
            get { return enumWriteIDCardResultType; }
        }

        protected List<float> decodeResult = new List<float>();
        public List<float> DecodeResult
        {
            get { return decodeResult; }           
        }
        #endregion

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="dataIn"></param>
        /// <returns></returns>
        public override bool Decode(byte[] dataIn)
        {
            try
            {
                // An empty payload leaves the previous result in place and still returns true. A
                // byte with no matching enum member is kept as its raw number, and a null payload
                // is caught and returns false.
                if (dataIn.Length >=1 )
                {
                    enumWriteIDCardResultType = (EnumWriteIDCardResultType)dataIn[0];
                   
                }
                decodeResult = new List<float>();
            }
            catch
            { 
                return false;
            }

            return true;
        }

        public override String ToString()
        {
            return Common.EnumOperate.GetDescriptionFromEnumValue(this.EnumWriteIDCardResultType);
        }
    }
}
