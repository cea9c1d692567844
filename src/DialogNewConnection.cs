using System.Drawing;
using System.Windows.Forms;

namespace MelneRel
{
    /// <summary>
    /// Chooses the type of a new connection.
    /// </summary>
    public class DialogNewConnection : DialogConnectionsList
    {
        public unsafe DialogNewConnection(AppControllerViewNewConn* newConn) : base("DialogNewConnection", "New Connection")
        {
            AddCancelButton(553, 222);
            int count = Module1.GetNewConnCount(newConn);
            for (int i = 0; i < count; i++)
                AddConnInfo(Module1.GetNewConnInfo(newConn, i));
            if (count > 0)
                lvConnections.Items[0].Selected = true;
            lvConnections.DoubleClick += delegate { DialogResult = DialogResult.OK; };
        }

        /// The chosen type, or -1.
        public int SelectedIndex
        {
            get { return lvConnections.SelectedIndices.Count > 0 ? lvConnections.SelectedIndices[0] : -1; }
        }
    }
}
