/*
 * Analyses a selected Kannada verse. It splits the text into paadas of Akshara syllables and marks
 * each syllable laghu (∪) or guru (_). It then asks AksharaGana, MatraGana and AmshaGana in turn
 * to name the metre, and builds a list of report lines. ChandassuShastra is the entry point: it
 * calls getChandassuHesaru once, or up to four times with different dwitva option pairs, and
 * getChandassuHesaru runs ShitilaDvitwa and MatraParivarthane over every syllable before the gana
 * checks. Later steps read state that earlier ones left on the instance: ChandassuFamily and
 * _VrittaSutra choose the report's count label and laya line, and _Lagvaadi and ArdhaVyanjana
 * carry over from one syllable to the next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ವ್ಯಾಕರಣ;

namespace ಛಂಧಸ್ಸು
{

    /// <summary>
    /// Fields such as MaxWidth, ChandassuFamily, _VrittaSutra, _Lagvaadi and ArdhaVyanjana are not
    /// reset between calls, so a second analysis on the same object starts from the values the
    /// first one left.
    /// </summary>
    public class Chandassu
    {
        /// <summary>
        /// Set when the current syllable was made guru because the next one is an ardha vyanjana;
        /// getChandassuHesaru then skips that next syllable and clears the flag.
        /// </summary>
        private bool ArdhaVyanjana = false;
        private int Matregalu = 0;
        /// <summary>
        /// Length in characters of the longest raw line this instance has seen; ChandassuShastra
        /// pads each measured line to MaxWidth + 25 columns.
        /// </summary>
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
                _SaalinaOttuMatregalu =  _SaalinaOttuMatregalu + value + ";";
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
        bool _chkChandassuMain;
        bool _chkShitilaDwitva;
        bool _chkPoorvaDwitva;
        bool _chkKramaSankye;
        bool _chkPadantyaGuru;
        string _VrittaSutra = "";
        /// <summary>
        /// Run flag for ShitilaDvitwa, copied onto each syllable's Lagvaadi; it starts true, so the
        /// first word of a verse is inside a run.
        /// </summary>
        bool _Lagvaadi = true;
        bool _chkPadaToPadayugma;
        /// <summary>
        /// Holds "ಲೌಕಿಕ", "ಮಾತ್ರಾ" or "ಅಂಶ" after a successful naming; it selects the count label
        /// and the laya line in the report.
        /// </summary>
        string ChandassuFamily ="";
        bool IsShatpadi = false;
        double residueWidth = 0.0;

        public Chandassu()
        {
            initialise();
        }

        /// <summary>
        /// Copies the option checkboxes from application settings. ChandassuShastra may later
        /// overwrite the two dwitva flags, and those changes stay on this instance only.
        /// </summary>
        private void initialise()
        {
            _chkChandassuMain = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkChandassuMain;
            _chkShitilaDwitva = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkShitilaDwitva;
            _chkPoorvaDwitva = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkPoorvaDwitva;
            _chkKramaSankye = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkKramaSankye;
            _chkPadantyaGuru = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkPadantyaGuru;
            _chkPadaToPadayugma = ವ್ಯಾಕರಣ.Properties.Settings.Default.chkPadaToPadayugma;
        }

        /// <summary>
        /// Returns the report lines, or null when the text has more than 32 lines (after a message
        /// box) or only whitespace. Empty lines are dropped by the split, so they do not count
        /// toward the 32.
        /// </summary>
        public List<String> ChandassuShastra(string SelectedText)
        {
            List<List<Akshara>> Padya = new List<List<Akshara>>();
            List<string> aksharaMatregalu = new List<string>();


            // A Windows "\r\n" break leaves an empty entry between the two separators, and
            // RemoveEmptyEntries drops it, so the pair counts as one break.
            string[] LineSplitText = SelectedText.Split(new string[] { "\r", "\n", "\v" }, StringSplitOptions.RemoveEmptyEntries);
            if (LineSplitText.Length>32)
            {
                MessageBox.Show("32 ಪಾದಗಳ ಮಿತಿಯನ್ನು ಮೀರಿದೆ.");
                return null;
            }
            // A selection of blank lines has no paada to analyse, so it returns null too.
            if (Array.TrueForAll(LineSplitText, line => String.IsNullOrWhiteSpace(line)))
                return null;

            if (LineSplitText.Length==6)
            {
                IsShatpadi = true;
            }

            string ChandassuHesaru = null;
            bool verification = true;

            // With the main option on, the pairs of ShitilaDwitva and PoorvaDwitva are tried in
            // the order off/off, on/off, off/on, on/on, stopping at the first pair that yields a
            // name. The flags keep the last pair tried, and the report later lists that pair as
            // used.
            if (_chkChandassuMain)
            {
                for (int i = 0; i < 4; i++)
                {
                    switch (i + 1)
                    {
                        case 1:
                            _chkShitilaDwitva = false;
                            _chkPoorvaDwitva = false;
                            break;
                        case 2:
                            _chkShitilaDwitva = true;
                            _chkPoorvaDwitva = false;
                            break;
                        case 3:
                            _chkShitilaDwitva = false;
                            _chkPoorvaDwitva = true;
                            break;
                        case 4:
                            _chkShitilaDwitva = true;
                            _chkPoorvaDwitva = true;
                            break;
                    }
                    // Each call clears and rebuilds Padya from the raw lines with new Akshara
                    // objects, so marks from a failed pass do not carry into the next.
                    ChandassuHesaru = getChandassuHesaru(LineSplitText, Padya, verification);
                    if (ChandassuHesaru != null)
                        break;
                }
            }
            else
            {
                ChandassuHesaru = getChandassuHesaru(LineSplitText, Padya, verification);
            }
            // Clears the in-memory setting, so Chandassu objects created later start with line
            // pairing off; this instance's own _chkPadaToPadayugma keeps the value it read.
            ವ್ಯಾಕರಣ.Properties.Settings.Default.chkPadaToPadayugma = false;
            aksharaMatregalu.Add("===============ವಿಶ್ಲೇಷಣೆ========================");
            if (ChandassuHesaru != null)
            {
                aksharaMatregalu.Add("[" + ChandassuHesaru + "]");
                if (!String.IsNullOrEmpty( _VrittaSutra))
                    aksharaMatregalu.Add("[" + _VrittaSutra + "]");

                aksharaMatregalu.Add("");
            }
            else
            {
                string warning = "ಸೂಚನೆ: ಛಂದಃಸ್ವರೂಪವನ್ನು ಗುರುತಿಸಲು ಸಾಧ್ಯವಾಗಿಲ್ಲ. ದಯವಿಟ್ಟು ಕಾವ್ಯವನ್ನು ಪರೀಕ್ಷಿಸಿ ಅಥವ ಪ್ರಾಶಸ್ತ್ಯಗಳನ್ನು ಬದಲಿಸಿ";
                aksharaMatregalu.Add("[" + warning + "]");
                aksharaMatregalu.Add("");
            }
            
            // Each paada yields two lines: the marks, with a space at word ends and "| " after the
            // last syllable of each gana, and then the syllable text with the same gana bars.
            foreach (List<Akshara> paada in Padya)
            {
                string measuredMatregalu = "";
                string originalPaada = "";
                double cumulWidth = 0;
                
                // Syllables marked IsArdhaVyanjana are subtracted, so the count shown covers full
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

                    // MatreWithWidth gives the mark plus a space when the syllable ends a word,
                    // and one more space is added here; a guru followed by a word-final laghu
                    // gives "_ ∪  ".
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
                // Counts only ∪ and _ characters, so spaces and gana bars do not change the total.
                Matregalu = CountMatreKaala(measuredMatregalu);
                // Matra-family metres show the matra total, and all others show the syllable
                // count. The inner Format builds the pattern: with MaxWidth 20 it yields "{0,-45}
                // \t({1} ...)", which left-aligns the marks in 45 columns.
                if (ChandassuFamily == "ಮಾತ್ರಾ")
                    measuredMatregalu = String.Format(String.Format("{{0,{0}}} \t({{1}} ಮಾತ್ರೆಗಳು)", -(MaxWidth + 25)), measuredMatregalu, Matregalu);
                else
                    measuredMatregalu = String.Format(String.Format("{{0,{0}}} \t({{1}} ಅಕ್ಷರಗಳು)", -(MaxWidth + 25)), measuredMatregalu, actualCountofPaada);
                aksharaMatregalu.Add(measuredMatregalu);
                aksharaMatregalu.Add(originalPaada);
            }
            // The first two strings from PrasaGurutu, the praasa and yati results, follow a blank
            // line.
            Praasa Praasaobj = new Praasa();
            string[] prasaYati = Praasaobj.PrasaGurutu(Padya);
            aksharaMatregalu.Add("");
            aksharaMatregalu.Add(prasaYati[0]);
            aksharaMatregalu.Add(prasaYati[1]);

            string layaMessage = "";
            string layaType = "";
            // When ChandassuFamily is still empty, no laya line is added.
            if (ChandassuFamily == "ಲೌಕಿಕ")
            {
                layaType = "ಲಯ : ಆರೋಹ-ಅವರೋಹ ಲಯ";
            }
            else if (ChandassuFamily == "ಮಾತ್ರಾ")
            {
                layaType = "ಲಯ : ತಾಳಲಯ";
            }
            else if (ChandassuFamily == "ಅಂಶ")
            {
                layaType = "ಲಯ : ರಾಗಲಯ";
            }

            if (layaType != "")
            {
                aksharaMatregalu.Add(layaType);
            }

            // These flags show the pair that produced the name, or the last pair tried (on/on)
            // when the main option is on and no pair succeeded.
            if (_chkShitilaDwitva)
                layaMessage = layaMessage + "ಶಿತಿಲದ್ವಿತ್ವ : ಬಳಸಿದೆ             ";
            if (_chkPoorvaDwitva)
                layaMessage = layaMessage + "ಪೂರ್ವಾಂತ್ಯ ದ್ವಿತ್ವ : ಬಳಸಿದೆ             ";
            if (layaMessage != "")
            {
                aksharaMatregalu.Add(layaMessage);
            }
            aksharaMatregalu.Add("==============ವಿಶ್ಲೇಷಣೆ ಮುಕ್ತಾಯ===================");

            return aksharaMatregalu;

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
                else if(ch =='_')
                {
                    matreCount = matreCount + 2;
                }
            }
            return matreCount;
        }

        /// <summary>
        /// Fills Padya, which the caller reads afterwards, and marks every syllable. When
        /// verifyChandassu is true it tries the metre families in a fixed order and returns the
        /// first name found, otherwise null. When verifyChandassu is false it only marks the
        /// syllables and returns null.
        /// </summary>
        private string getChandassuHesaru(String[] LineSplitText, List<List<Akshara>> Padya,bool verifyChandassu)
        {
            string ChandassuHesaru = null;
            List<Akshara> Paade = null;
            Akshara EeginaAkshara;
            Akshara MundinaAkshara = null;
            Akshara MundinaSaalinaAkshara = null;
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

                // MundinaAkshara is the following syllable in the paada, or null on the last one,
                // where MundinaSaalinaAkshara is set instead. MatraParivarthane reads
                // MundinaSaalinaAkshara only when MundinaAkshara is null, so its older value on
                // earlier syllables has no effect.
                for (int cnt = 0; cnt < Paada.Count; cnt++)
                {
                    if (cnt < Paada.Count - 1)
                    {
                        MundinaAkshara = Paada[cnt + 1];
                    }
                    else
                    {
                        MundinaAkshara = null;
                        // The last paada has no next paada, so MundinaSaalinaAkshara is cleared.
                        // Lookup by index 0 assumes every paada has at least one syllable.
                        if (paadanumber < Padya.Count - 1)

                            MundinaSaalinaAkshara = Padya[paadanumber + 1][0];
                        else
                            MundinaSaalinaAkshara = null;

                    }

                    EeginaAkshara = Paada[cnt];
                    // The syllable after one made guru by an ardha vyanjana is passed over, so
                    // neither ShitilaDvitwa nor MatraParivarthane runs for it.
                    if (ArdhaVyanjana)
                    {
                        ArdhaVyanjana = false;
                        continue;
                    }
                    // ShitilaDvitwa must run before MatraParivarthane: it sets IsShitiladvitwa on
                    // the next syllable, and that flag decides whether a conjunct makes the
                    // current syllable guru.
                    if (_chkShitilaDwitva)
                        ShitilaDvitwa(ref EeginaAkshara, ref MundinaAkshara, MundinaSaalinaAkshara);
                    MatraParivarthane(ref EeginaAkshara, ref MundinaAkshara, MundinaSaalinaAkshara, paadanumber + 1, cnt);
                }
                paadanumber++;

            }

            // Order of tests: akshara gana, then matra gana, then amsha gana. Only after all three
            // fail, and depending on the options, come ValidateItareArdhaSamaGanaLakshana and a
            // retry with the last syllable of every paada forced guru.
            if (verifyChandassu)
            {
                AksharaGana Ganaobj = new AksharaGana();
                ChandassuHesaru = Ganaobj.AksharaGanaLakshana(Padya);

                if (ChandassuHesaru != null)
                {
                    _VrittaSutra = Ganaobj.VrittaSuthra;

                    ChandassuFamily = "ಲೌಕಿಕ";
                    return ChandassuHesaru;
                }
                else
                {
                    MatraGana MGanaobj = new MatraGana();
                    ChandassuHesaru = MGanaobj.MatraGanaLakshana(Padya);
                    if (ChandassuHesaru != null)
                    {
                        ChandassuFamily = "ಮಾತ್ರಾ";
                        return ChandassuHesaru;
                    }
                    else
                    {
                        AmshaGana Agobj = new AmshaGana();
                        ChandassuHesaru = Agobj.AmshaganaLakshana(Padya);
                        if (ChandassuHesaru != null)
                        {
                            ChandassuFamily = "ಅಂಶ";
                            return ChandassuHesaru;
                        }
                        else
                        {
                            if (_chkKramaSankye)
                            {
                                ChandassuHesaru = Ganaobj.ValidateItareArdhaSamaGanaLakshana(Padya);
                                if (ChandassuHesaru != null)
                                {
                                    ChandassuFamily = "ಲೌಕಿಕ";
                                    return ChandassuHesaru;
                                }
                            }

                            if (_chkPadantyaGuru)
                            {
                                // This rewrites the marks in Padya itself, so the report shows the
                                // forced guru even when the retry finds no name.
                                foreach (List<Akshara> paada in Padya)
                                {
                                    Akshara LastAkshara = paada[paada.Count - 1];
                                    if (LastAkshara.Matre == '∪')
                                        LastAkshara.Matre = '_';
                                }
                                ChandassuHesaru = Ganaobj.AksharaGanaLakshana(Padya);
                                if (ChandassuHesaru != null)
                                {
                                    ChandassuFamily = "ಲೌಕಿಕ";
                                    _VrittaSutra = Ganaobj.VrittaSuthra;
                                    return ChandassuHesaru;
                                }

                                if (_chkKramaSankye)
                                {
                                    ChandassuHesaru = Ganaobj.ValidateItareArdhaSamaGanaLakshana(Padya);
                                    if (ChandassuHesaru != null)
                                    {
                                        ChandassuFamily = "ಲೌಕಿಕ";
                                        return ChandassuHesaru;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ChandassuHesaru;
        }

        /// <summary>
        /// Marks a syllable as shitila dvitva when it has exactly one ottakshara and is ರ/ಱ with
        /// the ottakshara ending in ಗ, ದ, ವ or ಜ, or ಳ/ೞ with it ending in ಗ, ದ or ವ. The ಳ/ೞ case
        /// also needs the syllable to end a word or carry an anuswara. The current syllable is
        /// tested, and so is the next one when no word break lies between them, but only while the
        /// _Lagvaadi run is active.
        /// </summary>
        private void ShitilaDvitwa(ref Akshara EeginaAkshara, ref Akshara MundinaAkshara, Akshara MundinaSaalinaAkshara)
        {
            // A word whose first syllable Akshara marks Lagvaadi restarts the run, and the current
            // syllable then takes the run value.
            if (EeginaAkshara.HasPreceedingSpace && EeginaAkshara.Lagvaadi)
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

            // A word boundary ends the run. _Lagvaadi comes back to true at the next syllable that
            // has a preceding space and is short, which Akshara marks Lagvaadi.
            if (EeginaAkshara.HasSucceedingSpace)
                _Lagvaadi = false;

        }

        /// <summary>
        /// Starts at ∪, and each later rule that applies sets _: a long vowel, a conjunct in the
        /// next syllable (with dwitva exceptions), anuswara, visarga, avarga, a following ardha
        /// vyanjana, or a conjunct opening the next paada. No rule turns _ back into ∪.
        /// </summary>
        private void MatraParivarthane(ref Akshara EeginaAkshara, ref Akshara MundinaAkshara, Akshara MundinaSaalinaAkshara, int paada, int posAkshara)
        {
            string matre = "∪";

            if (EeginaAkshara.IsDheergaSwara)
                matre = "_";

            if (MundinaAkshara != null && MundinaAkshara.HasOttakshara)
            {
                // Across a word break, a conjunct in the next word makes this syllable guru and
                // sets LaguVikalpa. With PoorvaDwitva on, that conjunct leaves the mark as it is.
                if (EeginaAkshara.HasSucceedingSpace && MundinaAkshara != null && _chkPoorvaDwitva == false)
                {
                    if (MundinaAkshara.OttaksharaCount != 0)
                    {
                        matre = "_";
                        EeginaAkshara.LaguVikalpa = true;
                    }
                }
                else if (!EeginaAkshara.HasSucceedingSpace)
                {
                    // Inside a word, a conjunct always gives guru unless shitila dvitva is on and
                    // the next syllable is marked IsShitiladvitwa; in that case a short syllable
                    // stays ∪.
                    if (_chkShitilaDwitva == false)
                        matre = "_";
                    else
                    {
                        if (!MundinaAkshara.IsShitiladvitwa && !EeginaAkshara.HasSucceedingSpace)
                        {
                            matre = "_";
                        }
                    }
                }
            }


            if (EeginaAkshara.IsAnuswara)
                matre = "_";

            if (EeginaAkshara.IsVisarga)
                matre = "_";

            if (EeginaAkshara.HasAvarga)
                matre = "_";

            // The flag tells the caller to skip the next syllable.
            if (MundinaAkshara != null && MundinaAkshara.IsArdhaVyanjana)
            {
                matre = "_";
                ArdhaVyanjana = true;
            }

            // At a paada end, a conjunct opening the next paada makes this syllable guru unless it
            // has HasPaadantya.
            if (MundinaAkshara == null && MundinaSaalinaAkshara != null && MundinaSaalinaAkshara.HasOttakshara && !EeginaAkshara.HasPaadantya)
                matre = "_";

            // Only the first character, ∪ or _, is stored.
            EeginaAkshara.Matre = matre[0];
        }

        /// <summary>
        /// Returns a single space when Matre is the zero char; otherwise it returns the mark, plus
        /// a space when the syllable ends a word.
        /// </summary>
        private string MatreWithWidth(Akshara akshara, ref double cumulWidth)
        {

            if (akshara.Matre == 0)
            {
                return " ";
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
