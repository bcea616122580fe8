namespace ವ್ಯಾಕರಣ.FormsControls
{
    partial class ChooseLanguage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost LanguageOption;
        private KannadaSamskrita kannada;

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

            this.LanguageOption = new System.Windows.Forms.Integration.ElementHost();
            this.kannada = new ವ್ಯಾಕರಣ.FormsControls.KannadaSamskrita();
            this.SuspendLayout();
            // 
            // LanguageOption
            // 
            this.LanguageOption.Location = new System.Drawing.Point(3, 3);
            this.LanguageOption.Name = "LanguageOption";
            this.LanguageOption.Size = new System.Drawing.Size(422, 108);
            this.LanguageOption.TabIndex = 0;
            this.LanguageOption.Text = "LanguageOption";
            this.LanguageOption.Child = this.kannada;
            // 
            // ChooseLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 114);
            this.Controls.Add(this.LanguageOption);
            this.Name = "ChooseLanguage";
            this.Text = "ಪದಗಳ ಮೂಲ";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
