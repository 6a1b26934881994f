namespace CalroRen.ElbeTra
{
    partial class HtmlHelpDisplayBrowser
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.helpHtmlBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // helpHtmlBrowser
            // 
            this.helpHtmlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpHtmlBrowser.Location = new System.Drawing.Point(0, 0);
            this.helpHtmlBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.helpHtmlBrowser.Name = "helpHtmlBrowser";
            this.helpHtmlBrowser.Size = new System.Drawing.Size(150, 150);
            this.helpHtmlBrowser.TabIndex = 1;
            // 
            // HtmlHelpDisplayBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.helpHtmlBrowser);
            this.Name = "HtmlHelpDisplay";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser helpHtmlBrowser;
    }
}
