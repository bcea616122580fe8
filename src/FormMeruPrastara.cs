using System;
using System.Windows.Forms;
using ಛಂಧಸ್ಸು;

namespace ವ್ಯಾಕರಣ.FormsControls
{
    public partial class FormMeruPrastara : Form
    {
        public FormMeruPrastara()
        {
            InitializeComponent();
            numAksharaCount_ValueChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// The number of syllables, 1 to 26.
        /// </summary>
        public decimal aksharaCount
        {
            get { return numAksharaCount.Value; }
        }

        /// <summary>
        /// The chandas of that many syllables, shown beside the count.
        /// </summary>
        public string chandassu
        {
            get { return lblChandassu.Text; }
        }

        private void numAksharaCount_ValueChanged(object sender, EventArgs e)
        {
            lblChandassu.Text = AksharaGana.ChandassuHesarugalu[(int)numAksharaCount.Value - 1];
        }
    }
}
