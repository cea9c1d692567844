namespace MelneRel
{
    /// <summary>
    /// Writes the connections as DXF drawings.
    /// </summary>
    public class DialogDxfExport : BaseForm
    {
        private bool _singleConn;

        public DialogDxfExport()
        {
            InitializeDialog("DialogDxfExport", "DXF Export");
        }

        public bool SingleConn
        {
            get { return _singleConn; }
            set { _singleConn = value; }
        }
    }
}
