using System.Drawing;
using System.Windows.Forms;
using MelneRel.Common;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// Unit system of the project.
    /// </summary>
    public class FormUnits : BaseForm
    {
        private ComboBox cbSystem = new ComboBox();
        private ListView lvUnits = new ListView();

        public unsafe FormUnits()
        {
            InitializeDialog("FormUnits", "Units");
            AddCancelButton(232, 200);
            ((Button)this.AcceptButton).Click += btnOK_Click;
            cbSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSystem.Location = new Point(12, 12);
            cbSystem.Size = new Size(295, 21);
            lvUnits.Location = new Point(12, 42);
            lvUnits.Size = new Size(295, 148);
            lvUnits.View = View.Details;
            lvUnits.Columns.Add("Quantity", 140);
            lvUnits.Columns.Add("Unit", 130);
            this.ClientSize = new Size(320, 236);
            this.Controls.AddRange(new Control[] { cbSystem, lvUnits });
            std.of names;
            Module1.GetUnitNames(WorkSpace.UnitsController, &names);
            for (std.basic_string* name = names._first; name < names._last; name++)
                cbSystem.Items.Add(StringUtil.StdToCli(name));
            std.StringVector.Free((std.StringVector*)&names);
            std.basic_string current;
            cbSystem.SelectedIndexChanged += delegate { ShowUnits(); };
            cbSystem.SelectedIndex = Module1.GetUnitSystem(WorkSpace.UnitsController, &current);
            std.basic_string.Free(&current);
        }

        /// The unit of each quantity in the chosen system.
        private unsafe void ShowUnits()
        {
            lvUnits.Items.Clear();
            std.basic_string system;
            std.basic_string.Assign(&system, cbSystem.Text);
            for (int i = 0; i < Module1.GetUnitCount(WorkSpace.UnitsController); i++)
            {
                StruUnitInfo* unit = Module1.GetUnitInfoAt(WorkSpace.UnitsController, &system, i);
                lvUnits.Items.Add(new ListViewItem(new string[] { StringUtil.StdToCli(&unit->Quantity), StringUtil.StdToCli(&unit->Name) }));
            }
            std.basic_string.Free(&system);
        }

        private unsafe void btnOK_Click(object sender, System.EventArgs e)
        {
            if (Module1.SetUnitSystem(WorkSpace.UnitsController, cbSystem.SelectedIndex) != cbSystem.SelectedIndex)
            {
                Config.SetValue("Units", "System", cbSystem.SelectedIndex);
                WorkSpace.EventsManager.RaiseProjectUnitsChanged(this);
            }
        }
    }
}
