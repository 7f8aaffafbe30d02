/*
 * Command-line host for the dialogs: the first argument picks a dialog by notification type, the
 * later arguments become its text, and the uint the dialog returns is printed with its swrc name.
 * The form "icon <id>" instead loads a PNG resource through LoadIconFromDLL and prints its size. A
 * missing or unknown type prints the usage line and exits with 1, and so does a reboot request
 * with fewer than four arguments.
 */
using System;
using System.Drawing;
using nsUpdaterDialogs;
using Constants = UpdaterDialogs.Constants;
using Dialogs = UpdaterDialogs.UpdaterDialogs;

namespace SystrayUE
{
    /// <summary>
    /// Example host: shows the dialog for a notification type as the tray program does, and prints
    /// the code it returns.
    /// </summary>
    class Program
    {
        /// <summary>
        /// The WinForms dialogs need a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            uint type;
            int id;
            if (args.Length == 2 && args[0] == "icon" && int.TryParse(args[1], out id))
            {
                Bitmap icon = Dialogs.LoadIconFromDLL(id, "PNG");
                Console.WriteLine(icon == null ? "no PNG resource " + id : icon.Width + "x" + icon.Height);
                return 0;
            }

            // Everything after the type is joined with single spaces, so "34 Mail is ready" gives
            // the text "Mail is ready"; with one argument or none the text is empty.
            string text = args.Length > 1 ? string.Join(" ", args, 1, args.Length - 1) : "";
            uint result;
            // A type that is missing or not a number is 0, which shows the usage line.
            uint.TryParse(args.Length > 0 ? args[0] : "", out type);
            switch (type)
            {
                case InternalNotification_const.USER_NOTIFICATION_TYPE_COMPLEX_SETUP_TYPE:
                    result = Dialogs.ShowSetupType(type, 0, IntPtr.Zero);
                    break;
                case InternalNotification_const.USER_NOTIFICATION_TYPE_COMPLEX_UPDATES_AVAILABLE_DIALOG:
                    result = Dialogs.ShowUpdatesAvailable(text, type, 0, IntPtr.Zero);
                    break;
                case InternalNotification_const.USER_NOTIFICATION_TYPE_COMPLEX_PENDING_UPDATES_DIALOG:
                    result = Dialogs.ShowPendingUpdatesDialog();
                    break;
                // The reboot dialog takes title, text and dialog type as separate arguments, and
                // any fifth argument turns the reminder on; with fewer than four arguments this
                // case is not taken and the usage line is printed.
                case InternalNotification_const.USER_NOTIFICATION_TYPE_COMPLEX_REBOOT_DIALOG when args.Length >= 4:
                    result = Dialogs.ShowRebootDialog(args[1], args[2], args[3], args.Length > 4);
                    break;
                case InternalNotification_const.USER_NOTIFICATION_TYPE_COMPLEX_APPS_READY:
                    result = Dialogs.ShowAppsReady(text, type, 0, IntPtr.Zero);
                    break;
                default:
                    Console.Error.WriteLine("usage: SystrayUE.exe 33 | 50 | 18 | 9 <title> <text> <dialog type> [reminder] | 34 <text> | icon <id>");
                    return 1;
            }
            // A result outside swrc prints as its number twice, since the enum name is then the
            // number.
            Console.WriteLine(result + " " + (Constants.swrc)result);
            return 0;
        }
    }
}
