namespace MelneRel
{
    /// <summary>
    /// Unit system of the project.
    /// </summary>
    public class FormUnits : BaseForm
    {
        public FormUnits()
        {
            InitializeDialog("FormUnits", "Units");
        }
    }
}
