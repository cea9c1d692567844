using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConnectionView;
using MelneRel.Common;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// Project description and solution options.
    /// </summary>
    public class DialogProjectEdit : BaseForm
    {
        private TextBox[] _desc = new TextBox[5];
        private ComboBox cbDesignCode = new ComboBox();
        private ComboBox cbBoltMethod = new ComboBox();
        private ComboBox cbWeldMethod = new ComboBox();
        private CheckBox chkHoleDeformation = new CheckBox();
        private CheckBox chkFillerMatching = new CheckBox();
        private CheckBox chkBoltDuctility = new CheckBox();

        public unsafe DialogProjectEdit()
        {
            InitializeDialog("DialogProjectEdit", "Global Project Properties");
            string[] labels = { "Title:", "Number:", "Designer:", "Company:", "Notes:" };
            AppProjectDesc* desc = Module1.GetCurrentProjectDesc((AppControllerViewBase*)WorkSpace.ExplorerController);
            for (int i = 0; i < 5; i++)
            {
                AddLabel(labels[i], 12, 15 + 26 * i);
                _desc[i] = new TextBox();
                _desc[i].Location = new Point(110, 12 + 26 * i);
                _desc[i].Size = new Size(300, 20);
                _desc[i].Text = StringUtil.StdToCli((std.basic_string*)desc + i);
                this.Controls.Add(_desc[i]);
            }
            _desc[4].Multiline = true;
            _desc[4].Size = new Size(300, 60);
            StruProjectCalcParams* options = &Module1.GetCurrentCalcParams((AppControllerViewBase*)WorkSpace.ExplorerController)->Params;
            AddChoice("Design Code:", cbDesignCode, typeof(DesignCodes), options->DesignCode, 190);
            AddChoice("Bolt Analysis:", cbBoltMethod, typeof(BoltAnalysisMethods), options->BoltMethod, 216);
            AddChoice("Weld Analysis:", cbWeldMethod, typeof(WeldAnalysisMethods), options->WeldMethod, 242);
            AddCheck(chkHoleDeformation, "Bolt-hole deformation is a design consideration", options->HoleDeformation, 270);
            AddCheck(chkFillerMatching, "Filler metal matches the base metal", options->FillerMatching, 292);
            AddCheck(chkBoltDuctility, "Bolts have rotational ductility", options->BoltDuctility, 314);
            AddCancelButton(335, 346);
            ((Button)this.AcceptButton).Click += btnOK_Click;
            this.ClientSize = new Size(422, 381);
        }

        /// A drop-down of the descriptions of an enum's values.
        private void AddChoice(string text, ComboBox box, Type choices, int value, int y)
        {
            AddLabel(text, 12, y + 3);
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Location = new Point(110, y);
            box.Size = new Size(300, 21);
            foreach (object choice in Enum.GetValues(choices))
            {
                DescriptionAttribute[] description = (DescriptionAttribute[])choices.GetField(choice.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                box.Items.Add(description.Length > 0 ? description[0].Description : choice.ToString());
            }
            box.SelectedIndex = value;
            this.Controls.Add(box);
        }

        private void AddCheck(CheckBox box, string text, bool value, int y)
        {
            box.AutoSize = true;
            box.Location = new Point(110, y);
            box.Text = text;
            box.Checked = value;
            this.Controls.Add(box);
        }

        /// Applies the changes, each kind with its undo item and its event.
        private unsafe void btnOK_Click(object sender, EventArgs e)
        {
            AppControllerViewBase* controller = (AppControllerViewBase*)WorkSpace.ExplorerController;
            AppProjectDesc* desc = Module1.GetCurrentProjectDesc(controller);
            StruProjectDesc before = default(StruProjectDesc);
            StruProjectDesc after = default(StruProjectDesc);
            for (int i = 0; i < 5; i++)
            {
                std.basic_string.Assign((std.basic_string*)&before + i, StringUtil.StdToCli((std.basic_string*)desc + i));
                std.basic_string.Assign((std.basic_string*)&after + i, _desc[i].Text);
            }
            if (!Module1.AreEqual(&before, &after))
            {
                Module1.CreateUndoItem(Module1.UndoRedo(), desc, &before, &after);
                Module1.SetProjectTitle(desc, &after.Title);
                Module1.SetProjectNumber(desc, &after.Number);
                Module1.SetProjectDesigner(desc, &after.Designer);
                Module1.SetProjectCompany(desc, &after.Company);
                Module1.SetProjectNotes(desc, &after.Notes);
                if (StringUtil.StdToCli(&before.Title) != StringUtil.StdToCli(&after.Title))
                    WorkSpace.EventsManager.RaiseProjectTitleChanged(this, StringUtil.StdToCli(&after.Title));
                WorkSpace.EventsManager.RaiseProjectStaffChanged(this);
                WorkSpace.EventsManager.RaiseProjectDataChanged(this, -1);
            }
            for (int i = 0; i < 5; i++)
            {
                std.basic_string.Free((std.basic_string*)&before + i);
                std.basic_string.Free((std.basic_string*)&after + i);
            }
            AppProjectCalcParams* calc = Module1.GetCurrentCalcParams(controller);
            StruProjectCalcParams options = calc->Params;
            options.DesignCode = cbDesignCode.SelectedIndex;
            options.BoltMethod = cbBoltMethod.SelectedIndex;
            options.WeldMethod = cbWeldMethod.SelectedIndex;
            options.HoleDeformation = chkHoleDeformation.Checked;
            options.FillerMatching = chkFillerMatching.Checked;
            options.BoltDuctility = chkBoltDuctility.Checked;
            if (!Module1.AreEqual(&calc->Params, &options))
            {
                Module1.CreateUndoItem(Module1.UndoRedo(), calc, &calc->Params, &options);
                calc->Params = options;
                WorkSpace.EventsManager.RaiseProjectDataChanged(this, -1);
            }
        }
    }
}
