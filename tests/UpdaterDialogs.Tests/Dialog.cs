using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace UpdaterDialogs.Tests
{
    /// <summary>
    /// Acts on the dialog that a call shows, from inside its modal loop, and reads the local store
    /// that it leaves in the working directory.
    /// </summary>
    static class Dialog
    {
        public static void WhenShown(Action<Form> act)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Presses the return key on a control, as the user does once it has the focus.
        /// </summary>
        public static void PressReturn(Control control)
        {
            control.Focus();
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new KeyEventArgs(Keys.Return) });
        }

        /// <summary>
        /// Checks or unchecks a node as a mouse click does: the change, then AfterCheck ByMouse.
        /// </summary>
        public static void ClickCheckBox(Form form, TreeNode node, bool check)
        {
            node.Checked = check;
            form.GetType().GetMethod("Tree_AfterCheck", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { node.TreeView, new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
        }

        public static void UseNewWorkingDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public static string[] LocalStore()
        {
            return File.Exists("local.cfg") ? File.ReadAllLines("local.cfg") : new string[0];
        }
    }
}
