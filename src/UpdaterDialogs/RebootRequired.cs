/*
 * Restart prompt whose title, text and window caption come from the caller. Restart now records OK
 * and closes; later, or closing the window, leaves Cancel, which the caller reads back with
 * GetReturnValue. With reminder set the form shows a combo of wait times, and
 * GetRebootTimeoutNagValue turns the chosen row into minutes through nagMinutes; without it the
 * combo stays hidden and the value is 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obrotro.WinFormsControls;

namespace UpdaterDialogs
{
    /// <summary>
    /// Asks to restart now or later. With a reminder it also offers how long to wait before
    /// asking again.
    /// </summary>
    public partial class RebootRequired : Form
    {
        /// <summary>
        /// The minutes behind each restart_Time_* choice, in the order they are listed.
        /// </summary>
        private static readonly uint[] nagMinutes = { 5, 10, 30, 60, 240 };

        /// <summary>
        /// Stays Cancel for the later button and the window frame; only restart now sets OK.
        /// </summary>
        private DialogResult retVal = DialogResult.Cancel;

        private bool reminder;

        public RebootRequired(string StatusTitle, string StatusText, string DialogType, bool reminder)
        {
            InitializeComponent();

            this.Icon = Properties.Resources._000_Receiver_Combo_Vista;
            // The caption is the DialogType argument, not the product name as in the apps-ready
            // dialog.
            this.Text = DialogType;
            this.reminder = reminder;

            FontProvider.FormatControl_Title(this.Title, StatusTitle);
            FontProvider.FormatControl_Text(this.InnerText, StatusText);
            FontProvider.FormatControl_Text(this.remindLabel);
            FontProvider.FormatControl_Text(this.remindCombo);
            FontProvider.FormatControl_Text(this.restartButton);
            FontProvider.FormatControl_Text(this.laterButton);

            // These five rows must keep the same order and count as nagMinutes, because the
            // selected index is used directly as an index into it.
            this.remindCombo.Items.AddRange(new object[] {
                Properties.Resources.restart_Time_5minutes,
                Properties.Resources.restart_Time_10minutes,
                Properties.Resources.restart_Time_30minutes,
                Properties.Resources.restart_Time_1hour,
                Properties.Resources.restart_Time_4hour});
            // Row 0 is preselected, so an untouched combo gives 5 minutes.
            this.remindCombo.SelectedIndex = 0;
            // The combo is filled and selected even when hidden; GetRebootTimeoutNagValue ignores
            // it then.
            this.remindLabel.Visible = reminder;
            this.remindCombo.Visible = reminder;
        }

        private void RebootRequired_Load(object sender, EventArgs e)
        {
            Panel ButtonPanel = FontProvider.CreateButtonPanel("ButtonPanel", this.Width, this.Height, restartButton.Height);
            // Same layout as the apps-ready dialog: the strip's bottom sits on the client bottom
            // and its height is the restart button height plus 24.
            ButtonPanel.Location = new Point(-3, this.DisplayRectangle.Height - ButtonPanel.Height);
            this.Controls.Add(ButtonPanel);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            FontProvider.PaintBackground(this.ClientRectangle, e);
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Accessibility.IsHighContrastModeOn)
            {
                BackColor = SystemColors.Control;
                base.OnPaintBackground(e);
            }
        }

        /// <summary>
        /// retVal, not the button's DialogResult, is what GetReturnValue reports.
        /// </summary>
        private void restartButton_Click(object sender, EventArgs e)
        {
            retVal = DialogResult.OK;
            this.Close();
        }

        private void laterButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public DialogResult GetReturnValue()
        {
            return retVal;
        }

        /// <summary>
        /// Minutes until the next reminder, or 0 when the dialog offered none.
        /// </summary>
        public uint GetRebootTimeoutNagValue()
        {
            // Example: row 3 selected with a reminder gives nagMinutes[3] = 60; without a reminder
            // the result is 0 whatever the row.
            return reminder ? nagMinutes[remindCombo.SelectedIndex] : 0;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            uint hCurrentThread = 0;
            uint hForegroundThread = 0;

            // Detach only follows a successful attach.
            bool bAttached = UpdaterDialogs.AttachToForeground(ref hForegroundThread, ref hCurrentThread);

            this.BringToFront();

            if (bAttached)
            {
                UpdaterDialogs.DetachFromForeground(hForegroundThread, hCurrentThread);
            }
        }
    }
}
