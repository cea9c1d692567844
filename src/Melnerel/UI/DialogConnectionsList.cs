namespace MelneRel
{
    /// <summary>
    /// The connection types the program can design.
    /// </summary>
    public class DialogConnectionsList : BaseForm
    {
        private unsafe AppControllerViewInfo* _info;

        public unsafe DialogConnectionsList(AppControllerViewInfo* info)
        {
            _info = info;
            InitializeDialog("DialogConnectionsList", "Available Connections");
        }
    }
}
