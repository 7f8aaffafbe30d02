namespace UpdaterDialogs
{
    /// <summary>
    /// Return codes of the dialogs, handed back to the host as uint.
    /// </summary>
    public class Constants
    {
        public enum swrc : uint
        {
            REBOOT = 1,
            RESTART = 2,
            CANCEL = 3
        }
    }
}
