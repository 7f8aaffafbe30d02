/*
 * Shows a fixed dialog with a title, body text and install and close buttons, all texts taken from
 * the form's resources and styled through FontProvider. The constructor formats the controls, then
 * the Load handler adds a button panel sized from the finished form. OnPaintBackground erases with
 * system colors only in high contrast and otherwise leaves the background to FontProvider in
 * OnPaint, and OnShown briefly attaches to the foreground thread to raise the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Obrotro.WinFormsControls;


namespace UpdaterDialogs
{
    public partial class UpdatesAvailable : Form
    {		
		private ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdatesAvailable));

		public UpdatesAvailable()
        {
            InitializeComponent();

            this.Icon = Properties.Resources._000_Receiver_Combo_Vista;
			this.Text = Resources.ObrotroProductName;

            FontProvider.FormatControl_Title(this.Title, this.resources.GetString("Title.Text"));
            FontProvider.FormatControl_Text(this.InnerText, this.resources.GetString("InnerText.Text"));
            FontProvider.FormatControl_Text(this.installButton);
            FontProvider.FormatControl_Text(this.closeButton);
        }
		
		private void UpdatesAvailable_Load(object sender, EventArgs e)
		{
			// Built in Load rather than in the constructor, so it uses the form's size after
			// InitializeComponent and the resource layout have been applied; added last to
			// Controls, it sits at the bottom of the z-order, behind the buttons.
			Panel ButtonPanel = FontProvider.CreateButtonPanel("ButtonPanel", this.Width, this.Height, installButton.Height);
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
			// If the high contrast option is on, we want to make sure we don't
			// paint over any of the Windows theme colors.
			if (Accessibility.IsHighContrastModeOn)
			{
				BackColor = SystemColors.Control;
				base.OnPaintBackground(e);
			}
		}

		//--------------------------------------------------------------------------
		// Form event handlers
		//--------------------------------------------------------------------------

        private void closeButton_Click(object sender, EventArgs e)
        {
			this.Close();
        }

        private void installButton_Click(object sender, EventArgs e)
        {
			this.Close();
        }

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			uint hCurrentThread = 0;
			uint hForegroundThread = 0;

			bool bAttached = UpdaterDialogs.AttachToForeground(ref hForegroundThread, ref hCurrentThread);

			this.BringToFront();

			if (bAttached)
			{
				UpdaterDialogs.DetachFromForeground(hForegroundThread, hCurrentThread);
			}
		}
    }

}
