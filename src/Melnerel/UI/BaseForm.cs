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
