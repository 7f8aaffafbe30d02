/*
 * Information dialog with a resource title, body text supplied through SetText and one OK button
 * that is also the accept button. On load it adds a grey button strip along the bottom, and it
 * paints its own window background unless high contrast is on. When first shown, it brings itself
 * to the front between an attach to and a detach from the foreground thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obrotro.WinFormsControls;

namespace UpdaterDialogs
{
    /// <summary>
    /// Tells the user that the apps are ready. The caller puts the text in with SetText.
    /// </summary>
    public partial class AppsReady : Form
    {
        /// <summary>
        /// Kept to read the localized Title.Text string for the title font.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(AppsReady));

        public AppsReady()
        {
            InitializeComponent();

            this.Icon = Properties.Resources._000_Receiver_Combo_Vista;
            this.Text = Resources.ObrotroProductName;

            FontProvider.FormatControl_Title(this.Title, this.resources.GetString("Title.Text"));
            FontProvider.FormatControl_Text(this.InnerText);
            FontProvider.FormatControl_Text(this.okButton);
        }

        public void SetText(string text)
        {
            FontProvider.FormatControl_Text(this.InnerText, text);
        }

        private void AppsReady_Load(object sender, EventArgs e)
        {
            // The y given here is replaced on the next line, which puts the strip's bottom on the
            // client area's bottom; its height is the button height plus 24, so 23 gives 47. Added
            // last, the strip is at the back of the z-order, behind the button.
            Panel ButtonPanel = FontProvider.CreateButtonPanel("ButtonPanel", this.Width, this.Height, okButton.Height);
            ButtonPanel.Location = new Point(-3, this.DisplayRectangle.Height - ButtonPanel.Height);
            this.Controls.Add(ButtonPanel);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            FontProvider.PaintBackground(this.ClientRectangle, e);
            base.OnPaint(e);
        }

        /// <summary>
        /// Outside high contrast the base background is skipped and OnPaint fills the window colour
        /// instead.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Accessibility.IsHighContrastModeOn)
            {
                BackColor = SystemColors.Control;
                base.OnPaintBackground(e);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            uint hCurrentThread = 0;
            uint hForegroundThread = 0;

            // Detach is called only when attach succeeded, with the two thread values that attach
            // filled in.
            bool bAttached = UpdaterDialogs.AttachToForeground(ref hForegroundThread, ref hCurrentThread);

            this.BringToFront();

            if (bAttached)
            {
                UpdaterDialogs.DetachFromForeground(hForegroundThread, hCurrentThread);
            }
        }
    }
}
