/*
 * Holds the static entry points that show the updater's dialogs and turn each outcome into a
 * Constants.swrc code, plus the Win32 helpers they rely on. ShowRebootDialog reuses an open reboot
 * dialog through a static field and records a nag timeout when the user declines it.
 * ShowPendingUpdatesDialog runs UpdateChooser, whose Shown handler calls AttachToForeground and
 * then DetachFromForeground around bringing itself to front. LoadIconFromDLL reads an image
 * resource from ResourceKeeper.dll next to the assembly, and Resources takes the product name from
 * the same library.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace UpdaterDialogs
{
    /// <summary>
    /// Product name for window titles and accessible names, read on every access as a UTF-16 string
    /// from the pointer GetProductNameW returns.
    /// </summary>
    internal class Resources
    {
        [DllImport("ResourceKeeper.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetProductNameW();

        public static string ObrotroProductName
        {
            get
            {
                return Marshal.PtrToStringUni(GetProductNameW());
            }
        }
    }

    public class UpdaterDialogs
    {
        public const int IDR_PNG_APPRICON_16x16_32 = 101;
        public const int IDR_PNG_APPRICON_256x256_32 = 102;

        /// <summary>
        /// Non-null only while ShowRebootDialog is showing the dialog; a call arriving in that time
        /// activates it instead of opening another.
        /// </summary>
        static RebootRequired RebootDialog = null;

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, uint dwFlags);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32.dll")]
        static extern IntPtr FindResource(IntPtr hModule, int lpID, string lpType);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr LoadResource(IntPtr hModule, IntPtr hResInfo);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool FreeResource(IntPtr hResInfo);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern uint SizeofResource(IntPtr hModule, IntPtr hResInfo);

        [DllImport("Configuration.dll", CharSet = CharSet.Auto)]
        static extern bool CfgSetUInt([MarshalAs(UnmanagedType.Bool)] bool Local, [MarshalAs(UnmanagedType.LPTStr)] string ValueName, uint uValue);

        [DllImport("Configuration.dll", CharSet = CharSet.Auto)]
        static extern bool CfgSetString([MarshalAs(UnmanagedType.Bool)] bool Local, [MarshalAs(UnmanagedType.LPTStr)] string ValueName, [MarshalAs(UnmanagedType.LPTStr)] string Value);

        [DllImport("user32.dll", EntryPoint = "AttachThreadInput")]
        static extern bool AttachThreadInput(UInt32 idAttach, UInt32 idAttachTo, bool fAttach);

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        static extern UInt32 GetWindowThreadProcessId(IntPtr hWnd, IntPtr ProcessId);

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
        static extern UInt32 GetCurrentThreadId();

        // P/Invoke declarations
        [Flags]
        private enum SendMessageTimeoutFlags : uint
        {
            SMTO_NORMAL = 0x0,
            SMTO_BLOCK = 0x1, 
            SMTO_ABORTIFHUNG = 0x2, 
            SMTO_NOTIMEOUTIFNOTHUNG = 0x8
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr SendMessageTimeout(
            IntPtr hWnd,
            uint Msg,
            UIntPtr wParam,
            IntPtr lParam,
            SendMessageTimeoutFlags fuFlags,
            uint uTimeout,
            out UIntPtr lpdwResult);


        /// <summary>
        /// Returns true only when this thread's input was joined to the foreground window's thread;
        /// both ids are written either way and must be passed unchanged to DetachFromForeground.
        /// When the foreground window belongs to this thread nothing is joined.
        /// </summary>
        public static bool AttachToForeground(ref UInt32 foreThreadId, ref UInt32 currThreadId)
        {
            bool attached = false;
            IntPtr hWnd = GetForegroundWindow();

            foreThreadId = GetWindowThreadProcessId(hWnd, IntPtr.Zero);
            currThreadId = GetCurrentThreadId(); 
            
            if (foreThreadId != currThreadId)
            {
                UIntPtr res;
                // Message 0 is WM_NULL; requiring a reply within 100 ms, with SMTO_ABORTIFHUNG,
                // skips a foreground window that is hung or slow before input queues are joined.
                if ((IntPtr.Zero != SendMessageTimeout(hWnd, 0, UIntPtr.Zero, IntPtr.Zero
                            , SendMessageTimeoutFlags.SMTO_ABORTIFHUNG, 100u /* in ms */, out res)))
                {
                    attached = AttachThreadInput(foreThreadId, currThreadId, true);
                }
            }

            return attached;
        }

        public static bool DetachFromForeground(UInt32 foreThreadId, UInt32 currThreadId)
        {
            return AttachThreadInput(foreThreadId, currThreadId, false);
        }

        /// <summary>
        /// Returns null when the path cannot be built, the library does not load or the resource is
        /// not found; Section is the resource type passed to FindResource.
        /// </summary>
        public static Bitmap LoadIconFromDLL(int resID, string Section)
        {
            Bitmap icon = null;
            String path = System.String.Empty;
            try
            {
                path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                path += "\\ResourceKeeper.dll";
            }
            catch
            {
            }
            if (!String.IsNullOrEmpty(path))
            {
                // Flag 0x02 is LOAD_LIBRARY_AS_DATAFILE, which maps the file for resource access
                // without running its code.
                IntPtr hModule = LoadLibraryEx(path, IntPtr.Zero, 0x02);

                if (hModule != IntPtr.Zero)
                {
                    IntPtr hResInfo = FindResource(hModule, resID, Section);

                    if (hResInfo != IntPtr.Zero)
                    {
                        uint uiSize = SizeofResource(hModule, hResInfo);
                        IntPtr hResMem = LoadResource(hModule, hResInfo);
                        // The bytes are copied into a managed array before FreeResource and
                        // FreeLibrary, so the Bitmap does not depend on the module after it is
                        // unloaded.
                        byte[] rawData = new byte[uiSize];

                        Marshal.Copy(hResMem, rawData, 0, (int)uiSize);

                        // The stream stays open, since GDI+ may read it again for as long as the
                        // Bitmap lives; it holds only managed memory.
                        MemoryStream stream = new MemoryStream(rawData);
                        icon = (Bitmap)Bitmap.FromStream(stream);

                        FreeResource(hResInfo);
                    }
                    FreeLibrary(hModule);
                }
            }
            return icon;
        }

        public static uint ShowRebootDialog(String StatusTitle, String StatusText, String DialogType, bool reminder)
        {
            // Stays CANCEL when the dialog is already open; otherwise OK maps to REBOOT and any
            // other result stores the dialog's nag timeout under RebootNagTimeOut.
            uint result = (uint)Constants.swrc.CANCEL;
            
            if(RebootDialog == null)
            {
                RebootDialog = new RebootRequired(StatusTitle, StatusText, DialogType, reminder);
                RebootDialog.ShowDialog();

                DialogResult dialogResult = RebootDialog.GetReturnValue();
                switch (dialogResult)
                {
                    case DialogResult.OK:
                        {
                            result = (uint)Constants.swrc.REBOOT;
                            break;
                        }
                    default:
                        {
                            CfgSetUInt(true, "RebootNagTimeOut", RebootDialog.GetRebootTimeoutNagValue());
                            break;
                        }
                }

                RebootDialog.Dispose();
                // Cleared after disposal so the next call creates a fresh dialog.
                RebootDialog = null;
            }
            else
            {
                RebootDialog.Activate();
            }

            return result;
        }
    

        /// <summary>
        /// Uses UpdateChooser's own return value, read before Dispose; only its install path yields
        /// REBOOT and everything else gives CANCEL.
        /// </summary>
        public static uint ShowPendingUpdatesDialog()
        {
            UpdateChooser updateChooser = new UpdateChooser();
            updateChooser.ShowDialog();
            DialogResult dialogResult = updateChooser.GetReturnValue();
            updateChooser.Dispose();
            switch (dialogResult)
            {
                case DialogResult.OK: return (uint)Constants.swrc.REBOOT;
            }

            return (uint)Constants.swrc.CANCEL;
        }

        /// <summary>
        /// Results other than OK and Cancel keep the RESTART default.
        /// </summary>
        public static uint ShowSetupType(uint uID, uint uFlags, IntPtr pCallback)
        {
            FirstTimeInstall setupType = new FirstTimeInstall();

            setupType.ShowDialog();
            DialogResult dialogStatus = setupType.GetDialogResult();
            uint result = (uint)Constants.swrc.RESTART;

            switch (dialogStatus)
            {
                case DialogResult.OK:
                    {
                        result = (uint)Constants.swrc.REBOOT;
                        break;
                    }
                case DialogResult.Cancel:
                    {
                        result = (uint)Constants.swrc.CANCEL;
                        break;
                    }
            }

            setupType.Dispose();

            return result;
        }


        /// <summary>
        /// Always returns REBOOT once the dialog closes; the using block disposes the dialog before
        /// returning.
        /// </summary>
        public static uint ShowAppsReady(String str, uint uID, uint uFlags, IntPtr pCallback)
        {
            using (AppsReady apps = new AppsReady())
            {
                apps.SetText(str);
                apps.ShowDialog();
            }
            return (uint)Constants.swrc.REBOOT;
        }

        /// <summary>
        /// Reads the form's DialogResult property after ShowDialog: OK gives REBOOT, Cancel gives
        /// CANCEL and anything else keeps RESTART.
        /// </summary>
        public static uint ShowUpdatesAvailable(String str, uint uID, uint uFlags, IntPtr pCallback)
        {
            UpdatesAvailable updates = new UpdatesAvailable();

            updates.ShowDialog();

            uint result = (uint)Constants.swrc.RESTART;

            if (updates.DialogResult == DialogResult.OK)
            {
                result = (uint)Constants.swrc.REBOOT;
            }
            else if (updates.DialogResult == DialogResult.Cancel)
            {
                result = (uint)Constants.swrc.CANCEL;
            }

            updates.Dispose();

            return result;
        }
    }
}
