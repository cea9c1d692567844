
/*
 * A plain result object that WorkSpace.AnalyzeInputParams fills to tell the caller which steps of
 * a request to carry out, plus the file names, member data and message those steps need. Every
 * flag starts false and every string starts empty or at a placeholder, so each branch of the
 * analysis sets only the flags it wants. ToString lists every field on its own line, in groups
 * split by dashed lines.
 */
namespace MelneRel.Data
{
    /// Used to return info about what should be done according to current DALDEVAN-Connection parameters
    public class DaldevanRequestActions
    {
        /// <summary>
        /// Set together with sMessage when a needed RCN file is missing, for example when a
        /// connection is to be made active but its file does not exist.
        /// </summary>
        public bool bError;
        public bool bSaveRequest;
        public bool bSendMessage1;

        /// <summary>
        /// bOpenInterface is also set in the run-without-UI mode and in the old-scheme path.
        /// bOpenDialogs is set only in the old-scheme path.
        /// </summary>
        public bool bOpenInterface;
        public bool bOpenDialogs;

        /// <summary>
        /// Only one of the two is set in each branch where the RCN file may be absent: the exchange
        /// file is read when the RCN file does not exist, and the RCN file when it does.
        /// </summary>
        public bool bReadExchangeFile;
        public bool bReadRCNFile;

        public bool bRequestFromDaldevan;

        /// <summary>
        /// bSetActiveConn is set when the request names a member end other than -1, or in the
        /// branch where the member GUID matches the all-zero literal.
        /// </summary>
        public bool bSetActiveConn;
        public bool bSolve;
        public bool bWriteRCNFile;
        public bool bSendMessage2;
        public bool bCloseRC;

        #region Exchange file (data between rc and v3drf)
        public string ExchangeFile;
        #endregion



        #region Ram copy of rcn file
        /// <summary>
        /// Holds the project name with ".rcn" added, not the file contents.
        /// </summary>
        public string RCNFile;

        public string memberGUID;
        /// <summary>
        /// -1 means no member end was given. It matches the default in DaldevanRequestParams.
        /// </summary>
        public int memberEnd;
        #endregion

        #region Message to v3drf
        public string sMessage;
        #endregion

        #region testMode
        /// <summary>
        /// The constructor does not assign these fields, so testMode stays false and the three
        /// names stay null unless AnalyzeInputParams copies them from the request.
        /// </summary>
        public bool testMode;
        public string fullRcnFileName;
        public string fullNameOutputTestFile;
        public string fullNameFileWithCalcParams;
        #endregion

        public DaldevanRequestActions()
        {
            bError = false;
            bSaveRequest = false;
            bSendMessage1 = false;

            bOpenInterface = false;
            bOpenDialogs = false;

            bReadExchangeFile = false;
            bReadRCNFile = false;

            bRequestFromDaldevan = false;

            bSetActiveConn = false;
            bSolve = false;
            bWriteRCNFile = false;
            bSendMessage2 = false;
            bCloseRC = false;

            ExchangeFile = "";
            RCNFile = "";

            memberGUID = "EmptyMemberID";
            memberEnd = -1;

            sMessage = "";
        }

        public override string ToString()
        {
            // Concatenating a null string adds nothing, so test-mode names that were never set
            // print as empty values.
            string s = "";
            s += "bError - " + bError.ToString() + "\n";
            s += "bSaveRequest - " + bSaveRequest.ToString() + "\n";
            s += "bSendMessage1 - " + bSendMessage1.ToString() + "\n";

            s += "bOpenInterface - " + bOpenInterface.ToString() + "\n";
            s += "bOpenDialogs - " + bOpenDialogs.ToString() + "\n";

            s += "bReadExchangeFile - " + bReadExchangeFile.ToString() + "\n";
            s += "bReadRCNFile - " + bReadRCNFile.ToString() + "\n";

            s += "bRequestFromDaldevan - " + bRequestFromDaldevan.ToString() + "\n";

            s += "bSetActiveConn - " + bSetActiveConn.ToString() + "\n";
            s += "bSolve - " + bSolve.ToString() + "\n";
            s += "bWriteRCNFile - " + bWriteRCNFile.ToString() + "\n";
            s += "bSendMessage2 - " + bSendMessage2.ToString() + "\n";
            s += "bCloseRC - " + bCloseRC.ToString() + "\n";
            s += "- - - - - - - - - - - - - - - - - - " + "\n";
            
            s += "ExchangeFile - " + ExchangeFile + "\n";
            s += "RCNFile - " + RCNFile + "\n";

            s += "memberGUID - " + memberGUID + "\n";
            s += "memberEnd - " + memberEnd + "\n";

            s += "sMessage - " + sMessage + "\n";
            s += "- - - - - - - - - - - - - - - - - - " + "\n";

            s += "testMode - " + testMode + "\n";
            s += "fullRcnFileName - " + fullRcnFileName + "\n";
            s += "fullNameOutputTestFile - " + fullNameOutputTestFile + "\n";
            s += "fullNameFileWithCalcParams - " + fullNameFileWithCalcParams + "\n";

            return s;
        }
    }
}
