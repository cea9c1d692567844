/*
 * An application message filter that turns Ctrl+Y into Redo and Ctrl+Z into Undo on the main form
 * before the key reaches any control.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

internal class TestMessageFilter : IMessageFilter
{
    private const int WM_KEYDOWN = 0x0100;
    private const int WM_SYSKEYDOWN = 0x0104;
    private const int VK_CONTROL = 0x11;

    public MelneRel.FormMain _form;

    public TestMessageFilter(MelneRel.FormMain form)
    {
        _form = form;
    }

    [DllImport("user32.dll")]
    private static extern short GetKeyState(int nVirtKey);

    private static bool IsControlDown()
    {
        // The high bit, 0x8000, of GetKeyState is set while the key is down as of the message
        // being processed.
        return (GetKeyState(VK_CONTROL) & 0x8000) != 0;
    }

    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    public virtual bool PreFilterMessage(ref Message m)
    {
        int msg = m.Msg;
        // WM_SYSKEYDOWN is checked as well, so the shortcuts also fire with Alt held. Returning
        // true swallows the key; every other message returns false and passes on.
        if (msg == WM_KEYDOWN || msg == WM_SYSKEYDOWN)
        {
            if (IsControlDown() && (int)m.WParam == (int)Keys.Y)
            {
                _form.Redo();
                return true;
            }
            if (IsControlDown() && (int)m.WParam == (int)Keys.Z)
            {
                _form.Undo();
                return true;
            }
        }
        return false;
    }
}
