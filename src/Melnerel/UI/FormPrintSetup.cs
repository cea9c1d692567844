namespace MelneRel
{
    /// <summary>
    /// Page setup of the printed reports.
    /// </summary>
    public class FormPrintSetup : BaseForm
    {
        public FormPrintSetup()
        {
            InitializeDialog("FormPrintSetup", "Page Setup");
        }
    }
}
