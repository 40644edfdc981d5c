/*
 * Bundles a test result history with its A4 print data and single-channel LIS upload protocol
 * objects so they can be passed around as one value.
 */
namespace BELTEDEX
{
    using BELTEDEX.Model;
    using BELTEDEX.Protocol;
    using BELTEDEX.Protocol.ApplicationProtocol;

    public class TestResultEx
    {
        public TestResultHistory _TestResultHistory;

        public AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct;

        public AP_SingleChannelUploadLISProtocol AP_SingleChannelUploadLISProtocol;

        /// <summary>
        /// Stores the three references as given, with no null checks or copying.
        /// </summary>
        public TestResultEx(TestResultHistory _TestResultHistory, AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct, AP_SingleChannelUploadLISProtocol AP_SingleChannelUploadLISProtocol)
        {
            this._TestResultHistory = _TestResultHistory;
            this.AP_Nordatix_A4PrintDataStruct = AP_Nordatix_A4PrintDataStruct;
            this.AP_SingleChannelUploadLISProtocol = AP_SingleChannelUploadLISProtocol;
        }
    }
}
