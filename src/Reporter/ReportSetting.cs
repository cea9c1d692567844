/*
 * Holds the report's print options: which sections to print, the limit-state view, a load
 * combination id and a list of integers. The constructor creates the empty list and then calls
 * Load. Load reads ten options from the "Print" section of Config and supplies a default for each
 * missing key. Save writes the same ten keys back, so property changes persist only once Save is
 * called. LoadCombinationId and PrintedList are neither loaded nor saved, so they last only as
 * long as the object.
 */
using System;
using System.Drawing.Printing;
using System.Collections.Generic;
using MelneRel.Common;

namespace MelneRel.Reporter
{
    public class ReportSetting : IDisposable
    {
        #region Variables

        /// <summary>
        /// Not read by Load or written by Save, so it starts at 0 in each new instance until a
        /// caller sets it.
        /// </summary>
        private Int32 _loadCombinationId;
        private bool _printGlobalDescription;
        private bool _printGlobalSolutionOptions;
        private bool _printExplorerSummary;
        private bool _print2DViews;
        private bool _print3DViews;
        private bool _printConnectionProperties;
        private bool _printLimitStateReport;
        private LimitStateReportViews _limitStateReportView;
        private bool _printMembersReport;
        private bool _printComponentsReport;
        /// <summary>
        /// Created by the constructor, so it is non-null unless the setter is given null.
        /// </summary>
        private List<Int32> _printedList;
  
        #endregion

        #region Constructor

        public ReportSetting()
        {
            _printedList = new List<Int32>();
            // Load runs on every construction, so a new instance reflects stored settings rather
            // than the field defaults.
            Load();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Key names must match those in Save. Defaults differ per key: for example, a missing
        /// "GlobalDescription" gives true and a missing "ExplorerSummary" gives false.
        /// </summary>
        public void Load()
        {
            _printGlobalDescription = Config.GetValue("Print", "GlobalDescription", true);
            _printGlobalSolutionOptions = Config.GetValue("Print", "GlobalSolutionOptions", true);
            _printExplorerSummary = Config.GetValue("Print", "ExplorerSummary", false);
            _print2DViews = Config.GetValue("Print", "Print2DViews", false);
            _print3DViews = Config.GetValue("Print", "Print3DViews", false);
            _printConnectionProperties = Config.GetValue("Print", "ConnectionProperties", true);
            _printLimitStateReport = Config.GetValue("Print", "LimitStateReport", true);
            // The view is stored as an int and cast to the enum, with 2 used when the key is
            // missing; a C# enum cast accepts any int, whether or not it names a member.
            _limitStateReportView = (LimitStateReportViews)Config.GetValue("Print", "StateReportView", 2);
            _printMembersReport = Config.GetValue("Print", "MembersReport", false);
            _printComponentsReport = Config.GetValue("Print", "ComponentsReport", false);
        }

        /// <summary>
        /// Writes exactly the keys Load reads, so Save followed by Load round-trips all ten print
        /// options.
        /// </summary>
        public void Save()
        {
            Config.SetValue("Print", "GlobalDescription", _printGlobalDescription);
            Config.SetValue("Print", "GlobalSolutionOptions", _printGlobalSolutionOptions);
            Config.SetValue("Print", "ExplorerSummary", _printExplorerSummary);
            Config.SetValue("Print", "Print2DViews", _print2DViews);
            Config.SetValue("Print", "Print3DViews", _print3DViews);
            Config.SetValue("Print", "ConnectionProperties", _printConnectionProperties);
            Config.SetValue("Print", "LimitStateReport", _printLimitStateReport);
            // Written as an int so that Load's integer read and enum cast give back the same
            // value.
            Config.SetValue("Print", "StateReportView", (int)_limitStateReportView);
            Config.SetValue("Print", "MembersReport", _printMembersReport);
            Config.SetValue("Print", "ComponentsReport", _printComponentsReport);
        }

        #endregion

        #region Properties

        public Int32 LoadCombinationId
        {
            get { return _loadCombinationId; }
            set { _loadCombinationId = value; }
        }

        public Boolean PrintGlobalDescription
        {
            get { return _printGlobalDescription; }
            set { _printGlobalDescription = value; }
        }

        public Boolean PrintGlobalSolutionOptions
        {
            get { return _printGlobalSolutionOptions; }
            set { _printGlobalSolutionOptions = value; }
        }

        public Boolean PrintExplorerSummary
        {
            get { return _printExplorerSummary; }
            set { _printExplorerSummary = value; }
        }

        public Boolean Print2DViews
        {
            get { return _print2DViews; }
            set { _print2DViews = value; }
        }

        public Boolean Print3DViews
        {
            get { return _print3DViews; }
            set { _print3DViews = value; }
        }

        public Boolean PrintConnectionProperties
        {
            get { return _printConnectionProperties; }
            set { _printConnectionProperties = value; }
        }

        public Boolean PrintLimitStateReport
        {
            get { return _printLimitStateReport; }
            set { _printLimitStateReport = value; }
        }

        public LimitStateReportViews LimitStateReportView
        {
            get { return _limitStateReportView; }
            set { _limitStateReportView = value; }
        }

        public Boolean PrintMembersReport
        {
            get { return _printMembersReport; }
            set { _printMembersReport = value; }
        }

        public Boolean PrintComponentsReport
        {
            get { return _printComponentsReport; }
            set { _printComponentsReport = value; }
        }

        /// <summary>
        /// Constructs a new ReportProject on every get, so two reads return two distinct instances.
        /// </summary>
        public ReportProject ReportProject
        {
            get { return new ReportProject(); }
        }

        public List<Int32> PrintedList
        {
            get { return _printedList; }
            // Stores the given reference, so the caller and this object then share one list.
            set { _printedList = value; }
        }

        #endregion

        #region IDisposable Members

        private void ReleaseResources()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization; subclasses can override
        /// Dispose(bool) to add their own cleanup.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
