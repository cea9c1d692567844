/*
 * Holds the program's file locations and two flags, all set once in the constructor. The values
 * come from the executable's folder, the system temp folder and the stored DataBaseDir preference.
 * Only DataBaseDir, IgnoreStartDialog and MarkPreview can change afterwards, and those changes are
 * kept in this object only.
 */
using System.Windows.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Data.Common;

namespace MelneRel.Data
{
    public class ApplicationProperties
    {
        private string _appPath;
        private string _logoPath;
        private string _defDir;
        private string _appDir;
        private string _tempDir;
        private string _previewPath;
        private string _helpPath;
        private string _dataDir;
        private bool _ignoreStartDialog;

        private bool _markPreview = false;

        public ApplicationProperties()
        {
            _appPath = System.Windows.Forms.Application.ExecutablePath;
            // The directory always ends with the platform separator, so file names can be appended
            // directly, as below.
            _appDir = System.IO.Path.GetDirectoryName(_appPath) + System.IO.Path.DirectorySeparatorChar;
            _defDir = _appDir;
            // GetTempPath returns a path ending in a separator, so the logo and preview files sit
            // directly in the user's temp folder.
            _tempDir = System.IO.Path.GetTempPath();
            _logoPath = _tempDir + "logo.tmp";
            _previewPath = _tempDir + "preview.tmp";
            _helpPath = _appDir + "MelneRel.CHM";
            // Read from the Preferences section. The default is the Data folder beside the
            // executable, with no trailing separator.
            _dataDir = MelneRel.Common.Config.GetValue("Preferences", "DataBaseDir", _appDir + "Data");
        }

        public string ApplicationPath
        {
            get { return _appPath; }
        }

        public string LogoPath
        {
            get { return _logoPath; }
        }

        public string PreviewPath
        {
            get { return _previewPath; }
        }

        public string DefaultFilesDir
        {
            get { return _defDir; }
        }

        public string ApplicationDir
        {
            get { return _appDir; }
        }
                
        public string TempDir
        {
            get { return _tempDir; }
        }

        public string DataBaseDir
        {
            get { return _dataDir; }
            set { _dataDir = value; }
        }

        public string ExchangeFileDir
        {
            // The same directory as ApplicationDir.
            get { return _appDir; }
        }

        public string ExchangeFileName
        {
            get
            {
                return "3DRFRC.tmp";
            }
        }

        public string HelpFilePath
        {
            get { return _helpPath; }
        }

        public bool IgnoreStartDialog
        {
            get { return _ignoreStartDialog; }
            set { _ignoreStartDialog = value; }
        }

        public bool MarkPreview
        {
            get { return _markPreview; }
            set { _markPreview = value; }
        }
    }
}
