using System;
using System.Windows.Forms;

namespace ConnectionView
{
    /// <summary>
    /// Property grid of the inputs; Ctrl+Z and Ctrl+Y in it ask for Undo and Redo.
    /// </summary>
    public class FormatedGrid : PropertyGrid
    {
        public int _currentIndex = -1;

        public event EventHandler UndoItemPressed;
        public event EventHandler RedoItemPressed;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Z) && UndoItemPressed != null)
            {
                UndoItemPressed(this, EventArgs.Empty);
                return true;
            }
            if (keyData == (Keys.Control | Keys.Y) && RedoItemPressed != null)
            {
                RedoItemPressed(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
