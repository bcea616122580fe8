/*
 * Dialog form with two buttons that store "Kannada" or "Sanskrit" in selectedLanguage and then
 * close the form. Because the value passes through the property setter, listeners get
 * PropertyChanged with the chosen value itself carried as the event's PropertyName.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using UserControl = System.Windows.Controls.UserControl;

namespace ವ್ಯಾಕರಣ.FormsControls
{
    public partial class AydaBashe : Form, INotifyPropertyChanged
    {
        private string _selectedLanguage;

        public AydaBashe()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string selectedLanguage
        {
            get { return _selectedLanguage; }
            set
            {
                _selectedLanguage = value;
                if (PropertyChanged != null)
                {
                    // Raised on every set, even when the value is unchanged or null, and the args
                    // hold the value rather than the text "selectedLanguage".
                    PropertyChanged(this, new PropertyChangedEventArgs(selectedLanguage));
                }
            }
        }

        private void btnKannada_Click(object sender, EventArgs e)
        {
            // Goes through the property, so PropertyChanged is raised for the choice.
            selectedLanguage = "Kannada";
            Close();
        }

        private void btnSamskrita_Click(object sender, EventArgs e)
        {
            selectedLanguage = "Sanskrit";
            Close();
        }
    }
}
