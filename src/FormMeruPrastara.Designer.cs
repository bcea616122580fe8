namespace ವ್ಯಾಕರಣ.FormsControls
{
    partial class FormMeruPrastara
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAksharaCount;
        private System.Windows.Forms.NumericUpDown numAksharaCount;
        private System.Windows.Forms.Label lblChandassu;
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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAksharaCount)).BeginInit();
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
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(53, 61);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 33);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "ಸರಿ";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 61);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 33);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "ರದ್ದುಮಾಡು";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormMeruPrastara
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(336, 118);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblChandassu);
            this.Controls.Add(this.numAksharaCount);
            this.Controls.Add(this.lblAksharaCount);
            this.Name = "FormMeruPrastara";
            this.Text = "ಮೇರು ಪ್ರಸ್ತಾರ";
            ((System.ComponentModel.ISupportInitialize)(this.numAksharaCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
