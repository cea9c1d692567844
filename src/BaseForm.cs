using System;
using System.Drawing;
using System.Windows.Forms;
using MelneRel.Common;
using MelneRel.Data;

namespace MelneRel
{
    /// <summary>
    /// Base of the program's forms: context help and the saved window state.
    /// </summary>
    public class BaseForm : Form
    {
        protected string _helpId;

        public void ShowHelp()
        {
            ShowHelp(_helpId);
        }

        public void ShowHelp(string topicId)
        {
            if (string.IsNullOrEmpty(topicId))
                Help.ShowHelp(this, WorkSpace.AppProperties.HelpFilePath, HelpNavigator.TableOfContents);
            else
                Help.ShowHelp(this, WorkSpace.AppProperties.HelpFilePath, HelpNavigator.TopicId, topicId);
        }

        /// Lays the form out as a fixed dialog with an OK button that closes it.
        protected void InitializeDialog(string name, string text)
        {
            Button btnOK = new Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(232, 132);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "OK";
            // 
            // form
            // 
            this.AcceptButton = btnOK;
            this.CancelButton = btnOK;
            this.ClientSize = new Size(320, 168);
            this.Controls.Add(btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = name;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = text;
            this.ResumeLayout(false);
        }

        /// A Cancel button at a place, with the dialog's OK button moved just left of it.
        protected void AddCancelButton(int x, int y)
        {
            Button btnCancel = new Button();
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(x, y);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = "Cancel";
            this.Controls.Add(btnCancel);
            this.CancelButton = btnCancel;
            ((Button)this.AcceptButton).Location = new Point(x - 81, y);
        }

        protected void AddLabel(string text, int x, int y)
        {
            Label lLabel = new Label();
            lLabel.AutoSize = true;
            lLabel.Location = new Point(x, y);
            lLabel.Text = text;
            this.Controls.Add(lLabel);
        }

        protected void SaveFormState()
        {
            Rectangle lBounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            Config.SetValue(Name, "Left", lBounds.Left);
            Config.SetValue(Name, "Top", lBounds.Top);
            Config.SetValue(Name, "Width", lBounds.Width);
            Config.SetValue(Name, "Height", lBounds.Height);
            Config.SetValue(Name, "Maximized", WindowState == FormWindowState.Maximized);
        }

        protected void RestoreFormState()
        {
            int lWidth = Config.GetValue(Name, "Width", 0);
            int lHeight = Config.GetValue(Name, "Height", 0);
            if (lWidth > 0 && lHeight > 0)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(Config.GetValue(Name, "Left", Left), Config.GetValue(Name, "Top", Top), lWidth, lHeight);
            }
            if (Config.GetValue(Name, "Maximized", false))
                WindowState = FormWindowState.Maximized;
        }
    }
}
