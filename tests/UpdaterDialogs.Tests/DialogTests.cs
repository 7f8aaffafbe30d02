/*
 * End-to-end tests that drive each dialog through the public Show calls. An action is queued with
 * Dialog.WhenShown, the Show call blocks in its modal loop, the action clicks or closes the
 * visible form, and the returned code is checked against swrc. The pending-updates and reboot
 * tests also check the lines the dialogs append to local.cfg, and one test builds RebootRequired
 * directly to read its nag value.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UpdaterDialogs.Tests
{
    public class DialogTests
    {
        const uint REBOOT = (uint)Constants.swrc.REBOOT;
        const uint RESTART = (uint)Constants.swrc.RESTART;
        const uint CANCEL = (uint)Constants.swrc.CANCEL;

        /// <summary>
        /// xUnit makes a new instance per test, so every test starts in an empty temporary
        /// directory and a local.cfg from one test cannot reach another.
        /// </summary>
        public DialogTests()
        {
            Dialog.UseNewWorkingDirectory();
        }

        /// <summary>
        /// WhenShown must be queued before the Show call, since that call returns only once the
        /// dialog closes.
        /// </summary>
        static uint SetupType(Action<Form> act)
        {
            Dialog.WhenShown(act);
            return UpdaterDialogs.ShowSetupType(33, 0, IntPtr.Zero);
        }

        [Fact]
        public void SetupTypeGivesTheChoiceOrRestartForTheFrame()
        {
            // Continue with the default choice and return on the title link both give REBOOT, the
            // custom choice gives CANCEL, and closing the window frame gives RESTART.
            Assert.Equal(REBOOT, SetupType(f => Dialog.Click(f, "continueButton")));
            Assert.Equal(REBOOT, SetupType(f => Dialog.PressReturn(Dialog.Find<LinkLabel>(f, "Title"))));
            Assert.Equal(CANCEL, SetupType(f =>
            {
                Dialog.Find<RadioButton>(f, "radioCustom").Checked = true;
                Dialog.Click(f, "continueButton");
            }));
            Assert.Equal(RESTART, SetupType(f => f.Close()));
        }

        [Fact]
        public void UpdatesAvailableInstallsOrCloses()
        {
            Dialog.WhenShown(f => Dialog.Click(f, "installButton"));
            Assert.Equal(REBOOT, UpdaterDialogs.ShowUpdatesAvailable("", 50, 0, IntPtr.Zero));
            Dialog.WhenShown(f => Dialog.Click(f, "closeButton"));
            Assert.Equal(CANCEL, UpdaterDialogs.ShowUpdatesAvailable("", 50, 0, IntPtr.Zero));
        }

        /// <summary>
        /// Each line is a backslash path ending in Key=value; a path with two names, like
        /// MailClientSuite\CalendarModule, describes a child of the first, and RebootRequired=1 is
        /// what adds the restart suffix in the tree.
        /// </summary>
        static readonly string[] PendingStore =
        {
            "PendingUninstalls\\OldToolbar\\Version=1.0",
            "PendingUpdates\\MailClientSuite\\Version=2.1",
            "PendingUpdates\\MailClientSuite\\Description=Mail and calendar",
            "PendingUpdates\\MailClientSuite\\CalendarModule\\Version=2.1.1",
            "PendingUpdates\\MailClientSuite\\ContactsModule\\Version=2.1.2",
            "PendingUpdates\\SecurityPatchCollection\\Version=3.0",
            "PendingUpdates\\SecurityPatchCollection\\RebootRequired=1",
        };

        [Fact]
        public void PendingUpdatesListsEveryItemAndInstallWritesBothFlags()
        {
            File.WriteAllLines("local.cfg", PendingStore);
            Dialog.WhenShown(f =>
            {
                TreeView updates = Dialog.Find<TreeView>(f, "updatesTree");
                TreeView uninstalls = Dialog.Find<TreeView>(f, "uninstallTree");
                Button install = Dialog.Find<Button>(f, "installButton");
                // suite.Nodes[1] is ContactsModule, the second child in store order.
                TreeNode suite = updates.Nodes[0], contacts = suite.Nodes[1];

                Assert.Equal(new[] { "MailClientSuite", "SecurityPatchCollection (restart required)" },
                    updates.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "CalendarModule", "ContactsModule" }, suite.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Description: Mail and calendar\nVersion: 2.1", suite.ToolTipText);
                Assert.Equal("OldToolbar", uninstalls.Nodes[0].Text);
                Assert.False(install.Enabled);

                // Checking a child checks its parent and enables install; unchecking the parent
                // clears its children and disables install again.
                Dialog.ClickCheckBox(f, contacts, true);
                Assert.True(suite.Checked);
                Assert.True(install.Enabled);

                Dialog.ClickCheckBox(f, suite, false);
                Assert.False(contacts.Checked);
                Assert.False(install.Enabled);

                Dialog.ClickCheckBox(f, contacts, true);
                install.PerformClick();
            });

            Assert.Equal(REBOOT, UpdaterDialogs.ShowPendingUpdatesDialog());
            // Install writes an Install and a Selected line for each of the five items, appended
            // after the seeded lines, with children before their parent and updates before
            // uninstalls. Only the checked ContactsModule and its parent get 1.
            Assert.Equal(PendingStore.Concat(new[]
            {
                "PendingUpdates\\MailClientSuite\\CalendarModule\\Install=0",
                "PendingUpdates\\MailClientSuite\\CalendarModule\\Selected=0",
                "PendingUpdates\\MailClientSuite\\ContactsModule\\Install=1",
                "PendingUpdates\\MailClientSuite\\ContactsModule\\Selected=1",
                "PendingUpdates\\MailClientSuite\\Install=1",
                "PendingUpdates\\MailClientSuite\\Selected=1",
                "PendingUpdates\\SecurityPatchCollection\\Install=0",
                "PendingUpdates\\SecurityPatchCollection\\Selected=0",
                "PendingUninstalls\\OldToolbar\\Install=0",
                "PendingUninstalls\\OldToolbar\\Selected=0",
            }), Dialog.LocalStore());
        }

        [Fact]
        public void PendingUpdatesCloseWritesOnlySelected()
        {
            File.WriteAllLines("local.cfg", PendingStore);
            Dialog.WhenShown(f =>
            {
                Dialog.ClickCheckBox(f, Dialog.Find<TreeView>(f, "uninstallTree").Nodes[0], true);
                Dialog.Click(f, "closeButton");
            });

            Assert.Equal(CANCEL, UpdaterDialogs.ShowPendingUpdatesDialog());
            // Skipping the seeded lines leaves only what the close wrote: one Selected line per
            // item, five in all, and no Install lines.
            string[] written = Dialog.LocalStore().Skip(PendingStore.Length).ToArray();
            Assert.Equal(5, written.Length);
            Assert.All(written, line => Assert.Contains("\\Selected=", line));
            Assert.Contains("PendingUninstalls\\OldToolbar\\Selected=1", written);
        }

        [Fact]
        public void AppIconComesFromTheResourceDll()
        {
            Assert.Equal(16, UpdaterDialogs.LoadIconFromDLL(UpdaterDialogs.IDR_PNG_APPRICON_16x16_32, "PNG").Width);
            Assert.Equal(256, UpdaterDialogs.LoadIconFromDLL(UpdaterDialogs.IDR_PNG_APPRICON_256x256_32, "PNG").Height);
            // A resource id with no PNG behind it gives null instead of throwing.
            Assert.Null(UpdaterDialogs.LoadIconFromDLL(103, "PNG"));
        }

        [Fact]
        public void RebootNowRebootsAndLaterSavesTheChosenNag()
        {
            Dialog.WhenShown(f => Dialog.Click(f, "restartButton"));
            Assert.Equal(REBOOT, UpdaterDialogs.ShowRebootDialog("Restart needed", "Updates were installed.", "Restart", true));
            // Restarting writes nothing to the store.
            Assert.Empty(Dialog.LocalStore());

            Dialog.WhenShown(f =>
            {
                Assert.Equal("Restart", f.Text);
                // Row 3 maps to 60 minutes, which later saves as RebootNagTimeOut=60 and returns
                // CANCEL.
                Dialog.Find<ComboBox>(f, "remindCombo").SelectedIndex = 3;
                Dialog.Click(f, "laterButton");
            });
            Assert.Equal(CANCEL, UpdaterDialogs.ShowRebootDialog("Restart needed", "Updates were installed.", "Restart", true));
            Assert.Equal(new[] { "RebootNagTimeOut=60" }, Dialog.LocalStore());
        }

        [Fact]
        public void RebootNagIsTheChosenMinutesOrZeroWithoutReminder()
        {
            // Built without being shown, so the combo keeps the preselected row 0 until changed.
            using (RebootRequired reminder = new RebootRequired("", "", "", true))
            {
                ComboBox choice = Dialog.Find<ComboBox>(reminder, "remindCombo");
                Assert.Equal(5u, reminder.GetRebootTimeoutNagValue());
                choice.SelectedIndex = 4;
                Assert.Equal(240u, reminder.GetRebootTimeoutNagValue());
            }
            using (RebootRequired plain = new RebootRequired("", "", "", false))
            {
                // Without reminder the value is 0 even though the combo still holds row 0.
                Assert.Equal(0u, plain.GetRebootTimeoutNagValue());
            }
        }

        [Fact]
        public void AppsReadyShowsTheTextAndReturnsReboot()
        {
            Dialog.WhenShown(f =>
            {
                // The text given to ShowAppsReady reaches the InnerText label.
                Assert.Equal("Mail and Calendar are ready", Dialog.Find<Control>(f, "InnerText").Text);
                Dialog.Click(f, "okButton");
            });
            Assert.Equal(REBOOT, UpdaterDialogs.ShowAppsReady("Mail and Calendar are ready", 34, 0, IntPtr.Zero));
        }
    }
}
