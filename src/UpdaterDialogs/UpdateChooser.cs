/*
 * Shows a dialog that lists pending uninstalls and pending updates from the native configuration
 * store as checkbox trees, and writes the user's choices back to that store. On Load,
 * EnumPendingUpdates builds node trees from the PendingUninstalls and PendingUpdates containers,
 * and the layout code adds a label and tree for each non-empty list, then positions the buttons
 * and sizes the form beneath them. Checking a node checks its ancestors, unchecking clears its
 * descendants, and the install button is enabled only while some node is checked. Install writes
 * Install and Selected flags for every node and reports OK through GetReturnValue; Close writes
 * only Selected flags. A system preference change disposes the generated controls and runs Load
 * again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Obrotro.WinFormsControls;

namespace UpdaterDialogs
{
    public class UpdateChooser : System.Windows.Forms.Form
    {
        /// <summary>
        /// Values are addressed by backslash-separated paths such as PendingUpdates\Name\Selected;
        /// the first argument picks the store, true for the per-entry values here and false for the
        /// first-install check in Load.
        /// </summary>
        [DllImport("Configuration.dll", CharSet = CharSet.Auto)]
        static extern bool CfgGetString([MarshalAs(UnmanagedType.Bool)] bool Local, [MarshalAs(UnmanagedType.LPTStr)] string ValueName, [MarshalAs(UnmanagedType.LPTStr)] string Default, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder Value, ref uint cbValue);
        [DllImport("Configuration.dll", CharSet = CharSet.Auto)]
        static extern bool CfgEnumContainers([MarshalAs(UnmanagedType.Bool)] bool Local, [MarshalAs(UnmanagedType.LPTStr)] string RootContainer, uint uIndex, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder ContainerName, ref uint cbContainerName);
        [DllImport("Configuration.dll", CharSet = CharSet.Auto)]
        static extern bool CfgSetBoolean([MarshalAs(UnmanagedType.Bool)] bool Local, [MarshalAs(UnmanagedType.LPTStr)] string ValueName, bool bValue);
        [DllImport("Configuration.dll", CharSet = CharSet.Auto)]
        static extern bool CfgGetBoolean([MarshalAs(UnmanagedType.Bool)] bool Local, [MarshalAs(UnmanagedType.LPTStr)] string ValueName, bool bDefault, ref bool bValue);
        [DllImport("user32.dll")]
        static extern bool DestroyIcon(IntPtr hIcon);
        /// <summary>
        /// Stays Cancel unless installButton_Click runs, so closing through the close button or the
        /// title bar both report Cancel to callers of GetReturnValue.
        /// </summary>
        private DialogResult retVal = DialogResult.Cancel;
        private IContainer components = null;
        private FontProvider.AntiAliasLabelAssist Title;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button installButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // SystemEvents is static and keeps its subscribers alive, so the handler added in the
            // constructor is removed here; the removal matches because it names the same method on
            // this instance.
            SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(UserPreferenceChanged);
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateChooser));
            this.closeButton = new System.Windows.Forms.Button();
            this.installButton = new System.Windows.Forms.Button();
            this.Title = new FontProvider.AntiAliasLabelAssist();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // installButton
            // 
            this.installButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.installButton, "installButton");
            this.installButton.Name = "installButton";
            this.installButton.UseVisualStyleBackColor = true;
            this.installButton.Click += new System.EventHandler(this.installButton_Click);
            // 
            // Title
            // 
            resources.ApplyResources(this.Title, "Title");
            this.Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Title.Name = "Title";
            this.Title.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.Title.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TitleClicked);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.Title);
            this.Controls.Add(this.installButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UpdateChooser";
            this.Load += new System.EventHandler(this.UpdateChooser_Load);
            this.Shown += new System.EventHandler(this.UpdateChooser_Shown);
            this.ResumeLayout(false);

        }
        #endregion

        #region High Contrast Theme
        //Allows high contrast mode to be set when user changes the theme
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Outside high contrast the base background paint is skipped and the background comes
            // only from FontProvider.PaintBackground in OnPaint; in high contrast BackColor
            // switches to the system control colour first.
            if (Accessibility.IsHighContrastModeOn)
            {
                BackColor = SystemColors.Control;
                base.OnPaintBackground(e);
            }
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {

            // Paints the custom background over the whole client area before the base class draws
            // the controls.
            FontProvider.PaintBackground(this.ClientRectangle, e);

            base.OnPaint(e);
        }

        public UpdateChooser()
        {
            InitializeComponent();
            this.Icon = global::UpdaterDialogs.Properties.Resources._000_Receiver_Combo_Vista;
            this.Text = Resources.ObrotroProductName;
            FontProvider.FormatControl_Title(this.Title);
            FontProvider.FormatControl_Text(this.installButton);
            FontProvider.FormatControl_Text(this.closeButton);

            //AccessibleName can be replaced by using activeAccessibility.deskstop and obatin the window by windows logic by comparing
            //only hWnd and no other parameter
            this.AccessibleRole = AccessibleRole.Dialog;
            this.AccessibleName = Resources.ObrotroProductName;

            //calls userPreferenceChanged() when the high contrast is selected, disposes it when dialog is closed
            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(UserPreferenceChanged);
        }

        /// <summary>
        /// Rebuilds the dynamic layout after a system preference change. The trees, labels and
        /// button panel are disposed by name, which also removes them, and Load runs again, so
        /// the same names can be added without duplicates. Unchecked choices in the old trees are
        /// lost, because the trees are refilled from the store.
        /// </summary>
        public void UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {

            //Whenever theme is changed the fonts has to be changed for all the components, text labels, etc
            FontProvider.FormatControl_Title(this.Title);
            FontProvider.FormatControl_Text(this.installButton);
            FontProvider.FormatControl_Text(this.closeButton);

            //if we are in uninstall txtbox and in high contrast mode, that textbox has to be disposed while switching back
            //as in low contrast mode uninstalltext and uninstalltree will not be present so it throws exception
            //so all components are checked before disposing them
            if (Controls.ContainsKey("updatesTree"))
            {
                // Guarded because a list that was empty at the last Load has no label or tree to
                // dispose.
                Controls["updatesTree"].Dispose();
            }
            if (Controls.ContainsKey("uninstallTree"))
            {
                Controls["uninstallTree"].Dispose();
            }
            if (Controls.ContainsKey("uninstallText"))
            {
                Controls["uninstallText"].Dispose();
            }
            if (Controls.ContainsKey("updatesText"))
            {
                Controls["updatesText"].Dispose();
            }
            if (Controls.ContainsKey("ButtonPanel"))
            {
                Controls["ButtonPanel"].Dispose();
            }

            // Load ignores both arguments, so null is passed; it re-reads both containers,
            // rebuilds the trees and recomputes the form height.
            UpdateChooser_Load(null, null);
        }

        /// <summary>
        /// Adds one child under n for each container found below Path and recurses into it,
        /// returning the number of nodes added at every depth. For example, two updates that each
        /// hold one sub-entry give 4: each iteration adds 1 for its own node plus the 1 returned by
        /// its recursive call.
        /// </summary>
        private int EnumPendingUpdates(string Path, TreeNode n)
        {
            ResourceManager rm = new ResourceManager(typeof(UpdateChooser));
            StringBuilder szValue = new StringBuilder(256);
            StringBuilder szDescription = new StringBuilder(256);
            StringBuilder szVersion = new StringBuilder(256);

            uint uiBufLen = (uint)szValue.Capacity;
            uint i = 0;
            int count = 0;

            // uiBufLen is in/out and is reset to the buffer's capacity before each Cfg call that
            // reuses it, this loop's own call included.
            while (CfgEnumContainers(true, Path, i, szValue, ref uiBufLen))
            {
                string Name = szValue.ToString();
                string subPath = Path + "\\" + Name;
                bool rebootRequired = false;

                // The same variable serves as default and output, so a missing RebootRequired
                // value leaves it false.
                CfgGetBoolean(true, subPath + "\\RebootRequired", rebootRequired, ref rebootRequired);
                if (rebootRequired)
                {
                    Name = Name + " " + rm.GetString("rebootRequired");
                }

                TreeNode t = new TreeNode(Name);
                // Tag keeps the bare container name without the reboot suffix; SetInstallFlag and
                // SetSelectedFlag rebuild the store paths from these Tags.
                t.Tag = szValue.ToString();

                // Cleared before each read so the length checks below see only this entry's
                // values.
                szDescription.Length = 0;
                szVersion.Length = 0;

                uiBufLen = (uint)szDescription.Capacity;
                CfgGetString(true, subPath + "\\Description", "", szDescription, ref uiBufLen);
                uiBufLen = (uint)szVersion.Capacity;
                CfgGetString(true, subPath + "\\Version", "", szVersion, ref uiBufLen);

                string szToolTipText = "";

                if (szDescription.Length > 0)
                {
                    szToolTipText = rm.GetString("description") + ": " + szDescription.ToString() + "\n";
                }

                // A version containing .65535.65535 gets the forceUpgradeTooltip text instead of a
                // version line and sets forceUpgrade, which Load checks before applying the
                // first-install title.
                if (szVersion.ToString().Contains(".65535.65535"))
                {
                    szToolTipText += rm.GetString("forceUpgradeTooltip");
                    forceUpgrade = true;
                }
                else
                {
                    szToolTipText = szToolTipText  + rm.GetString("version") + ": " + szVersion.ToString();
                }

                t.ToolTipText = szToolTipText;
                bool isSelected = false;
                // The stored Selected flag restores the check state saved by an earlier Install or
                // Close.
                CfgGetBoolean(true, subPath + "\\Selected", isSelected, ref isSelected);
                t.Checked = isSelected;

                n.Nodes.Add(t);

                // The recursive call allocates its own buffers, so this loop's szValue and index
                // are not touched by it.
                count += EnumPendingUpdates(subPath, t);
                uiBufLen = (uint)szValue.Capacity;
                i++;
                count++;
            }

            return count;
        }

        /// <summary>
        /// Enables install only when some node in either tree is checked; a tree that is absent
        /// contributes nothing, so with no trees the button stays disabled. SelectedNode is cleared
        /// in each tree first.
        /// </summary>
        private void ToggleInstallButton()
        {
            bool anyChecked = false;
            if (Controls.ContainsKey("updatesTree"))
            {
                ((System.Windows.Forms.TreeView)Controls["updatesTree"]).SelectedNode = null;
                anyChecked |= IsAnyNodeChecked(((System.Windows.Forms.TreeView)Controls["updatesTree"]).Nodes);
            }
            if (Controls.ContainsKey("uninstallTree"))
            {
                ((System.Windows.Forms.TreeView)Controls["uninstallTree"]).SelectedNode = null;
                anyChecked |= IsAnyNodeChecked(((System.Windows.Forms.TreeView)Controls["uninstallTree"]).Nodes);
            }
            installButton.Enabled = anyChecked;
        }
        /// <summary>
        /// Set while enumerating entries and read later in Load.
        /// </summary>
        bool forceUpgrade = false;
        /// <summary>
        /// Holds the chooser most recently shown; showing a new one disposes and closes the
        /// previous one before this instance takes its place.
        /// </summary>
        private static UpdateChooser g_Instance = null;
        private void UpdateChooser_Shown(object sender, System.EventArgs e)
        {
            UpdateChooser d = g_Instance;
            g_Instance = null;
            if (d != null)
            {
                d.Dispose();
                d.Close();
            }
            g_Instance = this;

            uint currThread = 0;
            uint foreThread = 0;
            // Joining this thread's input to the foreground window's thread lets BringToFront
            // raise the dialog; the join is undone only when it succeeded, with the same two
            // thread ids.
            bool attached = UpdaterDialogs.AttachToForeground(ref foreThread, ref currThread);

            BringToFront();

            if (attached)
            {
                UpdaterDialogs.DetachFromForeground(foreThread, currThread);
            }

            // Runs after Load has built the trees, so the button reflects the restored Selected
            // flags.
            ToggleInstallButton();
        }

        /// <summary>
        /// Strips mnemonic markers for accessible names: a parenthesised (&amp;X) form is removed
        /// whole, otherwise each lone &amp;. For example "Updates (&amp;U)" becomes "Updates " and
        /// "&amp;Updates" becomes "Updates".
        /// </summary>
        private static string Remove_ShortCut(string s)
        {
            Regex r = new Regex("\\(&[A-Z]\\)|&", RegexOptions.IgnoreCase); 

            return r.Replace(s, "");
        }

        private void UpdateChooser_Load(object sender, System.EventArgs e)
        {
            // Non-client height (title bar and borders), added back at the end so the client area
            // ends exactly at the bottom of the button panel.
            int heightDiff = Height - ClientRectangle.Height;

            /* Set proper location of updaterPhrase and change dialog window size accordingly. */
            // y is the running top edge for the next control. Each block moves it down by the
            // block's height plus a 10 px gap.
            int y = Title.Location.Y + Title.Height + 10;

            ResourceManager rm = new ResourceManager(typeof(UpdateChooser));
            TreeNode uninstallRoot = new TreeNode();
            // Both lists are read before any control is made; the counts decide which label and
            // tree pairs appear.
            int uninstallCount = EnumPendingUpdates("PendingUninstalls", uninstallRoot);
            TreeNode updateRoot = new TreeNode();
            int updateCount = EnumPendingUpdates("PendingUpdates", updateRoot);

            if (uninstallCount > 0)
            {
                //add uninstall treeview
                FontProvider.AntiAliasLabel l = new FontProvider.AntiAliasLabel();
                l.Name = "uninstallText";
                FontProvider.FormatControl_Text(l, rm.GetString("uninstallText"));
                // Label at the running top edge and tree 5 px below it. For example, with Title at
                // Y 10 and 30 px high, the label starts at 50.
                l.Location = new Point((Title.Location.X), y);
                Controls.Add(l);

                TreeView t = new TreeView();
                t.Name = "uninstallTree";
                FontProvider.FormatControl_Text(t);
                t.Location = new Point((Title.Location.X), l.Location.Y + l.Height + 5);
                t.ShowRootLines = false;
                t.CheckBoxes = true;
                t.Scrollable = true;
                t.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(Tree_AfterCheck);
                t.ShowNodeToolTips = true;

                FontProvider.FormatControl_Text(t);
                foreach (TreeNode n in uninstallRoot.Nodes)
                {
                    t.Nodes.Add(n);
                }
                // Spans the client width minus the title's left margin on each side; the uninstall
                // tree is fixed at 100 px high and the updates tree at 160 px, and longer lists
                // scroll inside them.
                t.Size = new Size(ClientRectangle.Width - 2 * Title.Location.X, 100);
                l.Width = t.Width;
                Controls.Add(t);
                t.ExpandAll();

                y = t.Location.Y + t.Height + 10;
                // The tree takes its accessible name from its label's text with the mnemonic
                // removed.
                t.AccessibleName = Remove_ShortCut(l.Text);
            }

            if (updateCount > 0)
            {
                int updatesTop = y;

                // The updates label appears only when an uninstall list sits above it; on its own,
                // the updates tree starts right at the running edge.
                if (uninstallCount > 0)
                {
                    // add vertical space
                   
                    FontProvider.AntiAliasLabel u = new FontProvider.AntiAliasLabel();
                    u.Name = "updatesText";
                    FontProvider.FormatControl_Text(u, rm.GetString("updatesText"));
                    u.Location = new Point((Title.Location.X), updatesTop);
                    Controls.Add(u);

                    updatesTop = u.Location.Y + u.Height + 5; 
                }

                TreeView v = new TreeView();
                v.Name = "updatesTree";
                v.Location = new Point((Title.Location.X), updatesTop);
                v.ShowRootLines = false;
                v.CheckBoxes = true;
                v.Scrollable = true;
                v.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(Tree_AfterCheck);
                v.ShowNodeToolTips = true;
                FontProvider.FormatControl_Text(v);
                foreach (TreeNode n in updateRoot.Nodes)
                {
                    v.Nodes.Add(n);
                }
                v.Size = new Size(ClientRectangle.Width - 2 * Title.Location.X, 160);
                Controls.Add(v);
                v.ExpandAll();

                // Present only when the label was added above; it then names the tree and matches
                // its width.
                if (Controls.ContainsKey("updatesText"))
                {
                    v.AccessibleName = Remove_ShortCut(Controls["updatesText"].Text);

                    Controls["updatesText"].Width = v.Width;
                }

                bool firstInstall = false;
                // The choosePlugins title replaces the default only when this flag is set and no
                // entry carried the forced-upgrade version.
                CfgGetBoolean(false, "Inventory\\FirstUpdateCheckUpdatesPending", firstInstall, ref firstInstall);
                if (firstInstall && !forceUpgrade)
                {
                    FontProvider.FormatControl_Title(Title, rm.GetString("choosePlugins"));
                }

                y = v.Location.Y + v.Height + 10;

            }
            else if (uninstallCount > 0)
            {
                // Only uninstalls are pending, so the title switches to uninstallTitle.
                FontProvider.FormatControl_Title(Title, rm.GetString("uninstallTitle"));
            }

            // add vertical space 
            y += 15;

            // Create a new button panel
            Panel buttonPanel = FontProvider.CreateButtonPanel("ButtonPanel", Width, y, this.installButton.Height);
            // The panel starts 15 px below the last tree, or 25 px below the title when both lists
            // are empty.
            Controls.Add(buttonPanel);

            // Close sits at the right margin and install 5 px to its left, both centred in the
            // panel; for a 40 px panel and 23 px buttons the offset is (40 - 23) / 2 = 8.
            closeButton.Location = new Point(ClientRectangle.Width - Title.Location.X - closeButton.Width, buttonPanel.Location.Y + (buttonPanel.Height - installButton.Height) / 2);
            installButton.Location = new Point(closeButton.Location.X - 5 - installButton.Width, buttonPanel.Location.Y + (buttonPanel.Height - installButton.Height) / 2);
            Height = buttonPanel.Location.Y + buttonPanel.Height + heightDiff;

            // Enter triggers install and Escape triggers close, with the same flag writing as the
            // buttons.
            AcceptButton = installButton;
            CancelButton = closeButton;

            UpdateTabOrder();
        }

        private void TitleClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The title's link acts as the install button, writing both flags and closing with OK.
            this.installButton_Click(sender, e);
        }

        /// <summary>
        /// Fixed indices put the title first, then the uninstall pair, the updates pair, install
        /// and close; absent controls only leave gaps in the numbering.
        /// </summary>
        private void UpdateTabOrder()
        {
            Title.TabIndex = 0;

            if (Controls.ContainsKey("uninstallText"))
            {
                Controls["uninstallText"].TabStop = true;
                Controls["uninstallText"].TabIndex = 1;
            }

            if (Controls.ContainsKey("uninstallTree"))
            {
                Controls["uninstallTree"].TabStop = true;
                Controls["uninstallTree"].TabIndex = 2;
            }

            if (Controls.ContainsKey("updatesText"))
            {
                Controls["updatesText"].TabStop = true;
                Controls["updatesText"].TabIndex = 3;
            }

            if (Controls.ContainsKey("updatesTree"))
            {
                Controls["updatesTree"].TabStop = true;
                Controls["updatesTree"].TabIndex = 4;
            }

            installButton.TabIndex = 5;
            closeButton.TabIndex = 6;
        }

        /// <summary>
        /// Walks every node at every depth with no early exit and returns true if any one is
        /// checked.
        /// </summary>
        public bool IsAnyNodeChecked(System.Windows.Forms.TreeNodeCollection Nodes)
        {
            bool isAnyChecked = false;

            foreach (TreeNode N in Nodes)
            {
                if (N.Nodes.Count > 0)
                {
                    isAnyChecked |= IsAnyNodeChecked(N.Nodes);
                }
                isAnyChecked |= N.Checked;
            }

            return isAnyChecked;
        }

        void Tree_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Only user actions propagate; the Checked changes made below raise AfterCheck with
            // action Unknown, so they do not re-enter this logic.
            if (e.Action == System.Windows.Forms.TreeViewAction.ByMouse || e.Action == System.Windows.Forms.TreeViewAction.ByKeyboard)
            {
                bool Checked = e.Node.Checked;
                TreeNode node = e.Node.Parent;
                // Checking a node checks every ancestor; unchecking leaves ancestors alone and
                // clears all descendants instead.
                while(node != null)
                {
                    if(Checked)
                    {
                       node.Checked = true;
                    }
                    node = node.Parent;
                }
                if (!Checked)
                {
                   CheckAllNodes(e.Node.Nodes, false);
                }
                ToggleInstallButton();
            }
        }

        /// <summary>
        /// Sets every descendant, deepest first, to the given state.
        /// </summary>
        public void CheckAllNodes(System.Windows.Forms.TreeNodeCollection Nodes, bool Checked)
        {
            foreach (TreeNode N in Nodes)
            {
                CheckAllNodes(N.Nodes, Checked);
                N.Checked = Checked;
            }
        }


        /// <summary>
        /// Builds the store path from the Tags up to the tree root: a node tagged B under a node
        /// tagged A, with RootName PendingUpdates, writes PendingUpdates\A\B\Install.
        /// </summary>
        private void SetInstallFlag(string RootName, TreeNode node, bool bInstall)
        {
            TreeNode parentNode = node.Parent;
            string name = (string)node.Tag;

            while (parentNode != null)
            {
                name = (string)parentNode.Tag + "\\" + name;
                parentNode = parentNode.Parent;
            }

            CfgSetBoolean(true, RootName + "\\" + name + "\\Install", bInstall);
        }

        /// <summary>
        /// Same path construction as SetInstallFlag but ending in Selected, which
        /// EnumPendingUpdates reads back on the next Load.
        /// </summary>
        private void SetSelectedFlag(string RootName, TreeNode node, bool bSelected)
        {
            TreeNode parentNode = node.Parent;
            string name = (string)node.Tag;

            while (parentNode != null)
            {
                name = (string)parentNode.Tag + "\\" + name;
                parentNode = parentNode.Parent;
            }

            CfgSetBoolean(true, RootName + "\\" + name + "\\Selected", bSelected);
        }

        /// <summary>
        /// Writes flags for every node, checked or not, children before their parent. Install flags
        /// are written only when install is true while Selected is always written, so closing keeps
        /// the user's choices without marking anything for install.
        /// </summary>
        private void SetFlagForCheckedNodes(string RootName, TreeNodeCollection Nodes, bool install)
        {
            foreach (TreeNode node in Nodes)
            {
                SetFlagForCheckedNodes(RootName, node.Nodes, install);

                if (install)
                {
                    SetInstallFlag(RootName, node, node.Checked);
                }

                SetSelectedFlag(RootName, node, node.Checked);
            }
        }

        /// <summary>
        /// Each tree is saved under its own root before the result is set to OK.
        /// </summary>
        private void installButton_Click(object sender, System.EventArgs e)
        {
            if (Controls.ContainsKey("updatesTree"))
            {
                SetFlagForCheckedNodes("PendingUpdates", ((System.Windows.Forms.TreeView)Controls["updatesTree"]).Nodes, true);
            }

            if (Controls.ContainsKey("uninstallTree"))
            {
                SetFlagForCheckedNodes("PendingUninstalls", ((System.Windows.Forms.TreeView)Controls["uninstallTree"]).Nodes, true);
            }

            retVal = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Saves only the selection; retVal stays Cancel.
        /// </summary>
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            if (Controls.ContainsKey("updatesTree"))
            {
                SetFlagForCheckedNodes("PendingUpdates", ((System.Windows.Forms.TreeView)Controls["updatesTree"]).Nodes, false);
            }

            if (Controls.ContainsKey("uninstallTree"))
            {
                SetFlagForCheckedNodes("PendingUninstalls", ((System.Windows.Forms.TreeView)Controls["uninstallTree"]).Nodes, false);
            }
            Close();
        }

        /// <summary>
        /// Holds the outcome once the dialog has closed.
        /// </summary>
        public DialogResult GetReturnValue()
        {
            return retVal;
        }
    }
}
