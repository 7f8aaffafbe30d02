using Obrotro.WinFormsControls;

namespace UpdaterDialogs
{
    partial class RebootRequired
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FontProvider.AntiAliasLabelAssist Title;
        private FontProvider.AntiAliasLabelAssist InnerText;
        private FontProvider.AntiAliasLabel remindLabel;
        private System.Windows.Forms.ComboBox remindCombo;
        private System.Windows.Forms.Button restartButton;
        private System.Windows.Forms.Button laterButton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RebootRequired));
            this.Title = new FontProvider.AntiAliasLabelAssist();
            this.InnerText = new FontProvider.AntiAliasLabelAssist();
            this.remindLabel = new FontProvider.AntiAliasLabel();
            this.remindCombo = new System.Windows.Forms.ComboBox();
            this.restartButton = new System.Windows.Forms.Button();
            this.laterButton = new System.Windows.Forms.Button();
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
            // remindLabel
            // 
            resources.ApplyResources(this.remindLabel, "remindLabel");
            this.remindLabel.Name = "remindLabel";
            this.remindLabel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // 
            // remindCombo
            // 
            this.remindCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.remindCombo, "remindCombo");
            this.remindCombo.Name = "remindCombo";
            // 
            // restartButton
            // 
            this.restartButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.restartButton, "restartButton");
            this.restartButton.Name = "restartButton";
            this.restartButton.UseVisualStyleBackColor = true;
            this.restartButton.Click += new System.EventHandler(this.restartButton_Click);
            // 
            // laterButton
            // 
            this.laterButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.laterButton, "laterButton");
            this.laterButton.Name = "laterButton";
            this.laterButton.UseVisualStyleBackColor = true;
            this.laterButton.Click += new System.EventHandler(this.laterButton_Click);
            // 
            // RebootRequired
            // 
            this.AcceptButton = this.restartButton;
            this.CancelButton = this.laterButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.restartButton);
            this.Controls.Add(this.laterButton);
            this.Controls.Add(this.remindCombo);
            this.Controls.Add(this.remindLabel);
            this.Controls.Add(this.InnerText);
            this.Controls.Add(this.Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RebootRequired";
            this.Load += new System.EventHandler(this.RebootRequired_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
