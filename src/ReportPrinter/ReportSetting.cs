using System;
using MelneRel.Common;

namespace MelneRel.ReportPrinter
{
    /// <summary>
    /// Client printing options
    /// </summary>
    public class ReportSetting : IDisposable
    {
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
        private ReportProject _reportProject;

        /// <summary>
        /// Initializes a new instance of the ReportSetting class
        /// </summary>
        public ReportSetting()
        {
            // Settings are read before the project is created. The project always starts empty,
            // because it is not part of the stored settings.
            Load();
            _reportProject = new ReportProject();
        }

        /// <summary>
        /// Load the user printing settings from the application settings
        /// </summary>
        public void Load()
        {
            // Every key here must match its counterpart in Save exactly, or a saved value is never
            // read back. The third argument is the default used when the key is absent.
            _printGlobalDescription = Config.GetValue("Print", "GlobalDescription", true);
            _printGlobalSolutionOptions = Config.GetValue("Print", "GlobalSolutionOptions", false);
            _printExplorerSummary = Config.GetValue("Print", "ExplorerSummary", true);
            _print2DViews = Config.GetValue("Print", "Print2DViews", true);
            _print3DViews = Config.GetValue("Print", "Print3DViews", false);
            _printConnectionProperties = Config.GetValue("Print", "ConnectionProperties", true);
            _printLimitStateReport = Config.GetValue("Print", "LimitStateReport", true);
            // The view is stored as an int and cast back without validation. Any stored number
            // therefore becomes an enum value, even one the enum does not define. The default is
            // 2.
            _limitStateReportView = (LimitStateReportViews)Config.GetValue("Print", "StateReportView", 2);
            _printMembersReport = Config.GetValue("Print", "MembersReport", false);
            _printComponentsReport = Config.GetValue("Print", "ComponentsReport", true);
        }

        /// <summary>
        /// Save the user printing settings to the application settings
        /// </summary>
        public void Save()
        {
            // Save writes every option under the "Print" section. ReportProject is not written, so
            // groups and connections are not kept between runs.
            Config.SetValue("Print", "GlobalDescription", _printGlobalDescription);
            Config.SetValue("Print", "GlobalSolutionOptions", _printGlobalSolutionOptions);
            Config.SetValue("Print", "ExplorerSummary", _printExplorerSummary);
            Config.SetValue("Print", "Print2DViews", _print2DViews);
            Config.SetValue("Print", "Print3DViews", _print3DViews);
            Config.SetValue("Print", "ConnectionProperties", _printConnectionProperties);
            Config.SetValue("Print", "LimitStateReport", _printLimitStateReport);
            // The enum is written as its int value so that the int read in Load round-trips it.
            Config.SetValue("Print", "StateReportView", (int)_limitStateReportView);
            Config.SetValue("Print", "MembersReport", _printMembersReport);
            Config.SetValue("Print", "ComponentsReport", _printComponentsReport);
        }

        /// <summary>
        /// Gets or sets the Global Description
        /// </summary>
        public bool PrintGlobalDescription
        {
            get
            {
                return _printGlobalDescription;
            }
            set
            {
                _printGlobalDescription = value;
            }
        }

        /// <summary>
        /// Gets or sets the Global Solution Options
        /// </summary>
        public bool PrintGlobalSolutionOptions
        {
            get
            {
                return _printGlobalSolutionOptions;
            }
            set
            {
                _printGlobalSolutionOptions = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Explorer Summary flag for printing
        /// </summary>
        public bool PrintExplorerSummary
        {
            get
            {
                return _printExplorerSummary;
            }
            set
            {
                _printExplorerSummary = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Print 2D Views flag for printing
        /// </summary>
        public bool Print2DViews
        {
            get
            {
                return _print2DViews;
            }
            set
            {
                _print2DViews = value;
            }
        }

        /// <summary>
        /// Gets or sets the Print 3D Views flag for printing
        /// </summary>
        public bool Print3DViews
        {
            get
            {
                return _print3DViews;
            }
            set
            {
                _print3DViews = value;
            }
        }

        /// <summary>
        /// Gets or sets the Print Connection Properties flag for printing
        /// </summary>
        public bool PrintConnectionProperties
        {
            get
            {
                return _printConnectionProperties;
            }
            set
            {
                _printConnectionProperties = value;
            }
        }

        /// <summary>
        /// Gets or sets the Print Limit State Report flag for printing
        /// </summary>
        public bool PrintLimitStateReport
        {
            get
            {
                return _printLimitStateReport;
            }
            set
            {
                _printLimitStateReport = value;
            }
        }

        /// <summary>
        /// State reports view All, only for the current shown limit state or None for printing
        /// </summary>
        public LimitStateReportViews LimitStateReportView
        {
            get
            {
                return _limitStateReportView;
            }
            set
            {
                _limitStateReportView = value;
            }
        }

        /// <summary>
        /// Gets or sets the Members Report flag for printing
        /// </summary>
        public bool PrintMembersReport
        {
            get
            {
                return _printMembersReport;
            }
            set
            {
                _printMembersReport = value;
            }
        }

        /// <summary>
        /// Gets or sets the Components Report flag for printing
        /// </summary>
        public bool PrintComponentsReport
        {
            get
            {
                return _printComponentsReport;
            }
            set
            {
                _printComponentsReport = value;
            }
        }
        /// <summary>
        /// Gets or sets the reportProject container of ReportGroup
        /// </summary>
        public ReportProject ReportProject
        {
            get
            {
                return _reportProject;
            }
            set
            {
                _reportProject = value;
            }
        }

        #region IDisposable Members

            /// <summary>
            /// Unmanaged objects
            /// </summary>
            private void DisposeUnmanagedResources()
            {
            }

            /// <summary>
            /// Managed objects deletion
            /// </summary>
            /// <param name="disposing">Managed objects</param>
            protected virtual void Dispose(bool disposing)
            {
                // Subclasses override this method for their own cleanup. Dispose() calls it with
                // true, then suppresses finalization.
                if (disposing)
                {
                    // get rid of managed resources
                    this.DisposeUnmanagedResources();
                }

            }


            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            } 
        #endregion
    }


}
