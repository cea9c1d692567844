/*
 * Static hub over the native application kernel and its view controllers, plus the managed shared
 * services: report manager, cookie store, recent files, events, images and properties. Each
 * accessor that needs the kernel first calls InitKernel(false) when _kernel is null, resetting
 * MessageTo3drfSent. So the first touch of any of these members creates the kernel, whatever order
 * callers use. Controller pointers are obtained once through _kernel->AddController and cached,
 * and managed services are created on first read. AnalyzeInputParams turns a DaldevanRequestParams
 * into a DaldevanRequestActions flag set. After StopRequestActions it returns null instead.
 */
using System;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;
using MelneRel.Reporter;
using System.Windows.Xps;
using System.Windows.Markup;
using System.IO;
using System.Linq;
using System.Windows;

using MelneRel;
using MelneRel.Common;

namespace MelneRel.Data
{
    public partial class WorkSpace
    {
        #region private conteiner

        /// <summary>
        /// Null until the first lazy InitKernel(false). Every pointer member below depends on it.
        /// </summary>
        private unsafe static AppMain* _kernel = null;

        private unsafe static AppParams* _params = null;

        private unsafe static Notifier* _notifier = null;

        private static RecentFileTable _files = null;

        private static MelneRel.Common.EventManager _events = null;

        private static ImageStore _images = null;

        private static ApplicationProperties _appProperties = null;

        private static bool _dataBasesLoaded = false;

        private static bool _usePreviews = false;

        /// <summary>
        /// Each controller pointer is filled by one AddController call with its view type and then
        /// reused, so repeated property reads do not register more controllers.
        /// </summary>
        private unsafe static AppControllerViewNewConn* _ctrlNewConn = null;

        private unsafe static AppControllerViewAccessibleAction* _ctrlShell = null;

        private unsafe static AppControllerViewForm* _ctrlForm = null;

        private unsafe static AppControllerViewInfo* _ctrlInfo = null;

        private unsafe static AppControllerViewExplorer* _ctrlExplorer = null;

        private unsafe static AppControllerViewPreferences* _ctrlPref = null;

        private unsafe static AppControllerViewMultiView* _ctrlView = null;

        private unsafe static AppControllerViewGrid* _ctrlGrid = null;

        private unsafe static AppControllerViewUnits* _ctrlUnits = null;

        private unsafe static AppControllerViewAction* _ctrlAction = null;

        private unsafe static DrawingSetting* _gdiSetting = null;

        private static ReportManager _reportManager = null;

        public static bool IamPrinting = false;

        private static CookieStore _cookiesStore;

        /// <summary>
        /// Reset to false whenever the kernel is created lazily by a member of this class.
        /// </summary>
        public static bool MessageTo3drfSent;

        public static string ShellVersion = "3.0.0";

        #endregion

        /// <summary>
        /// The run mode written here decides two things in AnalyzeInputParams: whether the
        /// run-without-UI branch is taken, and whether the old scheme sends message 1.
        /// </summary>
        public static unsafe void SetAppRunType(T_RSAppTypeRun e)
        {
            if (_kernel == null)
            {
                MessageTo3drfSent = false;
                InitKernel(false);
            }
            _kernel->mAppMode = e;
        }
        public static unsafe T_RSAppTypeRun GetAppRunType()
        {
            if (_kernel == null)
            {
                MessageTo3drfSent = false;
                InitKernel(false);
            }
            return _kernel->mAppMode;
        }

        public static unsafe void SetUserInterfaceType(T_RSTypeUserInteface runType)
        {
            if (_kernel == null)
            {
                MessageTo3drfSent = false;
                InitKernel(false);
            }
            _kernel->mUserInteface = runType;
        }

        public static unsafe T_RSTypeUserInteface GetUserInterfaceType()
        {
            if (_kernel == null)
            {
                MessageTo3drfSent = false;
                InitKernel(false);
            }
            return _kernel->mUserInteface;
        }

        /// <summary>
        /// On OK it shows a wait cursor, switches to standalone mode and loads the chosen .rcn
        /// file. On cancel it only makes sure a current project exists.
        /// </summary>
        public static unsafe void OpenProject(System.Windows.Forms.Form form)
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "Connection Project files (*.rcn)|*.rcn";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                form.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                if (_kernel == null)
                {
                    MessageTo3drfSent = false;
                    InitKernel(false);
                }

                _kernel->mAppMode = T_RSAppTypeRun.rsAppRunStandalone;

                LoadProjectFile(dialog.FileName);
                form.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                if (_kernel == null)
                {
                    MessageTo3drfSent = false;
                    InitKernel(false);
                }

                int _index = _kernel->mCurrentProjectIndex;
                // An index of -1 or an empty slot means there is no current project, so a new one
                // is created.
                if (_index == -1 || _kernel->GetProjectAt(_index) == null)
                {
                    CreateNewProject();
                }
            }
        }

        /// Get amount of connections in project
        public static unsafe int GetConnCount(AppProject* project)
        {
            // Sums, over all groups of the project, the entries in each group's action list.
            int i;
            int count = 0;
            int* conns;
            int nGroups = project->GetSize();
            for (i = 0; i < nGroups; ++i)
            {
                // Reads the first two ints of the list as its start and end addresses. Their byte
                // distance shifted right by 2 counts 4-byte entries. For example, start 1000 and
                // end 1012 give 12 >> 2 = 3.
                conns = (int*)&(project->GetElementAt(i)->mActions.mList);
                count += (conns[1] - conns[0]) >> 2;
            }
            return count;
        }

        /// <summary>
        /// Does nothing for a null or modified connection, or one without a cached result.
        /// Otherwise, only when the calculation mode or system mode is not OK, it shows the result
        /// through ViewController and raises the calc event for the sender.
        /// </summary>
        public static unsafe void ActualiseCalc(AppConnController* conn, object sender)
        {
            if (conn == null)
                return;

            if (conn->IsModified())
                return;

            CalcConnResult* result = conn->GetCachedCalcResult();
            if (result == null)
                return;

            if (result->mCalcMode != CalcConnResult.rcCalcOk ||
                result->mSystemMode != CalcConnResult.rsSysOk)
            {
                ViewController->DisplayConnectionCalcResult(conn, true);
                EventsManager.RaiseCalcEvent(sender);
            }
        }

        #region static properties


        public static unsafe bool UsePreviews
        {
            get
            {
                return _usePreviews;
            }
        }

        /// <summary>
        /// Created on first read. Assigning null makes the next read create a fresh manager.
        /// ReportManager itself reads page settings through this property, so replacing it changes
        /// which settings ValidPage and PrintReport consult.
        /// </summary>
        public static ReportManager PrintManager
        {
            get
            {
                if (_reportManager == null)
                {
                    _reportManager = new ReportManager();
                }
                return _reportManager;
            }
            set
            {
                _reportManager = value;
            }
        }

        /// <summary>
        /// The same store is handed to every XmlReporter that ReportManager.CreateReportXml
        /// creates.
        /// </summary>
        public static MelneRel.Common.CookieStore CookiesStore
        {
            get
            {
                if (_cookiesStore == null)
                {
                    _cookiesStore = new MelneRel.Common.CookieStore();
                }
                return _cookiesStore;
            }
            set
            {
                _cookiesStore = value;
            }
        }

        public static RecentFileTable RecentFilesManager
        {
            get
            {
                if (_files == null)
                {
                    _files = new RecentFileTable();
                }
                return _files;
            }
            set
            {
                _files = value;
            }
        }

        
        public static MelneRel.Common.EventManager EventsManager
        {
            get
            {
                if (_events == null)
                {
                    _events = new MelneRel.Common.EventManager();
                }
                return _events;
            }
            set
            {
                _events = value;
            }
        }

        public static ImageStore ImagesStore
        {
            get
            {
                if (_images == null)
                {
                    _images = new ImageStore();
                }
                return _images;
            }
            set
            {
                _images = value;
            }
        }

        /// <summary>
        /// There is no setter, so one instance lives for the process. AnalyzeInputParams builds the
        /// exchange file path from its ExchangeFileDir and ExchangeFileName.
        /// </summary>
        public static ApplicationProperties AppProperties
        {
            get
            {
                if (_appProperties == null)
                {
                    _appProperties = new ApplicationProperties();
                }
                return _appProperties;
            }
        }

        public static unsafe AppMain* Kernel
        {
            get { if (_kernel == null) { MessageTo3drfSent = false; InitKernel(false);} return _kernel; }
        }

        /// <summary>
        /// Every controller property below follows this pattern: create the kernel if needed,
        /// register the controller once with its view type, and return the cached pointer.
        /// </summary>
        public static unsafe AppControllerViewNewConn* NewConnController
        {
            get
            {
                if (_ctrlNewConn == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlNewConn = (AppControllerViewNewConn*)_kernel->AddController(T_RSAppTypeView.RS_AS_NEW_CONN);                                
                }
                return _ctrlNewConn;
            }
        }
        
        public static unsafe AppControllerViewAccessibleAction* ShellController
        {
            get
            {
                if (_ctrlShell == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlShell = (AppControllerViewAccessibleAction*)_kernel->AddController(T_RSAppTypeView.RS_AS_SHELL);                                
                }
                return _ctrlShell;
            }
        }

        public static unsafe AppControllerViewForm* FormController
        {
            get
            {
                if (_ctrlForm == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlForm = (AppControllerViewForm*)_kernel->AddController(T_RSAppTypeView.RS_AS_FORM);                                
                }
                return _ctrlForm;
            }
        }

        public static unsafe AppControllerViewInfo* InfoController
        {
            get
            {
                if (_ctrlInfo == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlInfo = (AppControllerViewInfo*)_kernel->AddController(T_RSAppTypeView.RS_AS_INFO);
                }
                return _ctrlInfo;
            }
        }

        public static unsafe AppControllerViewExplorer* ExplorerController
        {
            get
            {
                if (_ctrlExplorer == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlExplorer = (AppControllerViewExplorer*)_kernel->AddController(T_RSAppTypeView.RS_AS_PROJ_MGR);
                }
                return _ctrlExplorer;
            }
        }
        /// <summary>
        /// ActualiseCalc uses this controller to show calculation results.
        /// </summary>
        public static unsafe AppControllerViewMultiView* ViewController
        {
            get
            {
                if (_ctrlView == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlView = (AppControllerViewMultiView*)_kernel->AddController(T_RSAppTypeView.RS_AS_MULT_VIEW);
                }
                return _ctrlView;
            }
        }
        public static unsafe AppControllerViewPreferences* PreferencesController
        {
            get
            {
                if (_ctrlPref == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlPref = (AppControllerViewPreferences*)_kernel->AddController(T_RSAppTypeView.RS_AS_PREFER);
                }
                return _ctrlPref;
            }
        }
        public static unsafe AppControllerViewGrid* GridController
        {
            get
            {
                if (_ctrlGrid == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlGrid = (AppControllerViewGrid*)_kernel->AddController(T_RSAppTypeView.RS_AS_GRID);
                }
                return _ctrlGrid;
            }
        }
        public static unsafe AppControllerViewUnits* UnitsController
        {
            get
            {
                if (_ctrlUnits == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlUnits = (AppControllerViewUnits*)_kernel->AddController(T_RSAppTypeView.RS_AS_UNITS);
                }
                return _ctrlUnits;
            }
        }

        public static unsafe AppControllerViewAction* ActionController
        {
            get
            {
                if (_ctrlAction == null)
                {
                    if (_kernel == null)
                    {
                        MessageTo3drfSent = false;
                        InitKernel(false);
                    }
                    _ctrlAction = (AppControllerViewAction*)_kernel->AddController(T_RSAppTypeView.RS_AS_ACTION);
                }
                return _ctrlAction;
            }
        }
        /// <summary>
        /// Besides making sure the kernel exists, reading this also creates the event manager if it
        /// is missing, and only then returns the flag.
        /// </summary>
        public static unsafe bool DataBasesLoaded
        {
            get
            {
                if (_kernel == null)
                {
                    MessageTo3drfSent = false;
                    InitKernel(false);
                }

                if (_events == null)
                {
                    _events = new MelneRel.Common.EventManager();
                }

                return _dataBasesLoaded;
            }
        }

        #endregion

        #region public functions

        /// Anlyze input params and return DaldevanRequestActions with flags of actions which Daldevan-Connection should do
        public static unsafe DaldevanRequestActions AnalyzeInputParams(DaldevanRequestParams req)
        {
            // Once StopRequestActions has run, callers get null instead of an action set and must
            // handle it.
            if (_stopRequestActions)
                return null;
            
            DaldevanRequestActions res = new DaldevanRequestActions();

            if (_kernel == null)
            {
                MessageTo3drfSent = false;
                InitKernel(false);
            }
            // In run-without-UI mode only opening, reading the RCN file and an optional solve are
            // requested. The RCN name comes from fullRcnFileName, and ExchangeFile and RCNFile
            // stay empty.
            if (_kernel->mAppMode == T_RSAppTypeRun.rsAppRunWithoutUI)
            {
                res.bOpenInterface = true;
                res.bReadRCNFile = true;
                res.bCloseRC = false;
                res.bSolve = req.solve;
                res.fullRcnFileName = req.fullRcnFileName;
                return res;
            }

            bool testMode = req.testMode;
            // A test-mode request only carries its three file names over. No action flag is set,
            // and the exchange and RCN fields stay empty.
            if (testMode)
            {
                res.testMode = testMode;
                res.fullRcnFileName = req.fullRcnFileName;
                res.fullNameOutputTestFile = req.fullNameOutputTestFile;
                res.fullNameFileWithCalcParams = req.fullNameFileWithCalcParams;
            }
            else
            {

                // A UI counts as present only in rsAppRunWithUI mode. This decides bSendMessage1
                // in the old scheme.
                bool uiInterfaceExists = (GetAppRunType() == T_RSAppTypeRun.rsAppRunWithUI);

                res.ExchangeFile = AppProperties.ExchangeFileDir + AppProperties.ExchangeFileName;
                String rcnFile = req.ProjectName + ".rcn";
                res.RCNFile = rcnFile;

                res.memberGUID = req.memberGUID;
                res.memberEnd = req.memberEnd;

                res.bRequestFromDaldevan = req.bRequestFromDALDEVAN;

                // (*) 1. Request from 3drf / V3dAdmin - GUI (OldScheme)
                // --------------------------------------
                if (!req.bRequestFromDALDEVAN)
                {
                    res.bSaveRequest = true;                // RccAs OLd Scheme
                    if (uiInterfaceExists)
                    {
                        res.bSendMessage1 = true;            // RccAs OLd Scheme     
                        res.sMessage = "";                   // RccAs OLd Scheme
                    }

                    res.bOpenInterface = true;              // RccAs OLd Scheme
                    res.bOpenDialogs = true;                // RccAs OLd Scheme

                    if (req.ProjectName.Length > 0)
                    {
                        res.bReadRCNFile = true;             // RccAs OLd Scheme
                    }
                    return res;
                }

                    // (*) 2. Request from 3drf / V3dAdmin as DALDEVAN-Connect 
                    // ---------------------------------------
                else
                {
                    // File.Exists resolves a name without a directory against the process working
                    // directory, and returns false for an empty name.
                    bool fileRccExists = System.IO.File.Exists(rcnFile);

                    // In background mode the request is saved, solved, written back and answered
                    // with message 2, and the exchange file is always read. Only the first
                    // instance also gets bCloseRC.
                    if (req.runInBackground)
                    {
                        res.bSaveRequest = true;
                        res.bSolve = true;
                        res.bWriteRCNFile = true;
                        res.bSendMessage2 = true;

                      if (req.bIsFirstInstance)
                        {
                            res.bReadExchangeFile = true;
                            res.bCloseRC = true;
                        }
                        else
                        {
                            res.bReadExchangeFile = true;
                        }
                        // runInBackground is true in this branch, so the interface is not opened.
                        res.bOpenInterface = !req.runInBackground;
                        return res;

                    }
                    else
                    {
                        res.bOpenInterface = true;

                        // (*) 2.1. Set connection as active (memberEnd != -1) 
                        // ----------------------------------------------------
                        if (req.memberEnd != -1)
                        {
                            if (fileRccExists == false)
                            {
                                res.bError = true;
                                res.sMessage = "RCN file does not exist.";
                            }
                            else
                            {
                                res.bSaveRequest = true;                // RccAs OLd Scheme
                                res.bReadRCNFile = true;                // RccAs OLd Scheme
                                res.bSetActiveConn = true;              // RccAs OLd Scheme                  
                            }
                            return res;
                        }

                        // Here memberEnd is already -1. When the GUID matches this literal, the
                        // request is still saved and an active connection is still set. The RCN
                        // file is read when it exists, and otherwise the exchange file is read and
                        // the error is flagged.
                        if (res.memberGUID.Equals("00000000-0000-0000-0000-000000000000")) // wrong connection
                        {
                            if (fileRccExists == false)
                            {
                                res.bError = true;
                                res.sMessage = "RCN file does not exist.";
                            }
                            res.bSaveRequest = true;
                            res.memberEnd = -1;
                            res.bReadRCNFile = fileRccExists;
                            res.bSetActiveConn = true;

                            res.bReadExchangeFile = (!fileRccExists);

                            res.bCloseRC = false;
                            res.bSolve = false;
                            return res;
                        }


                        // (*) 2.2. Solve and to 3drf
                        // ---------------------------------------------------   
                        res.bSaveRequest = true;
                        res.bReadExchangeFile = true;
                        res.bSolve = req.solve;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Forces standalone mode and latches the stop flag, so later AnalyzeInputParams calls
        /// return null.
        /// </summary>
        public static unsafe void StopRequestActions()
        {
            if (_kernel == null)
            {
                MessageTo3drfSent = false;
                InitKernel(false);
            }
            _kernel->mAppMode = T_RSAppTypeRun.rsAppRunStandalone;
            _stopRequestActions = true;
        }

        public static bool IsRequestStoped()
        {
            return _stopRequestActions;
        }

        public static void CheckSplCalcLib()
        {
        }

        #endregion

        private static bool _stopRequestActions = false;
    }
};
