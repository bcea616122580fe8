namespace ವ್ಯಾಕರಣ.FormsControls
{
    partial class YesNoForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblOptions;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YesNoForm));
            this.lblOptions = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSize = true;
            this.lblOptions.Location = new System.Drawing.Point(12, 22);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(413, 13);
            this.lblOptions.TabIndex = 0;
            this.lblOptions.Text = "ಅಕ್ಷರ ಲೋಪವಾದಾಗ ಸಂಧಿಸಿದ ಪದ: \\\"{sandhisidaPada}\\\" \\n ಅರ್ಥವು ಸರಿಯಿದೆಯೆ?.";
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(53, 61);
            this.btnYes.Margin = new System.Windows.Forms.Padding(0);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(83, 33);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "ಹೌದು";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(272, 61);
            this.btnNo.Margin = new System.Windows.Forms.Padding(0);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(83, 33);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "ಇಲ್ಲ";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // YesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 119);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.lblOptions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "YesNoForm";
            this.Text = "ಸರಿಯಾದ ಆಯ್ಕೆ ಮಾಡಿ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
