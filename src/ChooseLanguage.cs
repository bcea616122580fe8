/*
 * Form hosting the WPF KannadaSamskrita control through an ElementHost and keeping the last
 * language that control reports.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ವ್ಯಾಕರಣ.FormsControls
{
    public partial class ChooseLanguage : Form
    {
        private string _selectedLanguage;

        public ChooseLanguage()
        {
            InitializeComponent();

            kannada.PropertyChanged += KannadaSamskrita_PropertyChanged;
        }
        private void KannadaSamskrita_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The control sends the chosen value, such as "Sanskrit", as PropertyName, so it
            // becomes the selection; it stays null until a click.
            _selectedLanguage = e.PropertyName;
        }
        public string selectedLanguage { get => _selectedLanguage; }
    }
}
