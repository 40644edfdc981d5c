namespace BELTEDEX
{
    using BELTEDEX.Model;
    using BELTEDEX.Protocol;
    using BELTEDEX.Protocol.ApplicationProtocol;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Bundles one stored result with its A4 print structure and its LIS upload packet. The
    /// constructor stores the three references as passed, with no null checks.
    /// </summary>
    public class TestResultEx
    {
        public BELTEDEX.Model.TestResultHistory _TestResultHistory;

        public BELTEDEX.Protocol.AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct;

        public BELTEDEX.Protocol.ApplicationProtocol.AP_SingleChannelUploadLISProtocol AP_SingleChannelUploadLISProtocol;

        public TestResultEx(BELTEDEX.Model.TestResultHistory _TestResultHistory, BELTEDEX.Protocol.AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct, BELTEDEX.Protocol.ApplicationProtocol.AP_SingleChannelUploadLISProtocol AP_SingleChannelUploadLISProtocol)
        {
            this._TestResultHistory = _TestResultHistory;
            this.AP_Nordatix_A4PrintDataStruct = AP_Nordatix_A4PrintDataStruct;
            this.AP_SingleChannelUploadLISProtocol = AP_SingleChannelUploadLISProtocol;
        }
    }
}
