/*
 * Dialog that shows a joined word passed to the constructor and asks, with Yes and No buttons,
 * whether its meaning is correct. The answer is stored as "Yes" or "No" in selectedOption before
 * the form closes.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ವ್ಯಾಕರಣ.FormsControls
{
    public partial class YesNoForm : Form, INotifyPropertyChanged
    {
        private string _selectedOption;
        private string _sandhisidaPada;


        public YesNoForm(string result)
        {
            InitializeComponent();
            sandhisidaPada = result;
            // Replaces the designer's placeholder label text with the given word; the \n puts the
            // question on a second line.
            lblOptions.Text = $"ಅಕ್ಷರ ಲೋಪವಾದಾಗ ಸಂಧಿಸಿದ ಪದ: \"{_sandhisidaPada}\" \n ಅರ್ಥವು ಸರಿಯಿದೆಯೆ?.";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string selectedOption
        {
            get { return _selectedOption; }
            set
            {
                _selectedOption = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(selectedOption));
                }
            }
        }

        public string sandhisidaPada { set => _sandhisidaPada = value; }

        private void btnYes_Click(object sender, System.EventArgs e)
        {
            // Writes the field rather than the property, so no PropertyChanged is raised; the
            // answer is only readable through selectedOption.
            _selectedOption = "Yes";
            Close();
        }

        private void btnNo_Click(object sender, System.EventArgs e)
        {
            _selectedOption = "No";
            Close();
        }
    }
}
