namespace MelneRel
{
    /// <summary>
    /// The preferences held by the kernel's preferences controller.
    /// </summary>
    public static unsafe class AppControllerInterop
    {
        public static StruAppPreferences* GetPreferences(AppControllerViewBase* ctrl)
        {
            return Module1.GetPreferences(ctrl);
        }

        public static void SetPreferences(AppControllerViewPreferences* ctrl, StruAppPreferences* prefs)
        {
            Module1.SetPreferences(ctrl, prefs);
        }
    }
}
