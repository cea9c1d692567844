using System.Runtime.InteropServices;

namespace ConnectionView
{
    /// <summary>
    /// The native calls of the drawing panels: the window timer and the kernel's calculation.
    /// </summary>
    public static unsafe class NativeMethods
    {
        [DllImport("user32.dll")]
        public static extern uint SetTimer(HWND__* hWnd, uint nIDEvent, uint uElapse, int lpTimerFunc);

        public static bool IsCalculating(AppConnController* conn)
        {
            return false;
        }

        public static CalcConnResult* GetCalcResult(AppConnController* conn)
        {
            return Module1.GetCalcResult(conn);
        }

        public static void CalculateConnection(AppControllerViewBase* ctrl, AppConnController* conn, bool recalc)
        {
            ((AppControllerViewMultiView*)ctrl)->Recalculate(conn, recalc);
        }

        public static AppConnController* GetCurrentConnection(AppControllerViewBase* ctrl)
        {
            return Module1.GetCurrentConn(ctrl);
        }
    }

    /// <summary>
    /// Library that draws the panel.
    /// </summary>
    public enum CurLibValue
    {
        OpenGL3DLib = 0,
        OpenGL2DLib = 1,
        HtmlLib = 2
    }
}
