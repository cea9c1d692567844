namespace MelneRel
{
    /// <summary>
    /// Preview of the report to print.
    /// </summary>
    public class FormPrintPreview : BaseForm
    {
        public FormPrintPreview()
        {
            InitializeDialog("FormPrintPreview", "Print Preview");
        }
    }
}
