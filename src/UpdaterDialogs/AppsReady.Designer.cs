using Obrotro.WinFormsControls;

namespace UpdaterDialogs
{
    partial class AppsReady
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FontProvider.AntiAliasLabelAssist Title;
        private FontProvider.AntiAliasLabelAssist InnerText;
        private System.Windows.Forms.Button okButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppsReady));
            this.Title = new FontProvider.AntiAliasLabelAssist();
            this.InnerText = new FontProvider.AntiAliasLabelAssist();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Title
            // 
            resources.ApplyResources(this.Title, "Title");
            this.Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Title.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Title.Name = "Title";
            this.Title.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.Title.VisitedLinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            // 
            // InnerText
            // 
            resources.ApplyResources(this.InnerText, "InnerText");
            this.InnerText.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.InnerText.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.InnerText.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.InnerText.Name = "InnerText";
            this.InnerText.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.InnerText.VisitedLinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // AppsReady
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.InnerText);
            this.Controls.Add(this.Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AppsReady";
            this.Load += new System.EventHandler(this.AppsReady_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
