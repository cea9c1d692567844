/*
 * Collects the parameters of one connection request, either from a native ExchangeRequestStruct or
 * from a command line. Both routes feed WorkSpace.AnalyzeInputParams. The parameterless
 * constructor sets the defaults, which the command-line constructor then overrides argument by
 * argument.
 */
using System;
using System.Linq;

namespace MelneRel.Data
{
    public class DaldevanRequestParams
    {
        public bool bIsFirstInstance;

        public bool bRequestFromDALDEVAN;

        public string ProjectName;
        public string memberGUID;
        public int memberEnd;
        public bool runInBackground;
        public bool solve;

        public bool testMode;
        public string fullRcnFileName;
        public string fullNameOutputTestFile;
        public string fullNameFileWithCalcParams;

        //--------------------------------------------------
        public unsafe DaldevanRequestParams(ExchangeRequestStruct* exRequest)
        {
            bIsFirstInstance = false;

            bRequestFromDALDEVAN = true;

            // new string(char*) copies characters up to the first null character in each buffer.
            ProjectName = new string(exRequest->rcFile);
            memberGUID = new string(exRequest->memberGUID);
            memberEnd = exRequest->memberEnd;
            runInBackground = exRequest->runInBackground != 0;
            solve = exRequest->solve != 0;

            testMode = false;

            fullRcnFileName = "";
            fullNameOutputTestFile = "";
            fullNameFileWithCalcParams = "";
        }
        //--------------------------------------------------
        /// Command line of a request: exe, project name (the .rcn without its extension), member GUID, member end,
        /// then the switches -b (run in background), -c (solve), -d (from DALDEVAN) and -t rcn output params (test
        /// mode); the pair -s 0 (FormMain.SilentMode) may stand anywhere and is skipped.
        public DaldevanRequestParams(string[] arguments)
            : this()
        {
            // The search starts at index 1, so the exe slot is never taken for "-s". For example,
            // {exe, proj, guid, 2, -s, 0, -c} becomes {exe, proj, guid, 2, -c}. An "-s" not
            // followed by "0" is left in place, and the switch loop ignores it.
            int silent = Array.IndexOf(arguments, "-s", 1);
            if (silent > 0 && silent + 1 < arguments.Length && arguments[silent + 1] == "0")
                arguments = arguments.Take(silent).Concat(arguments.Skip(silent + 2)).ToArray();
            ProjectName = arguments.Length > 1 ? arguments[1] : "";
            // This is overwritten when a complete -t group follows.
            fullRcnFileName = ProjectName + ".rcn";
            memberGUID = arguments.Length > 2 ? arguments[2] : memberGUID;
            // TryParse sets memberEnd to 0 on failure, so -1 is restored explicitly. With three or
            // fewer arguments, the -1 from the default constructor stays.
            if (arguments.Length > 3 && !int.TryParse(arguments[3], out memberEnd))
                memberEnd = -1;
            for (int i = 4; i < arguments.Length; i++)
            {
                switch (arguments[i])
                {
                    case "-b": runInBackground = true; break;
                    case "-c": solve = true; break;
                    case "-d": bRequestFromDALDEVAN = true; break;
                    case "-t":
                        // A -t needs three more arguments. Otherwise test mode stays off and any
                        // following arguments are scanned as switches.
                        if (i + 3 < arguments.Length)
                        {
                            testMode = true;
                            fullRcnFileName = arguments[++i];
                            fullNameOutputTestFile = arguments[++i];
                            fullNameFileWithCalcParams = arguments[++i];
                        }
                        break;
                }
            }
        }
        //--------------------------------------------------
        public DaldevanRequestParams()
        {
            // The test-mode file names are not assigned here and stay null until the command-line
            // constructor fills them.
            bIsFirstInstance = true;
            bRequestFromDALDEVAN = false;

            ProjectName = "";
            memberGUID = "EmptyMemberID";
            memberEnd = -1;
            runInBackground = false;
            solve = false;
        }
        //--------------------------------------------------
    }
}
