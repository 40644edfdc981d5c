/*
 * Holds one test-result history record together with its A4 print data and its single-channel LIS
 * upload structure. The constructor stores the three values exactly as passed, without any checks.
 */
using BELTEDEX.Model;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.ApplicationProtocol;

namespace BELTEDEX
{
    public class TestResultEx
    {
        public TestResultHistory _TestResultHistory;
        public AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct;

        /// <summary>
        /// 单通道上传结构体
        /// </summary>
        public AP_SingleChannelUploadLISProtocol AP_SingleChannelUploadLISProtocol;

        public TestResultEx(TestResultHistory _TestResultHistory, AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct, AP_SingleChannelUploadLISProtocol AP_SingleChannelUploadLISProtocol)
        {
            this._TestResultHistory = _TestResultHistory;
            this.AP_Nordatix_A4PrintDataStruct = AP_Nordatix_A4PrintDataStruct;
            this.AP_SingleChannelUploadLISProtocol = AP_SingleChannelUploadLISProtocol;
        }
    }
}
