namespace MelneRel
{
    /// <summary>
    /// Project description and solution options.
    /// </summary>
    public class DialogProjectEdit : BaseForm
    {
        public DialogProjectEdit()
        {
            InitializeDialog("DialogProjectEdit", "Global Project Properties");
        }
    }
}
