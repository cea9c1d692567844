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

            ProjectName = new string((sbyte*)exRequest/*rcFile*/);
            memberGUID = new string((sbyte*)((byte*)exRequest + 260)/*member*/);
            memberEnd = *((int*)((byte*)exRequest + 300));
            runInBackground = (*((int*)((byte*)exRequest + 304))) == 0 ? false : true;
            solve = (*((int*)((byte*)exRequest + 308))) == 0 ? false : true;

            testMode = false;

            string s = "";

            fullRcnFileName = s;
            fullNameOutputTestFile = s;
            fullNameFileWithCalcParams = s;
        }
        //--------------------------------------------------
        public DaldevanRequestParams()
        {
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
