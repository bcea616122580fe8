namespace ವ್ಯಾಕರಣ.FormsControls
{
    partial class HosaVruttagaLu
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAksharaCount;
        private System.Windows.Forms.NumericUpDown numAksharaCount;
        private System.Windows.Forms.Label lblChandassu;
        private System.Windows.Forms.Label lblKramaSankye;
        private System.Windows.Forms.NumericUpDown numKramaSankye;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblAksharaCount = new System.Windows.Forms.Label();
            this.numAksharaCount = new System.Windows.Forms.NumericUpDown();
            this.lblChandassu = new System.Windows.Forms.Label();
            this.lblKramaSankye = new System.Windows.Forms.Label();
            this.numKramaSankye = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAksharaCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKramaSankye)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAksharaCount
            // 
            this.lblAksharaCount.AutoSize = true;
            this.lblAksharaCount.Location = new System.Drawing.Point(12, 22);
            this.lblAksharaCount.Name = "lblAksharaCount";
            this.lblAksharaCount.TabIndex = 0;
            this.lblAksharaCount.Text = "ಅಕ್ಷರಗಳು :";
            // 
            // numAksharaCount
            // 
            this.numAksharaCount.Location = new System.Drawing.Point(100, 20);
            this.numAksharaCount.Maximum = new decimal(new int[] { 26, 0, 0, 0 });
            this.numAksharaCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAksharaCount.Name = "numAksharaCount";
            this.numAksharaCount.Size = new System.Drawing.Size(60, 20);
            this.numAksharaCount.TabIndex = 1;
            this.numAksharaCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAksharaCount.ValueChanged += new System.EventHandler(this.numAksharaCount_ValueChanged);
            // 
            // lblChandassu
            // 
            this.lblChandassu.AutoSize = true;
            this.lblChandassu.Location = new System.Drawing.Point(180, 22);
            this.lblChandassu.Name = "lblChandassu";
            this.lblChandassu.TabIndex = 2;
            // 
            // lblKramaSankye
            // 
            this.lblKramaSankye.AutoSize = true;
            this.lblKramaSankye.Location = new System.Drawing.Point(12, 52);
            this.lblKramaSankye.Name = "lblKramaSankye";
            this.lblKramaSankye.TabIndex = 3;
            this.lblKramaSankye.Text = "ಕ್ರಮಸಂಖ್ಯೆ :";
            // 
            // numKramaSankye
            // 
            this.numKramaSankye.Location = new System.Drawing.Point(100, 50);
            this.numKramaSankye.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numKramaSankye.Name = "numKramaSankye";
            this.numKramaSankye.Size = new System.Drawing.Size(120, 20);
            this.numKramaSankye.TabIndex = 4;
            this.numKramaSankye.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(53, 91);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 33);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "ಸರಿ";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 91);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 33);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "ರದ್ದುಮಾಡು";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // HosaVruttagaLu
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(336, 148);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numKramaSankye);
            this.Controls.Add(this.lblKramaSankye);
            this.Controls.Add(this.lblChandassu);
            this.Controls.Add(this.numAksharaCount);
            this.Controls.Add(this.lblAksharaCount);
            this.Name = "HosaVruttagaLu";
            this.Text = "ಉದ್ದಿಷ್ಟ ಪ್ರತ್ಯಯ";
            ((System.ComponentModel.ISupportInitialize)(this.numAksharaCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKramaSankye)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
