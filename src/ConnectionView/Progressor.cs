/*
 * Links a long operation to one shared progress bar and status label through static fields, so
 * only one progress display is active at a time. SetupProgressor must run first: it stores the
 * controls and resets the cancel flag. The worker then calls SetValue or MakeStep, while
 * StopProgressor can request cancellation, which the next SetValue acts on by closing the bar's
 * form.
 */
using System;
using System.Windows.Forms;
using MelneRel.Data;

namespace ConnectionView
{
    public class Progressor
    {
        private static ProgressBar _progressBar = null;
        private static Label _statusLabel = null;
        private static Boolean _cancel = false;
        private static Boolean _publicAction = true;
        
        public static void SetupProgressor(ProgressBar progressBar, Label statusLabel, Boolean PublicAction)
        {
            _progressBar = progressBar;
            _statusLabel = statusLabel;
            _publicAction = PublicAction;
            _cancel = false;
        }


        public static void EndProgressing()
        {
            if (_progressBar != null)
            {
                _progressBar.Minimum = 0;
                _progressBar.Maximum = 0;
                _progressBar.Value = 0;
            }
        }

        public static void SetValue(int Value)
        {
            // DoEvents pumps pending window messages, so the bar repaints and a StopProgressor
            // call from a UI event can run during the work loop.
            Application.DoEvents();
            if (_progressBar != null)
            {
                Form parentForm = _progressBar.FindForm();
                if (parentForm != null)
                {
                    if (_cancel) parentForm.Close();
                }
                // Out-of-range values are ignored: with a range of 0 to 100, SetValue(150) leaves
                // the bar unchanged.
                if (Value <= _progressBar.Maximum && Value >= _progressBar.Minimum)
                    _progressBar.Value = Value;
            }
        }

        public static void SendMessageToDaldevan(String Text)
        {
            if (_publicAction == true &&
                WorkSpace.GetUserInterfaceType() == T_RSTypeUserInteface.rs_uiIndependentDX
                && WorkSpace.GetAppRunType() == T_RSAppTypeRun.rs_apInternal)
            {
                WorkSpace.EventsManager.SendResponseMessage(false, false, false, Text, true);
            }
        }

        public static void MakeStep()
        {
            // Needs a bar set by SetupProgressor. Increment stops at Maximum, so with Minimum 0,
            // Maximum 10 and a start at 0, the tenth call hides the bar.
            _progressBar.Increment(1);
            if (_progressBar.Value == _progressBar.Maximum)
            {
                _progressBar.Visible = false;
            }
        }

        public static void StopProgressor()
        {
            _cancel = true;
        }

        public static Boolean CheckCancel()
        {
            return _cancel;
        }
    }
}
