using System;
using System.Drawing;
using System.Printing;
using System.Windows.Forms;
using MelneRel.Data;
using MelneRel.Reporter;

namespace MelneRel
{
    /// <summary>
    /// Page setup of the printed reports: printer paper, orientation, margins (inches), the header and
    /// footer fields and the header font; OK saves them, Cancel changes nothing.
    /// </summary>
    public class FormPrintSetup : BaseForm
    {
        private ComboBox cbPrinter = new ComboBox();
        private ComboBox cbPaper = new ComboBox();
        private RadioButton rbPortrait = new RadioButton();
        private RadioButton rbLandscape = new RadioButton();
        private NumericUpDown[] _margins = new NumericUpDown[4];
        private ComboBox[] _colontitles = new ComboBox[4];
        private Font _font;
        private LocalPrintServer _server = new LocalPrintServer();

        public FormPrintSetup()
        {
            InitializeDialog("FormPrintSetup", "Page Setup");
            PageSetting lSetting = WorkSpace.PrintManager.PageSettings;
            AddLabel("Printer:", 12, 15);
            cbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPrinter.SetBounds(110, 12, 260, 21);
            foreach (PrintQueue lQueue in _server.GetPrintQueues())
            {
                cbPrinter.Items.Add(lQueue.Name);
                lQueue.Dispose();
            }
            using (PrintQueue lDefault = _server.DefaultPrintQueue)
                cbPrinter.SelectedItem = lDefault.Name;
            cbPrinter.SelectedIndexChanged += delegate { FillPapers(lSetting.SelectedPageName); };
            AddLabel("Paper:", 12, 42);
            cbPaper.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPaper.SetBounds(110, 39, 260, 21);
            FillPapers(lSetting.SelectedPageName);
            rbPortrait.Text = "Portrait";
            rbPortrait.SetBounds(110, 66, 100, 20);
            rbLandscape.Text = "Landscape";
            rbLandscape.SetBounds(220, 66, 100, 20);
            rbLandscape.Checked = lSetting.Landscape;
            rbPortrait.Checked = !lSetting.Landscape;
            string[] lMarginTitles = { "Left margin (in):", "Right margin (in):", "Top margin (in):", "Bottom margin (in):" };
            double[] lMargins = { lSetting.MarginLeft, lSetting.MarginRight, lSetting.MarginTop, lSetting.MarginBottom };
            for (int i = 0; i < 4; i++)
            {
                AddLabel(lMarginTitles[i], 12 + 190 * (i % 2), 97 + 26 * (i / 2));
                _margins[i] = new NumericUpDown();
                _margins[i].DecimalPlaces = 2;
                _margins[i].Increment = 0.05m;
                _margins[i].Maximum = 5;
                _margins[i].SetBounds(120 + 190 * (i % 2), 94 + 26 * (i / 2), 60, 20);
                _margins[i].Value = (decimal)lMargins[i];
            }
            string[] lColontitleTitles = { "Header left:", "Header right:", "Footer left:", "Footer right:" };
            ColontitleTypes[] lColontitles = { lSetting.HeaderLeft, lSetting.HeaderRight, lSetting.FooterLeft, lSetting.FooterRight };
            for (int i = 0; i < 4; i++)
            {
                AddLabel(lColontitleTitles[i], 12 + 190 * (i % 2), 157 + 26 * (i / 2));
                _colontitles[i] = new ComboBox();
                _colontitles[i].DropDownStyle = ComboBoxStyle.DropDownList;
                _colontitles[i].Items.AddRange(new object[] { "None", "Page Number", "Project Title", "File Path", "Print Date" });
                _colontitles[i].SetBounds(95 + 190 * (i % 2), 154 + 26 * (i / 2), 85, 21);
                _colontitles[i].SelectedIndex = (int)lColontitles[i];
            }
            _font = lSetting.ColontitleFont;
            Button btnFont = new Button();
            btnFont.Text = "Header Font...";
            btnFont.SetBounds(12, 210, 100, 23);
            btnFont.Click += delegate
            {
                using (FontDialog lDialog = new FontDialog())
                {
                    lDialog.Font = _font;
                    if (lDialog.ShowDialog(this) == DialogResult.OK)
                        _font = lDialog.Font;
                }
            };
            AddCancelButton(295, 245);
            ((Button)this.AcceptButton).Click += btnOK_Click;
            this.Controls.AddRange(new Control[] { cbPrinter, cbPaper, rbPortrait, rbLandscape, btnFont });
            this.Controls.AddRange(_margins);
            this.Controls.AddRange(_colontitles);
            this.ClientSize = new Size(384, 280);
        }

        /// The papers of the chosen printer.
        private void FillPapers(string selected)
        {
            using (PrintQueue lQueue = _server.GetPrintQueue((string)cbPrinter.SelectedItem))
                WorkSpace.PrintManager.PageSettings.RefreshPageList(lQueue);
            cbPaper.Items.Clear();
            foreach (string lName in PageSetting.pageSizes.Keys)
                cbPaper.Items.Add(lName);
            cbPaper.SelectedItem = selected;
            if (cbPaper.SelectedIndex < 0 && cbPaper.Items.Count > 0)
                cbPaper.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PageSetting lSetting = WorkSpace.PrintManager.PageSettings;
            lSetting.SelectedPageName = (string)cbPaper.SelectedItem;
            lSetting.Landscape = rbLandscape.Checked;
            lSetting.MarginLeft = (double)_margins[0].Value;
            lSetting.MarginRight = (double)_margins[1].Value;
            lSetting.MarginTop = (double)_margins[2].Value;
            lSetting.MarginBottom = (double)_margins[3].Value;
            lSetting.HeaderLeft = (ColontitleTypes)_colontitles[0].SelectedIndex;
            lSetting.HeaderRight = (ColontitleTypes)_colontitles[1].SelectedIndex;
            lSetting.FooterLeft = (ColontitleTypes)_colontitles[2].SelectedIndex;
            lSetting.FooterRight = (ColontitleTypes)_colontitles[3].SelectedIndex;
            lSetting.ColontitleFont = _font;
            lSetting.Save();
        }

        /// The printers are asked while the dialog is open.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _server.Dispose();
            base.OnFormClosed(e);
        }
    }
}
