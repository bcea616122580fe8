/*
 * WPF control whose two button handlers set PadadaMoola to "Kannada" or "Sanskrit" and announce
 * the change through PropertyChanged. ChooseLanguage subscribes to that event to learn which
 * language was picked.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace ವ್ಯಾಕರಣ.FormsControls
{
    /// <summary>
    /// Interaction logic for KannadaSamskrita.xaml
    /// </summary>
    public partial class KannadaSamskrita : UserControl
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string _PadadaMoola;

        public KannadaSamskrita()
        {
            InitializeComponent();
        }

        public string PadadaMoola
        {
            get { return _PadadaMoola; }
            set
            {
                // Only a differing value is stored and announced, so clicking the same button
                // twice raises the event once.
                if (value != _PadadaMoola)
                {
                    _PadadaMoola = value;
                    if (PropertyChanged != null)
                    {
                        // The argument is the new value, not the property name; ChooseLanguage
                        // reads the choice back from PropertyName.
                        PropertyChanged(this, new PropertyChangedEventArgs(PadadaMoola));
                    }
                }
            }
        }

        private void btnKannada_Click(object sender, System.EventArgs e)
        {
            PadadaMoola = "Kannada";
        }

        private void btnSamskrita_Click(object sender, RoutedEventArgs e)
        {
            PadadaMoola = "Sanskrit";
        }
    }
}
