using Obrotro.WinFormsControls;

namespace UpdaterDialogs
{
    partial class FirstTimeInstall
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FontProvider.AntiAliasLabelAssist Title;
        private System.Windows.Forms.Button continueButton;
        private FontProvider.AntiAliasLabelAssist InnerText;
        private System.Windows.Forms.RadioButton radioStandard;
        private System.Windows.Forms.RadioButton radioCustom;
        private FontProvider.AntiAliasLabel label1;
        private FontProvider.AntiAliasLabel label2;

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
			Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(UserPreferenceChanged);
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstTimeInstall));
            this.Title = new FontProvider.AntiAliasLabelAssist();
            this.continueButton = new System.Windows.Forms.Button();
            this.InnerText = new FontProvider.AntiAliasLabelAssist();
            this.radioStandard = new System.Windows.Forms.RadioButton();
            this.radioCustom = new System.Windows.Forms.RadioButton();
            this.label1 = new FontProvider.AntiAliasLabel();
            this.label2 = new FontProvider.AntiAliasLabel();
            this.SuspendLayout();
            // 
            // Title
            // 
            resources.ApplyResources(this.Title, "Title");
            this.Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Title.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Title.Name = "Title";
            this.Title.TabStop = true;
            this.Title.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.Title.VisitedLinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Title.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Title_LinkClicked);
            // 
            // continueButton
            // 
            this.continueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.continueButton, "continueButton");
            this.continueButton.Name = "continueButton";
            this.continueButton.UseVisualStyleBackColor = true;
            // 
            // InnerText
            // 
            resources.ApplyResources(this.InnerText, "InnerText");
            this.InnerText.ForeColor = System.Drawing.Color.FromArgb(64,64,64);
            this.InnerText.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.InnerText.LinkColor = System.Drawing.Color.FromArgb(64,64,64);
            this.InnerText.Name = "InnerText";
            this.InnerText.TabStop = true;
            this.InnerText.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.InnerText.VisitedLinkColor = System.Drawing.Color.FromArgb(64,64,64);
            this.InnerText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InnerText_LinkClicked);
            // 
            // radioStandard
            // 
            resources.ApplyResources(this.radioStandard, "radioStandard");
            this.radioStandard.Name = "radioStandard";
            this.radioStandard.TabStop = true;
            this.radioStandard.UseVisualStyleBackColor = true;
            // 
            // radioCustom
            // 
            resources.ApplyResources(this.radioCustom, "radioCustom");
            this.radioCustom.Name = "radioCustom";
            this.radioCustom.TabStop = true;
            this.radioCustom.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // 
            // FirstTimeInstall
            // 
            this.AcceptButton = this.continueButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Title);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioStandard);
            this.Controls.Add(this.radioCustom);
            this.Controls.Add(this.InnerText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FirstTimeInstall";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirstTimeInstall_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
