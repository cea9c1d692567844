using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MelneRel.Common;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// Writes the connections as DXF drawings: the selected one to a file, or all, one file each, to a folder.
    /// </summary>
    public class DialogDxfExport : BaseForm
    {
        private bool _singleConn;
        private TextBox txtPath = new TextBox();
        private Label lblPath = new Label();

        public DialogDxfExport()
        {
            InitializeDialog("DialogDxfExport", "DXF Export");
            Button btnBrowse = new Button();
            btnBrowse.Location = new Point(392, 30);
            btnBrowse.Size = new Size(75, 23);
            btnBrowse.Text = "Browse...";
            btnBrowse.Click += btnBrowse_Click;
            AddCancelButton(392, 70);
            Button btnOK = (Button)this.AcceptButton;
            btnOK.DialogResult = DialogResult.None;
            btnOK.Click += btnOK_Click;
            lblPath.Location = new Point(12, 12);
            lblPath.Size = new Size(380, 16);
            txtPath.Location = new Point(12, 32);
            txtPath.Size = new Size(372, 20);
            this.Controls.AddRange(new Control[] { lblPath, txtPath, btnBrowse });
            this.ClientSize = new Size(480, 105);
            this.Load += delegate { SuggestPath(); };
        }

        public bool SingleConn
        {
            get { return _singleConn; }
            set { _singleConn = value; }
        }

        /// The project's folder, and for one connection a file named after it.
        private unsafe void SuggestPath()
        {
            std.basic_string projectPath;
            Module1.GetProjectPath(Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController), &projectPath);
            string folder = StringUtil.StdToCli(&projectPath);
            std.basic_string.Free(&projectPath);
            folder = folder.Length > 0 ? Path.GetDirectoryName(folder) : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            lblPath.Text = _singleConn ? "DXF file of the selected connection:" : "Folder for the DXF files, one for each connection:";
            AppConnController* conn = WorkSpace.ExplorerController->get_SeConn();
            txtPath.Text = _singleConn && conn != null ? Path.Combine(folder, FileName(conn)) : folder;
        }

        private static unsafe string FileName(AppConnController* conn)
        {
            std.basic_string name;
            Module1.GetConnName(conn, &name);
            string file = StringUtil.StdToCli(&name);
            std.basic_string.Free(&name);
            foreach (char c in Path.GetInvalidFileNameChars())
                file = file.Replace(c, '_');
            return file + ".dxf";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (_singleConn)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "DXF files (*.dxf)|*.dxf";
                dialog.FileName = txtPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtPath.Text = dialog.FileName;
            }
            else
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.SelectedPath = txtPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtPath.Text = dialog.SelectedPath;
            }
        }

        /// Writes the files; the dialog stays open when one cannot be written.
        private unsafe void btnOK_Click(object sender, EventArgs e)
        {
            List<IntPtr> conns = new List<IntPtr>();
            if (_singleConn && WorkSpace.ExplorerController->get_SeConn() != null)
                conns.Add((IntPtr)WorkSpace.ExplorerController->get_SeConn());
            else if (!_singleConn)
            {
                AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
                for (int i = 0; i < Module1.GetProjectGroupCount(project); i++)
                {
                    AppConnController* conn;
                    for (int j = 0; (conn = Module1.FindConn(Module1.GetProjectGroup(project, i), j, null)) != null; j++)
                        conns.Add((IntPtr)conn);
                }
            }
            AppControllerView2D* view = Module1.GetView2D(WorkSpace.ViewController);
            foreach (IntPtr conn in conns)
            {
                string path = _singleConn ? txtPath.Text : Path.Combine(txtPath.Text, FileName((AppConnController*)conn));
                GL2D_Device* device = Module1.DXF_CreateDevice();
                for (int scene = 0; scene < Module1.Get2DSceneCount(view); scene++)
                    Module1.Draw2D(view, device, scene, (AppConnController*)conn);
                bool saved = device->SaveDxf(path);
                Module1.delete(device);
                if (!saved)
                {
                    MessageBox.Show("The DXF file '" + path + "' cannot be written.", "MelneRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
