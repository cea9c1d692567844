namespace MelneRel
{
    /// <summary>
    /// Solves a connection, a group or the whole project.
    /// </summary>
    public class FormCalculator : BaseForm
    {
        private unsafe AppConnController* _conn;
        private unsafe AppConnControllerGroupBase* _group;
        private bool _calcAll;

        public unsafe FormCalculator(AppConnController* conn)
        {
            _conn = conn;
            InitializeDialog("FormCalculator", "Solve");
        }

        public unsafe FormCalculator(AppConnControllerGroupBase* group)
        {
            _group = group;
            InitializeDialog("FormCalculator", "Solve");
        }

        public FormCalculator(bool calcAll)
        {
            _calcAll = calcAll;
            InitializeDialog("FormCalculator", "Solve");
        }
    }
}
