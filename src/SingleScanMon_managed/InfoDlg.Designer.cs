namespace SingleScanMon_managed
{
    partial class InfoDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.title_value = new System.Windows.Forms.Label();
            this.description_value = new System.Windows.Forms.Label();
            this.company_value = new System.Windows.Forms.Label();
            this.product_value = new System.Windows.Forms.Label();
            this.copyright_value = new System.Windows.Forms.Label();
            this.trademark_value = new System.Windows.Forms.Label();
            this.version_value = new System.Windows.Forms.Label();
            this.guid_value = new System.Windows.Forms.Label();
            this.ok_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // title_value
            // 
            this.title_value.Location = new System.Drawing.Point(10, 10);
            this.title_value.Name = "title_value";
            this.title_value.Size = new System.Drawing.Size(380, 20);
            // 
            // description_value
            // 
            this.description_value.Location = new System.Drawing.Point(10, 34);
            this.description_value.Name = "description_value";
            this.description_value.Size = new System.Drawing.Size(380, 20);
            // 
            // company_value
            // 
            this.company_value.Location = new System.Drawing.Point(10, 58);
            this.company_value.Name = "company_value";
            this.company_value.Size = new System.Drawing.Size(380, 20);
            // 
            // product_value
            // 
            this.product_value.Location = new System.Drawing.Point(10, 82);
            this.product_value.Name = "product_value";
            this.product_value.Size = new System.Drawing.Size(380, 20);
            // 
            // copyright_value
            // 
            this.copyright_value.Location = new System.Drawing.Point(10, 106);
            this.copyright_value.Name = "copyright_value";
            this.copyright_value.Size = new System.Drawing.Size(380, 20);
            // 
            // trademark_value
            // 
            this.trademark_value.Location = new System.Drawing.Point(10, 130);
            this.trademark_value.Name = "trademark_value";
            this.trademark_value.Size = new System.Drawing.Size(380, 20);
            // 
            // version_value
            // 
            this.version_value.Location = new System.Drawing.Point(10, 154);
            this.version_value.Name = "version_value";
            this.version_value.Size = new System.Drawing.Size(380, 20);
            // 
            // guid_value
            // 
            this.guid_value.Location = new System.Drawing.Point(10, 178);
            this.guid_value.Name = "guid_value";
            this.guid_value.Size = new System.Drawing.Size(380, 20);
            // 
            // ok_button
            // 
            this.ok_button.Location = new System.Drawing.Point(160, 206);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(80, 26);
            this.ok_button.TabIndex = 0;
            this.ok_button.Text = "OK";
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // InfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.title_value);
            this.Controls.Add(this.description_value);
            this.Controls.Add(this.company_value);
            this.Controls.Add(this.product_value);
            this.Controls.Add(this.copyright_value);
            this.Controls.Add(this.trademark_value);
            this.Controls.Add(this.version_value);
            this.Controls.Add(this.guid_value);
            this.Controls.Add(this.ok_button);
            this.Name = "InfoDlg";
            this.Text = "Info";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label title_value;
        private System.Windows.Forms.Label description_value;
        private System.Windows.Forms.Label company_value;
        private System.Windows.Forms.Label product_value;
        private System.Windows.Forms.Label copyright_value;
        private System.Windows.Forms.Label trademark_value;
        private System.Windows.Forms.Label version_value;
        private System.Windows.Forms.Label guid_value;
        private System.Windows.Forms.Button ok_button;
    }
}
