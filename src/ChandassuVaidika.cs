/*
 * Analyses a selected verse as Vedic metre. It splits the text into paadas of Akshara syllables
 * and marks each one laghu (∪) or guru (_) with MatraParivarthaneVaidika. It then asks
 * VaidikaSwaroopa for a name and builds report lines. vaidikaChandassuShastra is the entry point
 * and calls getvaidikaChandassuHesaru once; that call fills Padya, which the report loop then
 * reads. The options come from application settings when the object is created, and the
 * ArdhaVyanjana flag carries from one syllable to the next; each paada reports its syllable count,
 * and no praasa or laya lines are added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ವ್ಯಾಕರಣ;

namespace ಛಂಧಸ್ಸು
{
    /// <summary>
    /// MaxWidth, ArdhaVyanjana and ChandassuFamily keep their values between calls on the same
    /// instance.
    /// </summary>
    public class ChandassuVaidika
    {
        /// <summary>
        /// Set when the current syllable was made guru because the next one is an ardha vyanjana;
        /// the paada loop skips that next syllable and clears the flag.
        /// </summary>
        private bool ArdhaVyanjana = false;
        private int Matregalu = 0;
        private int MaxWidth = 0;
        /// <summary>
        /// Assigning appends rather than replaces: setting "a" and then "b" leaves "a;b;".
        /// </summary>
        private string SaalinaOttuMatregalu
        {
            get
            {
                return _SaalinaOttuMatregalu;
            }
            set
            {
                _SaalinaOttuMatregalu = _SaalinaOttuMatregalu + value + ";";
            }
        }
        public string OttuMatregalu
        {
            get
            {
                return _SaalinaOttuMatregalu;
            }
        }
        private string _SaalinaOttuMatregalu = "";
        /// <summary>
        /// Options are read once, when the object is created, so later changes to the settings do
        /// not reach this instance.
        /// </summary>
        bool _chkChandassuMain = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkChandassuMain;
        bool _chkShitilaDwitva = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkShitilaDwitva;
        bool _chkPoorvaDwitva = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkPoorvaDwitva;
        bool _chkKramaSankye = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkKramaSankye;
        bool _chkPadantyaGuru = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkPadantyaGuru;
        bool _chkPadaToPadayugma = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkPadaToPadayugma;
        string _VrittaSutra = "";
        bool _Lagvaadi = true;
        string ChandassuFamily = "";
        double residueWidth = 0.0;

        public ChandassuVaidika()
        {
            
        }

        /// <summary>
        /// Returns the report lines, or null after a message box when there are more than 32
        /// non-empty lines.
        /// </summary>
        public List<String> vaidikaChandassuShastra(string SelectedText)
        {
            List<List<Akshara>> Padya = new List<List<Akshara>>();
            List<string> aksharaMatregalu = new List<string>();


            string[] LineSplitText = SelectedText.Split(new string[] { "\r", "\n", "\v" }, StringSplitOptions.RemoveEmptyEntries);
            if (LineSplitText.Length > 32)
            {
                MessageBox.Show("32 ಪಾದಗಳ ಮಿತಿಯನ್ನು ಮೀರಿದೆ.");
                return null;
            }


            // Fills Padya as a side effect, and the loop below reads the marks set there.
            string ChandassuHesaru = getvaidikaChandassuHesaru(LineSplitText, Padya);
            
            aksharaMatregalu.Add("===============ವಿಶ್ಲೇಷಣೆ========================");
            if (ChandassuHesaru != null)
            {
                aksharaMatregalu.Add("ವೈದಿಕ ಛಂದಸ್ಸು");
                aksharaMatregalu.Add("[" + ChandassuHesaru + "]");
                if (!String.IsNullOrEmpty(_VrittaSutra))
                    aksharaMatregalu.Add("[" + _VrittaSutra + "]");

                aksharaMatregalu.Add("");
            }
            else
            {
                string warning = "ಸೂಚನೆ: ಛಂದಃಸ್ವರೂಪವನ್ನು ಗುರುತಿಸಲು ಸಾಧ್ಯವಾಗಿಲ್ಲ. ದಯವಿಟ್ಟು ಕಾವ್ಯವನ್ನು ಪರೀಕ್ಷಿಸಿ";
                aksharaMatregalu.Add("[" + warning + "]");
                aksharaMatregalu.Add("");
            }

            foreach (List<Akshara> paada in Padya)
            {
                string measuredMatregalu = "";
                string originalPaada = "";
                double cumulWidth = 0;

                // Syllables marked IsArdhaVyanjana are subtracted, so the count covers full
                // aksharas only.
                int actualCountofPaada = paada.Count;

                foreach (Akshara akshara in paada)
                {
                    if (akshara.HasSucceedingSpace)
                    {
                        originalPaada = originalPaada + akshara.Samyuktakshara;
                    }
                    else
                    {
                        originalPaada = originalPaada + akshara.Samyuktakshara;
                    }

                    // The mark, a space at word ends, and one more space here: a guru followed by
                    // a word-final laghu gives "_ ∪  ".
                    string Matre = MatreWithWidth(akshara, ref cumulWidth) + " ";
                    measuredMatregalu = measuredMatregalu + Matre;
                    if (akshara.IsGanadaKoneyakshara)
                    {
                        originalPaada = originalPaada + "| ";
                        measuredMatregalu = measuredMatregalu + "| ";
                    }

                    if (akshara.IsArdhaVyanjana)
                        actualCountofPaada--;
                }
                // With MaxWidth 20 the inner Format yields "{0,-45} \t({1} ...)", which
                // left-aligns the marks in 45 columns before the syllable count.
                measuredMatregalu = String.Format(String.Format("{{0,{0}}} \t({{1}} ಅಕ್ಷರಗಳು)", -(MaxWidth + 25)), measuredMatregalu, actualCountofPaada);
                aksharaMatregalu.Add(measuredMatregalu);
                aksharaMatregalu.Add(originalPaada);
            }

            aksharaMatregalu.Add("==============ವಿಶ್ಲೇಷಣೆ ಮುಕ್ತಾಯ===================");

            return aksharaMatregalu;

        }

        /// <summary>
        /// Groups the lines into paadas, marks every syllable, then returns VaidikaSwaroopa's name,
        /// or null when it finds none.
        /// </summary>
        private string getvaidikaChandassuHesaru(String[] LineSplitText, List<List<Akshara>> Padya)
        {
            string ChandassuHesaru = null;
            List<Akshara> Paade = null;
            Akshara EeginaAkshara;
            Akshara MundinaAkshara = null;
            int paadanumber = 0;
            Padya.Clear();
            Paade = new List<Akshara>();
            for (int cnt = 0; cnt < LineSplitText.Length; cnt++)
            {
                // MaxWidth only grows, across lines and across calls.
                if (LineSplitText[cnt].Length > MaxWidth)
                    MaxWidth = LineSplitText[cnt].Length;
                residueWidth = 0.0;
                if (!String.IsNullOrEmpty(LineSplitText[cnt].Trim()))
                {

                    List<String> SplitPada = Akshara.SplitPada(LineSplitText[cnt]);
                    foreach (String item in SplitPada)
                    {
                        Paade.Add(new Akshara(item));
                    }
                    if (_chkPadaToPadayugma == true && LineSplitText.Length % 2 == 0)
                    {
                        if ((cnt + 1) % 2 == 0)
                        {
                            Padya.Add(Paade);
                            Paade = new List<Akshara>();
                        }
                    }
                    else
                    {


                        Padya.Add(Paade);
                        Paade = new List<Akshara>();
                    
                    }
                }
            }
            foreach (List<Akshara> Paada in Padya)
            {

                // The lookahead stays inside the paada: the last syllable gets a null next
                // syllable, so nothing in the following paada affects its mark.
                for (int cnt = 0; cnt < Paada.Count; cnt++)
                {
                    if (cnt < Paada.Count - 1)
                    {
                        MundinaAkshara = Paada[cnt + 1];
                    }
                    else
                    {
                        MundinaAkshara = null;
                    }

                    EeginaAkshara = Paada[cnt];
                    // The syllable after one made guru by an ardha vyanjana is passed over and
                    // gets no mark from this loop.
                    if (ArdhaVyanjana)
                    {
                        ArdhaVyanjana = false;
                        continue;
                    }
                    MatraParivarthaneVaidika(ref EeginaAkshara, ref MundinaAkshara,  paadanumber + 1, cnt);
                }
                paadanumber++;

            }

            VaidikaSwaroopa Ganaobj = new VaidikaSwaroopa();
            ChandassuHesaru = Ganaobj.VaidikaGanaLakshana(Padya);

            if (ChandassuHesaru != null)
            {
                ChandassuFamily = "ವೈದಿಕ";
                return ChandassuHesaru;
            }
            return null;
      
        }

        /// <summary>
        /// Starts at ∪, and each later rule that applies sets _: a long vowel, a conjunct in the
        /// next syllable, anuswara, visarga, avarga, or a following ardha vyanjana. No rule turns _
        /// back into ∪.
        /// </summary>
        private void MatraParivarthaneVaidika(ref Akshara EeginaAkshara, ref Akshara MundinaAkshara,  int paada, int posAkshara)
        {
            string matre = "∪";

            if (EeginaAkshara.IsDheergaSwara)
                matre = "_";

            if (MundinaAkshara != null && MundinaAkshara.HasOttakshara)
            {
                // At a word break with PoorvaDwitva off, a conjunct in the next syllable gives
                // guru and sets LaguVikalpa. Otherwise guru follows only inside a word, and only
                // when the next syllable is not marked IsShitiladvitwa.
                if (EeginaAkshara.HasSucceedingSpace && MundinaAkshara != null && _chkPoorvaDwitva == false)
                {
                    if (MundinaAkshara.OttaksharaCount != 0)
                    {
                        matre = "_";
                        EeginaAkshara.LaguVikalpa = true;
                    }
                }
                else
                {
                    if (!MundinaAkshara.IsShitiladvitwa && !EeginaAkshara.HasSucceedingSpace)
                    {
                        matre = "_";
                    }
                }
            }


            if (EeginaAkshara.IsAnuswara)
                matre = "_";

            if (EeginaAkshara.IsVisarga)
                matre = "_";

            if (EeginaAkshara.HasAvarga)
                matre = "_";

            if (MundinaAkshara != null && MundinaAkshara.IsArdhaVyanjana)
            {
                matre = "_";
                ArdhaVyanjana = true;
            }

            EeginaAkshara.Matre = matre[0];
        }

        /// <summary>
        /// Adds 1 for each ∪ and 2 for each _, ignoring every other character; "_ ∪ | _" gives 5.
        /// </summary>
        private int CountMatreKaala(string Matregalu)
        {
            int matreCount = 0;
            foreach (char ch in Matregalu)
            {
                if (ch == '∪')
                    matreCount++;
                else if (ch == '_')
                {
                    matreCount = matreCount + 2;
                }
            }
            return matreCount;
        }

        /// <summary>
        /// Marks ರ/ಱ syllables whose single ottakshara ends in ಗ, ದ, ವ or ಜ, and ಳ/ೞ syllables
        /// whose single ottakshara ends in ಗ, ದ or ವ and that end a word or carry an anuswara, as
        /// IsShitiladvitwa. This is done for the current syllable and for the next one within the
        /// same word. Here the _Lagvaadi run restarts at a syllable that has a preceding space and
        /// whose own Lagvaadi is false.
        /// </summary>
        private void ShitilaDvitwa(ref Akshara EeginaAkshara, ref Akshara MundinaAkshara, Akshara MundinaSaalinaAkshara)
        {
            if (EeginaAkshara.HasPreceedingSpace && !EeginaAkshara.Lagvaadi)
            {
                _Lagvaadi = true;
            }
            EeginaAkshara.Lagvaadi = _Lagvaadi;

            if ((EeginaAkshara.VarnaMaale == 'ರ' || EeginaAkshara.VarnaMaale == 'ಱ') && EeginaAkshara.OttaksharaCount != 0 && EeginaAkshara.Lagvaadi)
            {
                if (EeginaAkshara.OttaksharaCount == 1 && (EeginaAkshara.Ottakshara.TrimEnd().EndsWith("ಗ") || EeginaAkshara.Ottakshara.TrimEnd().EndsWith("ದ") || EeginaAkshara.Ottakshara.TrimEnd().EndsWith("ವ") || EeginaAkshara.Ottakshara.TrimEnd().EndsWith("ಜ")))
                    EeginaAkshara.IsShitiladvitwa = true;
            }
            else if ((EeginaAkshara.VarnaMaale == 'ಳ' || EeginaAkshara.VarnaMaale == 'ೞ') && EeginaAkshara.OttaksharaCount != 0 && EeginaAkshara.Lagvaadi && (EeginaAkshara.OttaksharaCount == 1) &&
                (EeginaAkshara.Ottakshara.TrimEnd().EndsWith("ಗ") || EeginaAkshara.Ottakshara.TrimEnd().EndsWith("ದ") || EeginaAkshara.Ottakshara.TrimEnd().EndsWith("ವ")))
            {
                if (EeginaAkshara.HasSucceedingSpace || EeginaAkshara.IsAnuswara)
                {
                    EeginaAkshara.IsShitiladvitwa = true;
                }
            }



            if (EeginaAkshara.Lagvaadi && MundinaAkshara != null && (!EeginaAkshara.HasSucceedingSpace))
            {
                if ((MundinaAkshara.VarnaMaale == 'ರ' || MundinaAkshara.VarnaMaale == 'ಱ') && MundinaAkshara.OttaksharaCount != 0 && MundinaAkshara.OttaksharaCount == 1 && (MundinaAkshara.Ottakshara.TrimEnd().EndsWith("ಗ") || MundinaAkshara.Ottakshara.TrimEnd().EndsWith("ದ") || MundinaAkshara.Ottakshara.TrimEnd().EndsWith("ವ") || MundinaAkshara.Ottakshara.TrimEnd().EndsWith("ಜ")))
                    MundinaAkshara.IsShitiladvitwa = true;
                else if ((MundinaAkshara.VarnaMaale == 'ಳ' || MundinaAkshara.VarnaMaale == 'ೞ') && MundinaAkshara.OttaksharaCount != 0 && MundinaAkshara.OttaksharaCount == 1 &&
                    (MundinaAkshara.Ottakshara.TrimEnd().EndsWith("ಗ") || MundinaAkshara.Ottakshara.TrimEnd().EndsWith("ದ") || MundinaAkshara.Ottakshara.TrimEnd().EndsWith("ವ")))
                {
                    if (MundinaAkshara.HasSucceedingSpace || MundinaAkshara.IsAnuswara)
                    {
                        MundinaAkshara.IsShitiladvitwa = true;
                    }
                }
            }

            // A word end stops the run until the restart condition above holds again.
            if (EeginaAkshara.HasSucceedingSpace)
                _Lagvaadi = false;

        }

        /// <summary>
        /// Returns two spaces when Matre is the zero char; otherwise it returns the mark, plus a
        /// space when the syllable ends a word.
        /// </summary>
        private string MatreWithWidth(Akshara akshara, ref double cumulWidth)
        {

            if (akshara.Matre == 0)
            {
                return "  ";
            }
            string Matre = akshara.Matre.ToString();
            if (akshara.HasSucceedingSpace)
            {
               
                Matre = Matre + " ";
            }
            return Matre;
        }


    }
}
