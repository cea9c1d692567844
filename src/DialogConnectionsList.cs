using System.Drawing;
using System.Windows.Forms;
using MelneRel.Common;

namespace MelneRel
{
    /// <summary>
    /// The connection types the program can design.
    /// </summary>
    public class DialogConnectionsList : BaseForm
    {
        private unsafe AppControllerViewInfo* _info;
        protected ListView lvConnections;

        public unsafe DialogConnectionsList(AppControllerViewInfo* info) : this("DialogConnectionsList", "Available Connections")
        {
            _info = info;
            int count = Module1.GetConnInfoCount(info);
            for (int i = 0; i < count; i++)
                AddConnInfo(Module1.GetConnInfo(info, i));
        }

        /// A list of connection types with an OK button below it.
        protected DialogConnectionsList(string name, string text)
        {
            InitializeDialog(name, text);
            lvConnections = new ListView();
            lvConnections.Location = new Point(12, 12);
            lvConnections.Size = new Size(616, 200);
            lvConnections.View = View.Details;
            lvConnections.FullRowSelect = true;
            lvConnections.HideSelection = false;
            lvConnections.MultiSelect = false;
            lvConnections.Columns.Add("Name", 140);
            lvConnections.Columns.Add("Category", 130);
            lvConnections.Columns.Add("Description", 1000);
            this.ClientSize = new Size(640, 256);
            this.Controls.Add(lvConnections);
            ((Button)this.AcceptButton).Location = new Point(553, 222);
        }

        protected unsafe void AddConnInfo(AppConnInfo* info)
        {
            std.basic_string name, category, description;
            Module1.GetConnInfoName(info, &name);
            Module1.GetConnInfoCategory(info, &category);
            Module1.GetConnInfoDescription(info, &description);
            lvConnections.Items.Add(new ListViewItem(new string[] { StringUtil.StdToCli(&name), StringUtil.StdToCli(&category), StringUtil.StdToCli(&description) }));
            std.basic_string.Free(&name);
            std.basic_string.Free(&category);
            std.basic_string.Free(&description);
        }
    }
}
