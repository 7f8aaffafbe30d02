using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Text;
using Obrotro.WinFormsControls;

namespace UpdaterDialogs
{
	public partial class FirstTimeInstall : Form
	{
        /// <summary>
        /// Stays OK (standard setup) unless FormClosing changes it: None when the user closes the
        /// window frame, Cancel when custom setup is checked.
        /// </summary>
        private DialogResult result = DialogResult.OK;

		private ComponentResourceManager resources = new ComponentResourceManager(typeof(FirstTimeInstall));

        /// <summary>
        /// This subscribes to the static SystemEvents.UserPreferenceChanged, which keeps the form
        /// alive until Dispose unsubscribes it.
        /// </summary>
        public FirstTimeInstall()
        {
            InitializeComponent();

            this.Icon = Properties.Resources._000_Receiver_Combo_Vista;
            this.Text = Resources.ObrotroProductName;

            FontProvider.FormatControl_Title(this.Title, resources.GetString("Title.Text"));
            FontProvider.FormatControl_Text(this.InnerText, resources.GetString("InnerText.Text"));
			FontProvider.FormatControl_Text(this.label1, resources.GetString("label1.Text"));
			FontProvider.FormatControl_Text(this.label2, resources.GetString("label2.Text"));
			FontProvider.FormatControl_Text(this.radioStandard, resources.GetString("radioStandard.Text"));
			FontProvider.FormatControl_Text(this.radioCustom, resources.GetString("radioCustom.Text"));
			FontProvider.FormatControl_Text(this.continueButton);

			label1.AutoSize = false;
			// AutoSize is off so the text wraps, and the label reaches the right edge less a 10 px
			// margin. For example, client width 400 and X 40 give width 350.
			label1.Width = this.ClientRectangle.Width - label1.Location.X - 10;

			label2.AutoSize = false;
			label2.Width = this.ClientRectangle.Width - label2.Location.X - 10;

			// Centres the button horizontally. For example, client width 400 and button width 80
			// give X = 160.
			continueButton.Location = new Point((this.ClientRectangle.Width / 2) - (continueButton.Width / 2), continueButton.Location.Y);

			// Standard is preselected, so pressing continue without touching the radios yields OK.
			radioStandard.Checked = true;
			
			// Accessibility properties
			this.AccessibleRole = AccessibleRole.Dialog;
			this.AccessibleName = Resources.ObrotroProductName;
			this.AccessibleDescription = this.Title.Text;
			// The mnemonic is stripped so the screen reader name has no ampersand. For example,
			// "&Standard" becomes "Standard".
			radioStandard.AccessibleName = Remove_ShortCut(radioStandard.Text) + " " + label1.Text;

			radioCustom.AccessibleName = Remove_ShortCut(radioCustom.Text) + " " + label2.Text;

			// Listen for UserPreferenceChange to make changes based on font sizing.
			Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(UserPreferenceChanged);
        }

		/// <summary>
		/// The base background paint runs only in high contrast. Otherwise the background is left
		/// to OnPaint.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// If the high contrast option is on, we want to make sure we don't
			// paint over any of the Windows theme colors.
			if (Accessibility.IsHighContrastModeOn)
			{
				BackColor = SystemColors.Control;
				base.OnPaintBackground(e);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			FontProvider.PaintBackground(this.ClientRectangle, e);
			base.OnPaint(e);
		}

		/// <summary>
		/// Removes the keyboard shortcut marker from a control text.
		/// </summary>
		private static string Remove_ShortCut(string s)
		{
			// This removes a whole "(&X)" suffix first, then any lone '&'. For example, "Custom
			// (&C)" becomes "Custom ".
			return new Regex("\\(&[A-Z]\\)|&", RegexOptions.IgnoreCase).Replace(s, "");
		}

		/// <summary>
		/// Get the dialog result.
		/// This is used instead of DialogResult, since the dialog is always closed
		/// but closing it with the close box has to be told apart from the chosen option.
		/// </summary>
		/// <returns>System.Windows.Forms.DialogResult</returns>
		public DialogResult GetDialogResult()
		{
			return result;
		}

		/// <summary>
		/// Handles changes to the system parameters of the UI.
		/// </summary>
		/// <param name="sender">Object that sends the event.</param>
		/// <param name="e">Contains UserPreferenceCategory.</param>
		public void UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
		{
			// This runs for every preference category, not only font changes, and formats the
			// controls again without passing new text.
			FontProvider.FormatControl_Title(this.Title);
			FontProvider.FormatControl_Text(this.InnerText);
			FontProvider.FormatControl_Text(this.label1);
			FontProvider.FormatControl_Text(this.label2);
			FontProvider.FormatControl_Text(this.radioStandard);
			FontProvider.FormatControl_Text(this.radioCustom);
			FontProvider.FormatControl_Text(this.continueButton);
		}

        //--------------------------------------------------------------------------
        // Form event handlers
        //--------------------------------------------------------------------------

        private void FirstTimeInstall_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close from the window frame is reported as None, so callers can tell it apart from
            // a choice. Continue and the links close with DialogResult OK, which some runtimes
            // also report as UserClosing.
            if (e.CloseReason == CloseReason.UserClosing && this.DialogResult != DialogResult.OK)
            {
                // The user has closed the dialog from its window frame
                result = DialogResult.None;
            }
            else
            {
                // A choice keeps OK for standard, or records Cancel when custom is checked.
                if (radioCustom.Checked)
                    result = DialogResult.Cancel;
            }
        }

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			uint hCurrentThread = 0;
			uint hForegroundThread = 0;

			bool bAttached = UpdaterDialogs.AttachToForeground(ref hForegroundThread, ref hCurrentThread);

			this.BringToFront();

			// Detach only when attach succeeded, so the two calls stay paired around BringToFront.
			if (bAttached)
			{
				UpdaterDialogs.DetachFromForeground(hForegroundThread, hCurrentThread);
			}
		}

		private void Title_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// This is to let the user use the return key to dismiss the form
			// Otherwise the form will just go beep
			this.DialogResult = DialogResult.OK;
			// This still passes through FormClosing, which sets the final result.
			this.Close();
		}

		private void InnerText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// This is to let the user use the return key to dismiss the form
			// Otherwise the form will just go beep
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
    }
}
