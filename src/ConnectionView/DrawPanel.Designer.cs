using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConnectionView
{
    partial class DrawPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.LinkLabel lblErrorLabel;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblErrorLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblErrorLabel
            // 
            this.lblErrorLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblErrorLabel.ForeColor = System.Drawing.Color.Red;
            this.lblErrorLabel.DisabledLinkColor = System.Drawing.Color.Red;
            this.lblErrorLabel.LinkColor = System.Drawing.Color.Red;
            this.lblErrorLabel.VisitedLinkColor = System.Drawing.Color.Red;
            this.lblErrorLabel.Location = new System.Drawing.Point(0, 0);
            this.lblErrorLabel.Name = "lblErrorLabel";
            this.lblErrorLabel.Size = new System.Drawing.Size(100, 23);
            this.lblErrorLabel.Visible = false;
            this.lblErrorLabel.Text = "Report not calculated. Press here for Calculation!";
            this.lblErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblErrorLabel_LinkClicked);
            // 
            // DrawPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Name = "DrawPanel";
            this.Size = new System.Drawing.Size(1600, 1200);
            this.MouseEnter += new EventHandler(this.Draw3D_MouseEnter);
            this.Controls.Add(this.lblErrorLabel);
            this.ResumeLayout(false);

        }

        private void Draw3D_MouseEnter(Object sender, EventArgs e)
        {
            if (this.CanFocus) this.Focus();
        }

        private unsafe void DrawErrorLabel()
        {
            AppConnController* conn = _controller == null ? null : _controller->GetActiveConnection();
            lblErrorLabel.Visible = _curLib == (int)CurLibValue.HtmlLib && conn != null && !Module1.IsCalculated(conn);
            lblErrorLabel.BringToFront();
        }

        private unsafe void lblErrorLabel_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            NativeMethods.CalculateConnection((AppControllerViewBase*)_controller, NativeMethods.GetCurrentConnection((AppControllerViewBase*)_controller),
                                false/*recalc*/);
            MelneRel.Data.WorkSpace.EventsManager.RaiseCalcEvent("UserRecalc");
        }
        #endregion
    }
}
