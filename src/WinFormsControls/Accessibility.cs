namespace Obrotro.WinFormsControls
{
    /// <summary>
    /// The system's accessibility settings that the dialogs follow when they paint.
    /// </summary>
    public static class Accessibility
    {
        public static bool IsHighContrastModeOn
        {
            get
            {
                return System.Windows.Forms.SystemInformation.HighContrast;
            }
        }
    }
}
