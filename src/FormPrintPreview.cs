using System.Windows.Forms;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// Preview of the report to print: the print manager writes it as XPS and the WPF preview window
    /// (MelneRel.Reporter.FormPreview) shows it, with its own Print button.
    /// </summary>
    public class FormPrintPreview : BaseForm
    {
        public FormPrintPreview()
        {
            InitializeDialog("FormPrintPreview", "Print Preview");
        }

        public new DialogResult ShowDialog()
        {
            using (MelneRel.Reporter.FormPreview lPreview = new MelneRel.Reporter.FormPreview(WorkSpace.PrintManager.CreateXpsFile()))
                lPreview.ShowDialog();
            return DialogResult.OK;
        }
    }
}
