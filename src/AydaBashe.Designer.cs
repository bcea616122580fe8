namespace ವ್ಯಾಕರಣ.FormsControls
{
    partial class AydaBashe
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBhashe;
        private System.Windows.Forms.Button btnKannada;
        private System.Windows.Forms.Button btnSamskrita;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AydaBashe));
            this.lblBhashe = new System.Windows.Forms.Label();
            this.btnKannada = new System.Windows.Forms.Button();
            this.btnSamskrita = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBhashe
            // 
            this.lblBhashe.AutoSize = true;
            this.lblBhashe.Location = new System.Drawing.Point(12, 22);
            this.lblBhashe.Name = "lblBhashe";
            this.lblBhashe.Size = new System.Drawing.Size(386, 13);
            this.lblBhashe.TabIndex = 0;
            this.lblBhashe.Text = "ಪದಗಳ ಮೂಲವನ್ನು ಗುರುತಿಸಲು ಕೆಳಕಂಡ ಆಯ್ಕೆಯಲ್ಲೊಂದನ್ನು ಆಯ್ಕೆ ಮಾಡಿ";
            // 
            // btnKannada
            // 
            this.btnKannada.Location = new System.Drawing.Point(53, 61);
            this.btnKannada.Margin = new System.Windows.Forms.Padding(0);
            this.btnKannada.Name = "btnKannada";
            this.btnKannada.Size = new System.Drawing.Size(83, 33);
            this.btnKannada.TabIndex = 1;
            this.btnKannada.Text = "ಕನ್ನಡ";
            this.btnKannada.UseVisualStyleBackColor = true;
            this.btnKannada.Click += new System.EventHandler(this.btnKannada_Click);
            // 
            // btnSamskrita
            // 
            this.btnSamskrita.Location = new System.Drawing.Point(245, 61);
            this.btnSamskrita.Margin = new System.Windows.Forms.Padding(0);
            this.btnSamskrita.Name = "btnSamskrita";
            this.btnSamskrita.Size = new System.Drawing.Size(83, 33);
            this.btnSamskrita.TabIndex = 1;
            this.btnSamskrita.Text = "ಸಂಸ್ಕೃತ";
            this.btnSamskrita.UseVisualStyleBackColor = true;
            this.btnSamskrita.Click += new System.EventHandler(this.btnSamskrita_Click);
            // 
            // AydaBashe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 118);
            this.Controls.Add(this.btnSamskrita);
            this.Controls.Add(this.btnKannada);
            this.Controls.Add(this.lblBhashe);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AydaBashe";
            this.Text = "AydaBashe";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
