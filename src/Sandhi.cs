/*
 * Joins two Kannada-script words into one by a sandhi rule and records which rule was used.
 * Sandhisu is the entry point. It first sets the word origin ("Kannada" or "Sanskrit") from a
 * dialog or from its argument, and reads the boundary vowels and consonants from two Pada objects.
 * It then asks SwaraSandhiHudukuvike for a vowel rule, or VyanjanaSandhiHudukuvike for a consonant
 * rule when the vowel path is not taken. A detector that picks a rule stores the rule's name in
 * _sandhiHesaru, and a small helper per rule returns the joining vowel sign or consonant, which
 * Sandhisu splices between the trimmed words. The elision switch and the last rule name live in
 * fields, so they carry over between calls on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ವ್ಯಾಕರಣ.FormsControls;

namespace ವ್ಯಾಕರಣ
{
    public class Sandhi
    {        
        private string _selectedText;
        /// <summary>
        /// Set only when a detector picks a rule. A call that matches no rule, or stops at the
        /// pluta check, leaves the previous call's name in place for sandhiHesaru to return.
        /// </summary>
        private string _sandhiHesaru;
        /// <summary>
        /// Sandhisu overwrites this at the start of every call, before either detector reads it.
        /// The vowel detector acts only on the exact strings "Kannada" and "Sanskrit", while the
        /// consonant detector treats any value other than "Kannada" like Sanskrit.
        /// </summary>
        private string _PadadaMoola = "Sanskrit";
        /// <summary>
        /// Defaults to false, so a native-word elision (lopa) is tried first and the user confirms
        /// it. A caller turns the check off with ArthaVyatyasa or Sandhisu's last argument.
        /// </summary>
        private bool _ArthaVyatyasa = false;
        private enum MatreKaala
        {
            OnduMatre=1,
            EraduMatre=2,
            MooruMatre=3,
        }
        /// <summary>
        /// SwaraSandhiHudukuvike finds one of the vowel rules (1 to 7) and VyanjanaSandhiHudukuvike
        /// one of the consonant rules (8 to 11), and Sandhisu branches on the rule found.
        /// </summary>
        private enum SandhiVidha
        {
            None=0,
            LopaSandhi=1,
            YaKarAgamaSandhi=2,
            VaKarAgamaSandhi=3,
            SavarnaDheergaSandhi=4,
            GunaSandhi=5,
            VriddiSandhi =6,
            YanSandhi=7,
            AdeshaSandhi=8,
            JashthvaSandhi=9,
            SchutvaSandhi=10,
            AnuNasikaSandhi=11
        }
        public string sandhiHesaru
        {
            get
            {
                return _sandhiHesaru ;
            }
        }
        /// <summary>
        /// Together with DheergaSwara, these are the independent vowel letters that count as a
        /// vowel start for the second word. 'ೠ' is in neither list, so a second word starting with
        /// it never reaches the vowel rules.
        /// </summary>
        private char[] HrasvaSwara = {
            'ಅ',
             'ಇ','ಉ','ಋ','ಎ','ಒ'};
        private char[] HrasvaSwaraExtended = {'ಅ', 
            'ಿ','ು','ೃ' ,'ೆ',  'ೊ'};
        private char[] DheergaSwara =  {
         'ಆ','ಈ', 'ಊ','ಏ', 'ಓ','ಐ',  'ಔ' };
        private char[] DheergaSwaraExtended = {
      'ಾ','ೀ', 'ೂ','ೇ', 'ೋ','ೈ','ೌ', 'ೄ' }; //This one's केवल ೠ
        private char[] VarghiyaVyanjanagalu = { 'ಕ','ಖ', 'ಗ', 'ಘ', 'ಚ','ಛ', 'ಜ',  'ಝ',  'ಟ','ಠ', 'ಡ', 'ಢ',  'ತ', 'ಥ', 'ದ', 'ಧ', 'ಪ','ಫ', 'ಬ',  'ಭ' };
        private char[] AvarghiyaVyanjanagalu = { 'ಯ', 'ರ', 'ಲ', 'ವ', 'ಶ', 'ಷ', 'ಸ', 'ಹ', 'ಳ', 'ಱ', 'ೞ' };
        private char[] AnuNasikagalu = { 'ಙ', 'ಞ', 'ಣ', 'ನ', 'ಮ' };
        /// <summary>
        /// These are the first consonants of the five stop groups. When the first word ends in one
        /// of them as a half consonant, the vowel rules are skipped, so the consonant rules can
        /// voice it instead.
        /// </summary>
        private char[] PratamaVyanjanakshara = { 'ಕ', 'ಚ', 'ಟ', 'ತ', 'ಪ' };
        /// <summary>
        /// Maps each independent vowel to the dependent sign written after a consonant. 'ಅ' maps to
        /// itself because the inherent vowel has no sign, which is why callers test for 'ಅ' before
        /// trimming with the result. '\0' maps to '\0' so a helper that matched nothing can look up
        /// its empty result without a KeyNotFoundException. Any other letter, such as a consonant,
        /// does throw.
        /// </summary>
        Dictionary<char, char> SwaraMap = new Dictionary<char, char>()
        {
            {'ಆ','ಾ'},
            {'ಇ','ಿ' },
            {'ಈ','ೀ' },
            {'ಉ','ು' },
            {'ಊ','ೂ' },
            {'ಋ','ೃ' },
            {'ೠ','ೄ' },
            {'ಎ','ೆ' },
            {'ಏ','ೇ' },
            {'ಐ','ೈ' },
            {'ಒ','ೊ' },
            {'ಓ','ೋ' },
            {'ಔ','ೌ' },
            {'ಅ','ಅ' },
            {'\0','\0' }
        };
        private char[] PlutaSwara = { };
        /// <summary>
        /// The value stays in force for later calls on this instance until it is set here again, by
        /// Sandhisu's last argument, or by the confirmation dialog.
        /// </summary>
        public bool ArthaVyatyasa
        {
            set
            {
                _ArthaVyatyasa = value;
            }
        }
         public Sandhi()
        {

        }
        public Sandhi(string selectedText)
        {
            _selectedText = selectedText;

        }
        /// <summary>
        /// Returns the joined word, or an empty string in three cases: no rule fits, the pluta
        /// check stops the join, or a vowel start finds no vowel rule (that path returns before the
        /// consonant rules are tried). With clarifyWithUser true, modal dialogs ask for the origin
        /// and confirm any elision. With it false, padadaMoola is used as given, and elision is
        /// kept whenever _ArthaVyatyasa allows it.
        /// </summary>
        public string Sandhisu(string PoorvaPada, string UttaraPada,string padadaMoola,bool clarifyWithUser, bool? arthaVyatyasa=null)
        {
            string output = "";
            // A non-null argument sets the field for this call and for later ones. Null keeps
            // whatever an earlier call, the setter or the dialog left there.
            if (arthaVyatyasa != null)
                _ArthaVyatyasa = arthaVyatyasa.Value;
            // The tests below treat a '\0' first consonant of the second word as a vowel start.
            Pada up = new Pada(UttaraPada);
            Pada pp = new Pada(PoorvaPada);
            bool isAnthaVyanjana= pp.ArdhaVyanjana;
            char PoorvaAnthimaSwara = pp.AnthimaSwara;
            char UttaraPrathamaSwara = up.PrathamaSwara;
            char UttaraPrathamaVyanjana= up.PrathamaVyanjana;
            char PoorvaAnthimaVyanjana = pp.AnthimaVyanjana;
            SandhiVidha sandhiVidha;
            char sandhiAksharaSwara;
            // Ask user for padadamoola language:
            if (clarifyWithUser)
            {
                // This is a modal dialog whose selectedLanguage replaces the padadaMoola argument,
                // so the argument is ignored on this path.
                AydaBashe aydaBashe = new AydaBashe();
                aydaBashe.ShowDialog();
                _PadadaMoola = aydaBashe.selectedLanguage;
                aydaBashe.Close();
            }
            else
            {
                _PadadaMoola = padadaMoola;
            }
            // Native words whose first word ends in a pluta vowel are refused. A message is shown
            // and the empty output is returned before any rule is tried or _sandhiHesaru is
            // updated.
            if(_PadadaMoola=="Kannada" && pp.EndsWithPluta)
            {
                MessageBox.Show("ಪೂರ್ವ ಪದದ ಕೊನೆಯ ಸ್ವರವು ಪ್ಲುತವಾಗಿದ್ದು ಕನ್ನಡ ಪದಗಳ ಸಂಧಿ ಸಾಧ್ಯವಿಲ್ಲ");
                return output;
            }
            // Swara Sandhi Check
            if (HrasvaSwara.Contains(UttaraPrathamaSwara) || DheergaSwara.Contains(UttaraPrathamaSwara))
            {

                if (UttaraPrathamaVyanjana == '\0') //Uttara starts with vowel
                 {
                    // Any ending other than a half consonant from PratamaVyanjanakshara stays on
                    // the vowel path, including a vowel ending. Otherwise control falls through to
                    // the consonant rules below; for example, ವಾಕ್ + ಈಶ ends in a half 'ಕ' and
                    // goes to Jashthva.
                    if (!PratamaVyanjanakshara.Contains(PoorvaAnthimaVyanjana) || !isAnthaVyanjana)
                    {
                       // Lopa Sandhi
                        sandhiVidha = SwaraSandhiHudukuvike(PoorvaAnthimaSwara, UttaraPrathamaSwara);
                        // LopaSandhi is only returned when _ArthaVyatyasa is false on entry.
                        if (sandhiVidha == SandhiVidha.LopaSandhi)
                        {
                            // The second word's vowel sign replaces the first word's last vowel.
                            // For ಗುರು + ಅನ್ನು ('ಉ' then 'ಅ'), TrimEnd('ು') gives ಗುರ and the
                            // leading 'ಅ' is trimmed, so the result is ಗುರನ್ನು. When the first
                            // word ends in the inherent 'ಅ', TrimEnd('ಅ') leaves it whole and the
                            // sign attaches to its last consonant.
                            sandhiAksharaSwara = LopaSandhi(PoorvaAnthimaSwara, UttaraPrathamaSwara);
                            if (UttaraPrathamaSwara != 'ಅ')
                            {
                                if(sandhiAksharaSwara=='ಅ') {
                                    output = PoorvaPada.TrimEnd(SwaraMap[PoorvaAnthimaSwara]) + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                }
                                else
                                {
                                    output = PoorvaPada.TrimEnd(SwaraMap[PoorvaAnthimaSwara]) + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                }
                            }
                            else
                            {
                                output = PoorvaPada.TrimEnd(SwaraMap[PoorvaAnthimaSwara]) + UttaraPada.TrimStart(UttaraPrathamaSwara);
                            }
                            // Forms Display the Sandhisida pada and asks if the user wants to do Artha Vyatyasa or not.
                            if (clarifyWithUser)
                            {
                                // The dialog shows the elided word. Answering Yes keeps it, and
                                // any other answer sets _ArthaVyatyasa to true, which sends this
                                // call on to the insertion rules and stays set for later calls.
                                _ArthaVyatyasa = ValidateSandisidaPada(output, PoorvaPada);
                            }
                            // Without the dialog the elided form is always returned here, because
                            // the detector could only pick LopaSandhi while _ArthaVyatyasa was
                            // false.
                            if (!_ArthaVyatyasa)
                                return output;
                        }

                        // Ya Kara Agama
                        sandhiVidha = SwaraSandhiHudukuvike(PoorvaAnthimaSwara, UttaraPrathamaSwara);
                        // The detector runs again because _ArthaVyatyasa may have just turned
                        // true. With elision now barred, the same pair falls to ya or va
                        // insertion, so ಗುರು + ಅನ್ನು now yields VaKarAgamaSandhi.
                        if (sandhiVidha == SandhiVidha.YaKarAgamaSandhi)
                        {
                            sandhiAksharaSwara = YakarAgamaSandhi(PoorvaAnthimaSwara, UttaraPrathamaSwara);
                            // YakarAgamaSandhi returns the bare 'ಯ' only for a second word
                            // starting with 'ಅ'. Otherwise it returns the second vowel's sign, so
                            // 'ಯ' is written here and the sign after it: ಕೈ + ಇಲ್ಲ gives ಕೈ + ಯ +
                            // ಿ + ಲ್ಲ = ಕೈಯಿಲ್ಲ.
                            if (sandhiAksharaSwara == 'ಯ')
                                output = PoorvaPada + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                            else
                                output = PoorvaPada + 'ಯ' + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                            return output;
                        }
                        // Va Kara Agama
                        if (sandhiVidha == SandhiVidha.VaKarAgamaSandhi)
                        {
                            sandhiAksharaSwara = VakarAgamaSandhi(PoorvaAnthimaSwara, UttaraPrathamaSwara);
                            // This follows the same pattern with 'ವ': ಗುರು + ಅನ್ನು gives ಗುರು + ವ
                            // + ನ್ನು = ಗುರುವನ್ನು.
                            if(sandhiAksharaSwara=='ವ')
                                output = PoorvaPada + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                            else
                                output = PoorvaPada + 'ವ' + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                            return output;
                        }
                        // Savarna Dheerga Sandhi
                        if (sandhiVidha == SandhiVidha.SavarnaDheergaSandhi)
                        {
                            // The joining element is the long vowel's sign. ದೇವ + ಆಲಯ gives ದೇವ +
                            // ಾ + ಲಯ = ದೇವಾಲಯ, while ವಿದ್ಯಾ + ಆಲಯ first trims 'ಾ' to ವಿದ್ಯ and
                            // then gives ವಿದ್ಯಾಲಯ.
                            sandhiAksharaSwara = SavarnaDheergaSandhi(PoorvaAnthimaSwara, UttaraPrathamaSwara);
                            // A first word ending in the inherent 'ಅ' has no sign to trim, so it
                            // is kept whole. The Guna and Vriddhi branches below use the same
                            // test.
                            if(PoorvaAnthimaSwara!='ಅ')
                            {
                                if(sandhiAksharaSwara=='ಅ')
                                    output = PoorvaPada.TrimEnd(SwaraMap[PoorvaAnthimaSwara]) + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                else
                                    output = PoorvaPada.TrimEnd(SwaraMap[PoorvaAnthimaSwara]) + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                            }
                            else
                            {
                                output = PoorvaPada + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                            }
                                
                            return output;
                        }
                        // Guna Sandhi
                        if (sandhiVidha == SandhiVidha.GunaSandhi)
                        {
                            // GunaSandhi gives 'ೇ' for 'ಇ'/'ಈ' and 'ೋ' for 'ಉ'/'ಊ'. ದೇವ + ಇಂದ್ರ
                            // gives ದೇವ + ೇ + ಂದ್ರ = ದೇವೇಂದ್ರ, and ಮಹಾ + ಋಷಿ trims to ಮಹ and gives
                            // ಮಹರ್ಷಿ through the 'ೃ' case.
                            sandhiAksharaSwara = GunaSandhi(PoorvaAnthimaSwara, UttaraPrathamaSwara);
                            if (PoorvaAnthimaSwara != 'ಅ')
                            {
                                // For 'ಅ'/'ಆ' + 'ಋ', the map yields 'ೃ', but the joined form
                                // appends "ರ್" instead of a vowel sign, after the first word's
                                // trailing sign is trimmed.
                                if(sandhiAksharaSwara=='ೃ')
                                {
                                    output = PoorvaPada.TrimEnd(SwaraMap[PoorvaAnthimaSwara]) + 'ರ' + '್' + UttaraPada.TrimStart(UttaraPrathamaSwara); 
                                }
                                else
                                {
                                    output = PoorvaPada.TrimEnd(SwaraMap[PoorvaAnthimaSwara]) + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                }
                                
                            }
                                
                            else
                            {
                                if (sandhiAksharaSwara == 'ೃ') {
                                    output = PoorvaPada + 'ರ' + '್' + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                }
                                else
                                {
                                    output = PoorvaPada + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                }
                                    
                            }
                            return output;
                        }
                        // Vriddi Sandhi
                        if (sandhiVidha == SandhiVidha.VriddiSandhi)
                        {
                            // ಏಕ + ಏಕ keeps ಏಕ whole, since it ends in the inherent 'ಅ', and gives
                            // ಏಕ + ೈ + ಕ = ಏಕೈಕ.
                            sandhiAksharaSwara = VriddiSandhi(PoorvaAnthimaSwara, UttaraPrathamaSwara);
                            if(PoorvaAnthimaSwara!='ಅ')
                                output = PoorvaPada.TrimEnd(SwaraMap[PoorvaAnthimaSwara]) + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                            else
                                output = PoorvaPada + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                            return output;
                        }
                        // Yan Sandhi
                        if (sandhiVidha == SandhiVidha.YanSandhi)
                        {
                            // YanSandhi returns a letter ('ಯ', 'ವ' or 'ಋ') rather than a sign. The
                            // first word loses its vowel sign and takes a virama, so the letter
                            // joins it as a cluster: ಅತಿ + ಅಂತ trims to ಅತ and gives ಅತ + ್ + ಯ +
                            // ಂತ = ಅತ್ಯಂತ.
                            sandhiAksharaSwara = YanSandhi(PoorvaAnthimaSwara, UttaraPrathamaSwara);
                            // This stays '\0' when the second word starts with 'ಅ', since that
                            // vowel has no sign to carry over, and the branches below then leave
                            // it out.
                            char UttaraPrathamaSwaraExtended = '\0';
                            if (PoorvaAnthimaSwara != 'ಅ')
                                PoorvaPada= PoorvaPada.TrimEnd(SwaraMap[PoorvaAnthimaSwara]);
                            if(UttaraPrathamaSwara!='ಅ')
                            {
                                UttaraPrathamaSwaraExtended=SwaraMap[UttaraPrathamaSwara];
                            }
                            switch (sandhiAksharaSwara)
                            {
                                // A first word ending in 'ಋ' takes "್ರ", a virama and ರ, before
                                // the second vowel's sign. ಪಿತೃ + ಆಜ್ಞೆ trims to ಪಿತ and gives ಪಿತ
                                // + ್ರ + ಾ + ಜ್ಞೆ = ಪಿತ್ರಾಜ್ಞೆ.
                                case 'ಋ':
                                    if (UttaraPrathamaSwara != 'ಅ')
                                        output = PoorvaPada + "್ರ" + UttaraPrathamaSwaraExtended + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                    else
                                        output = PoorvaPada +"್ರ"+ UttaraPada.TrimStart(UttaraPrathamaSwara);
                                    break;
                                case 'ಯ':
                                case 'ವ':
                                    // When the second word starts with 'ಆ', the cluster takes 'ಾ'.
                                    if (UttaraPrathamaSwara == 'ಆ')
                                    {
                                        output = PoorvaPada + "್" + sandhiAksharaSwara + "ಾ" + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                    }
                                    else
                                    {
                                        if (UttaraPrathamaSwara != 'ಅ')
                                        {
                                            output = PoorvaPada + "್" + sandhiAksharaSwara + UttaraPrathamaSwaraExtended + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                        }
                                        else
                                        {
                                            output = PoorvaPada + "್" + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                                        }
                                    }
                                    
                                    break;
                                default:
                                    break;
                            }
                            
                            return output;
                        }
                        // This is reached when the vowel detector returns None, for example for a
                        // Sanskrit pair such as 'ಎ' then 'ಅ', or for an origin string other than
                        // the two it knows. On this path the consonant rules are never tried and
                        // the result is empty.
                        return output;
                    }
                }
            }
            // Vyanjana Sandhi Check
            sandhiVidha = VyanjanaSandhiHudukuvike(PoorvaAnthimaVyanjana, UttaraPrathamaVyanjana,pp);
            // Aadesha Sandhi
            if (sandhiVidha == SandhiVidha.AdeshaSandhi)
            {
                // The second word's first stop is replaced by its voiced partner. ಮಳೆ + ಕಾಲ gives
                // ಮಳೆ + ಗ + ಾಲ = ಮಳೆಗಾಲ.
                sandhiAksharaSwara = AdeshaSandhi(UttaraPrathamaVyanjana);
                // Both endings are two characters, the consonant and the virama, so the Substring
                // drops exactly those before the anusvara 'ಂ' is appended.
                if(PoorvaPada.EndsWith("ಣ್") || PoorvaPada.EndsWith("ನ್"))
                {
                    PoorvaPada = PoorvaPada.Substring(0, PoorvaPada.Length - 2)+'ಂ';
                }
                output = PoorvaPada  + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaVyanjana);
                return output;
            }
            //JashthvaSandhi
            else if (sandhiVidha == SandhiVidha.JashthvaSandhi)
            {
                // The first word's final stop is voiced. ವಾಕ್ + ಈಶ cuts ವಾಕ್ to ವಾ, then adds ಗ
                // and the sign 'ೀ', giving ವಾಗೀಶ. Before a consonant the voiced letter keeps a
                // virama, so ಸತ್ + ಗುಣ gives ಸ + ದ + ್ + ಗುಣ = ಸದ್ಗುಣ.
                sandhiAksharaSwara = JashthvaSandhi(PoorvaAnthimaVyanjana, UttaraPrathamaVyanjana);
                if (PoorvaPada.EndsWith("್"))
                {
                    // Length - 2 removes the final consonant and its virama.
                    PoorvaPada = PoorvaPada.Substring(0, PoorvaPada.Length - 2);
                    if(UttaraPrathamaVyanjana=='\0')
                    {
                        if(UttaraPrathamaSwara!='ಅ')
                        {
                            char swara = SwaraMap[UttaraPrathamaSwara];
                            output = PoorvaPada + sandhiAksharaSwara + swara + UttaraPada.TrimStart(UttaraPrathamaSwara);
                        }
                        else
                        {
                            output = PoorvaPada + sandhiAksharaSwara  + UttaraPada.TrimStart(UttaraPrathamaSwara);
                        }
                    }
                    else
                    {
                        output = PoorvaPada + sandhiAksharaSwara + '್' + UttaraPada;
                    }
                    
                }
                else
                {
                    output= PoorvaPada + sandhiAksharaSwara + UttaraPada.TrimStart(UttaraPrathamaVyanjana);
                }
                return output;
            }
            //SchutvaSandhi
            else if (sandhiVidha == SandhiVidha.SchutvaSandhi)
            {
                // ಸತ್ + ಚಿತ್ has 'ತ' before 'ಚ', so the helper returns 'ಚ'. ಸತ್ is cut to ಸ and
                // the result is ಸ + ಚ + ್ + ಚಿತ್ = ಸಚ್ಚಿತ್.
                sandhiAksharaSwara = SchutvaSandhi(PoorvaAnthimaVyanjana, UttaraPrathamaVyanjana);
                if (PoorvaPada.EndsWith("್"))
                {
                    PoorvaPada = PoorvaPada.Substring(0, PoorvaPada.Length - 2);
                    if (UttaraPrathamaSwara != 'ಅ')
                    {
                        char swara = SwaraMap[UttaraPrathamaSwara];
                        output = PoorvaPada + sandhiAksharaSwara + '್' +UttaraPrathamaVyanjana+ UttaraPada.Substring(1);
                    }
                    else
                    {
                        output = PoorvaPada + sandhiAksharaSwara  + '್' + UttaraPada ;
                    }
                }
                else
                {
                    PoorvaPada = PoorvaPada.Substring(0, PoorvaPada.Length - 1);
                    output = PoorvaPada + sandhiAksharaSwara + UttaraPada;
                }
                return output;
            }
            // AnuNasika Sandhi
            else if (sandhiVidha == SandhiVidha.AnuNasikaSandhi)
            {
                // The stop before 'ಮ' becomes the nasal of its group. ವಾಕ್ + ಮಯ cuts ವಾಕ್ to ವಾ
                // and gives ವಾ + ಙ + ್ + ಮಯ = ವಾಙ್ಮಯ.
                sandhiAksharaSwara = AnuNasikaSandhi(PoorvaAnthimaVyanjana, UttaraPrathamaVyanjana);
                if (PoorvaPada.EndsWith("್"))
                {
                    PoorvaPada = PoorvaPada.Substring(0, PoorvaPada.Length - 2);
                    if (UttaraPrathamaSwara != 'ಅ')
                    {
                        char swara = SwaraMap[UttaraPrathamaSwara];
                        output = PoorvaPada + sandhiAksharaSwara + '್' + UttaraPrathamaVyanjana + UttaraPada.TrimStart(UttaraPrathamaVyanjana);
                    }
                    else
                    {
                        output = PoorvaPada + sandhiAksharaSwara + '್' + UttaraPada;
                    }
                }
                else
                {
                    // A char converted to a string always has length 1, so exactly one trailing
                    // character is removed.
                    PoorvaPada= PoorvaPada.Substring(0, PoorvaPada.Length - PoorvaAnthimaVyanjana.ToString().Length);
                    output = PoorvaPada + sandhiAksharaSwara + UttaraPada;
                }
                return output;

            }

            // No consonant rule matched, so the empty string is returned.
            return output;
        }
        /// <summary>
        /// Shows the joined word in a modal YesNoForm and returns false only when selectedOption is
        /// exactly "Yes". Any other outcome returns true. Sandhisu stores the result in
        /// _ArthaVyatyasa, so true means the elided form was rejected.
        /// </summary>
        private bool ValidateSandisidaPada(string sandhisidaPada,string PoorvaPada)
        {
            bool ret = true;
            string selectedOption = null;
            // form displays the sandhisida pada
            YesNoForm yesNoForm = new YesNoForm(sandhisidaPada);
            yesNoForm.ShowDialog();
            selectedOption = yesNoForm.selectedOption;
            yesNoForm.Close();
            if (selectedOption == "Yes")
                ret = false;
            return ret;
        }
        /// <summary>
        /// Maps an unvoiced stop to its voiced partner, for example 'ತ' to 'ದ'. Any other letter is
        /// first replaced by the '\0' key, so the lookup returns '\0' instead of throwing.
        /// </summary>
        private char AdeshaSandhi(char uttaraVyanjana)
        {
            char output = '\0';
            char[] AdeshaProneVyanjanagalu= { 'ಕ', 'ಚ', 'ಟ', 'ತ', 'ಪ' };
            Dictionary<char, char> vyanjanaMap = new Dictionary<char, char>()
            {
                {'ಕ','ಗ'},
                {'ಚ','ಜ' },
                {'ಟ','ಡ' },
                {'ತ','ದ' },
                {'ಪ','ಬ' },
                {'\0', '\0' }
            };
            if(AdeshaProneVyanjanagalu.Contains(uttaraVyanjana))
            {
                output = uttaraVyanjana;
            }
            return vyanjanaMap[output];
        }
        /// <summary>
        /// This uses the same voicing table as AdeshaSandhi but is keyed on the first word's last
        /// consonant. The second consonant is not read.
        /// </summary>
        private char JashthvaSandhi(char poorvaVyanjana, char uttaraVyanjana)
        {
            char output = '\0';
            char[] JashthvaProneVyanjanagalu = { 'ಕ', 'ಚ', 'ಟ', 'ತ', 'ಪ' };
            Dictionary<char, char> vyanjanaMap = new Dictionary<char, char>()
            {
                {'ಕ','ಗ'},
                {'ಚ','ಜ' },
                {'ಟ','ಡ' },
                {'ತ','ದ' },
                {'ಪ','ಬ' },
                {'\0', '\0' }
            };
            if (JashthvaProneVyanjanagalu.Contains(poorvaVyanjana))
            {
                output = poorvaVyanjana;
            }
            return vyanjanaMap[output];
        }
        /// <summary>
        /// The palatal result depends on both consonants: 'ತ' takes the palatal that follows it,
        /// or 'ಚ' before 'ಶ', and 'ಸ' becomes 'ಶ'. Any other pair returns '\0'.
        /// </summary>
        private char SchutvaSandhi(char poorvaVyanjana, char uttaraVyanjana)
        {
            char ret = '\0';
            char[] schutvahaProneVyanjanagalu = { 'ಚ', 'ಛ', 'ಜ','ಝ', 'ಞ'};
            if (poorvaVyanjana=='ತ' && schutvahaProneVyanjanagalu.Contains(uttaraVyanjana))
            {
                ret = uttaraVyanjana;
            }
            else if (poorvaVyanjana == 'ತ' && uttaraVyanjana == 'ಶ')
            {
                ret = 'ಚ';
            }
            else if((poorvaVyanjana == 'ಸ' && uttaraVyanjana =='ಶ') ||
                (poorvaVyanjana == 'ಸ' && schutvahaProneVyanjanagalu.Contains(uttaraVyanjana))){
                ret = 'ಶ';
            }
            return ret;
        }
        /// <summary>
        /// Returns the nasal of the first consonant's group only when the second consonant is 'ಮ',
        /// and '\0' otherwise. For example, 'ಟ' before 'ಮ' gives 'ಣ'.
        /// </summary>
        private char AnuNasikaSandhi(char poorvaVyanjana, char uttaraVyanjana)
        {
            char output = '\0';
            char[] anuNasikaProneVyanjanagalu = { 'ಕ', 'ಚ', 'ಟ', 'ತ', 'ಪ' };
            Dictionary<char, char> vyanjanaMap = new Dictionary<char, char>()
            {
                {'ಕ','ಙ'},
                {'ಚ','ಞ' },
                {'ಟ','ಣ' },
                {'ತ','ನ' },
                {'ಪ','ಮ' },
                {'\0', '\0' }
            };
            if (anuNasikaProneVyanjanagalu.Contains(poorvaVyanjana) && uttaraVyanjana == 'ಮ')
            {
                output = poorvaVyanjana;
            }
            return vyanjanaMap[output];
        }
        /// <summary>
        /// The order of the tests is significant. For native words, the elision list is checked
        /// first and only when elision is allowed, then the front vowels give y-insertion and the
        /// back vowels give v-insertion. For Sanskrit words, same-class lengthening must precede
        /// the 'ಅ'/'ಆ' rules. Returns None for any other origin string.
        /// </summary>
        private SandhiVidha SwaraSandhiHudukuvike(char PoorvaSwara, char UttaraSwara)
        {
            // Check for Lopa Sandhi
            char[] vowels_yakaragama_1 = { 'ಆ', 'ಇ', 'ಈ', 'ಎ', 'ಏ', 'ಐ' };
            // 'ಒ' and 'ಔ' are in neither insertion list, so a native first word ending in one of
            // them gets None whenever elision does not apply.
            char[] vowels_vakaragama_1 = { 'ಅ', 'ಉ', 'ಊ', 'ಋ', 'ಓ' };
            if (_PadadaMoola == "Kannada")
            {
                // Lopa Sandhi
                if ((PoorvaSwara == 'ಅ' && UttaraSwara == 'ಆ') ||
                   (PoorvaSwara == 'ಅ' && UttaraSwara == 'ಇ') ||
                   (PoorvaSwara == 'ಆ' && UttaraSwara == 'ಈ') ||
                   (PoorvaSwara == 'ಇ' && UttaraSwara == 'ಈ') ||
                   (PoorvaSwara == 'ಉ' && UttaraSwara == 'ಇ') ||
                   (PoorvaSwara == 'ಉ' && UttaraSwara == 'ಊ') ||
                   (PoorvaSwara == 'ಇ' && UttaraSwara == 'ಒ') ||
                   (PoorvaSwara == 'ಉ' && UttaraSwara == 'ಅ') ||
                   (PoorvaSwara == 'ಎ' && UttaraSwara == 'ಅ') ||
                   (PoorvaSwara == 'ಎ' && UttaraSwara == 'ಆ') ||
                   (PoorvaSwara == 'ಎ' && UttaraSwara == 'ಒ') ||
                   (PoorvaSwara == 'ಎ' && UttaraSwara == 'ಓ') ||
                    (PoorvaSwara == 'ಉ' && UttaraSwara == 'ಎ') ||
                   (PoorvaSwara == 'ಎ' && UttaraSwara == 'ಐ') ||
                   (PoorvaSwara == 'ಎ' && UttaraSwara == 'ಔ') ||
                     (PoorvaSwara == 'ಅ' && UttaraSwara == 'ಔ'))
                {
                    if (!_ArthaVyatyasa)
                    {
                        _sandhiHesaru = "ಲೋಪ ಸಂಧಿ";
                        return SandhiVidha.LopaSandhi;
                    }

                }
                // Any first vowel in this set yields YaKarAgamaSandhi, even if it also matched the
                // elision list above while elision was disallowed.
                if (vowels_yakaragama_1.Contains(PoorvaSwara))
                {
                    _sandhiHesaru = "ಯ ಕಾರ ಆಗಮ ಸಂಧಿ";
                    return SandhiVidha.YaKarAgamaSandhi;
                }
                else if (vowels_vakaragama_1.Contains(PoorvaSwara))
                {
                    _sandhiHesaru = "ವ ಕಾರ ಆಗಮ ಸಂಧಿ";
                    return SandhiVidha.VaKarAgamaSandhi;
                }
            }
            else if (_PadadaMoola == "Sanskrit")
            {
                //Savarana Dheerga
                char[] vowels_same_set1 = { 'ಅ', 'ಆ' };
                char[] vowels_same_set2 = { 'ಇ', 'ಈ' };
                char[] vowels_same_set3 = { 'ಉ', 'ಊ' };
                if ((vowels_same_set1.Contains(PoorvaSwara) && vowels_same_set1.Contains(UttaraSwara)) ||
                    (vowels_same_set2.Contains(PoorvaSwara) && vowels_same_set2.Contains(UttaraSwara)) ||
                    (vowels_same_set3.Contains(PoorvaSwara) && vowels_same_set3.Contains(UttaraSwara)))
                {
                    _sandhiHesaru = "ಸವರ್ಣ ದೀರ್ಘ ಸಂಧಿ";
                    return SandhiVidha.SavarnaDheergaSandhi;
                }
                //Guna
                char[] vowels_guna_1 = { 'ಇ', 'ಈ', 'ಉ', 'ಊ', 'ಋ' };
                if (vowels_same_set1.Contains(PoorvaSwara) && vowels_guna_1.Contains(UttaraSwara))
                {
                    _sandhiHesaru = "ಗುಣ ಸಂಧಿ";
                    return SandhiVidha.GunaSandhi;
                }
                //Vriddhi
                char[] vowels_vriddhi_2 = { 'ಏ', 'ಐ', 'ಓ', 'ಔ' };
                if (vowels_same_set1.Contains(PoorvaSwara) && vowels_vriddhi_2.Contains(UttaraSwara))
                {
                    _sandhiHesaru = "ವೃದ್ಧಿ ಸಂಧಿ";
                    return SandhiVidha.VriddiSandhi;
                }
                //Yan
                char[] vowels_yan_1 = { 'ಇ', 'ಈ', 'ಉ', 'ಊ', 'ಋ' };

                // Because && binds tighter than ||, this reads as either of two cases: 'ಇ', 'ಈ',
                // 'ಉ', 'ಊ' or 'ಋ' before 'ಅ'/'ಆ', or 'ಇ'/'ಈ' before 'ಉ'/'ಊ'. YanSandhi turns the
                // first case into 'ಯ', 'ವ' or 'ಋ' and the second into 'ಯ'.
                if ((vowels_yan_1.Contains(PoorvaSwara)) && (vowels_same_set1.Contains(UttaraSwara)) ||
                    (vowels_same_set2.Contains(PoorvaSwara) && vowels_same_set3.Contains(UttaraSwara)))
                {
                    _sandhiHesaru = "ಯಣ್ ಸಂಧಿ";
                    return SandhiVidha.YanSandhi;
                }
            }
            return SandhiVidha.None;
        }
        /// <summary>
        /// For native words only Adesha is possible, and it depends only on the second word's first
        /// consonant. Every other origin string gets the remaining three rules, and each of those
        /// needs the first word to end in a half consonant.
        /// </summary>
        private SandhiVidha VyanjanaSandhiHudukuvike(char purvantyaVyanjana, char uttaraArambaVyanjana, Pada poorvapada)
        {
            char[] AdeshaProneVyanjanagalu = { 'ಕ', 'ಚ', 'ಟ', 'ತ', 'ಪ' };
            // Unlike the palatal list inside SchutvaSandhi, this list also contains 'ಶ', so 'ತ' or
            // 'ಸ' before 'ಶ' is detected here and handled by the helper's separate 'ಶ' tests.
            char[] SchutvaProneVyanjanagalu = { 'ಶ', 'ಚ', 'ಛ', 'ಜ', 'ಝ','ಞ' };
            if (_PadadaMoola == "Kannada")
            {
                // Aadesha Sandhi
                if (AdeshaProneVyanjanagalu.Contains(uttaraArambaVyanjana))
                {
                    _sandhiHesaru = "ಆದೇಶ ಸಂಧಿ";
                    return SandhiVidha.AdeshaSandhi;
                }
            }
            else
            {
                //Schutva Sandhi
                if ((purvantyaVyanjana == 'ಸ' || purvantyaVyanjana == 'ತ') && poorvapada.ArdhaVyanjana && SchutvaProneVyanjanagalu.Contains(uttaraArambaVyanjana))
                {
                    // Schutva is tested first because 'ತ' before a palatal would also pass the
                    // Jashthva test below and be voiced to 'ದ' instead.
                    _sandhiHesaru = "ಶ್ಚುತ್ವ ಸಂಧಿ";
                    return SandhiVidha.SchutvaSandhi;
                }
                //AnuNasika Sandhi
                if (AdeshaProneVyanjanagalu.Contains(purvantyaVyanjana) && uttaraArambaVyanjana == 'ಮ' && poorvapada.ArdhaVyanjana)
                {
                    // Tested before Jashthva because a stop before 'ಮ' also passes the Jashthva
                    // test. In the other order, ವಾಕ್ + ಮಯ would become ವಾಗ್ಮಯ instead of ವಾಙ್ಮಯ.
                    _sandhiHesaru = "ಅನುನಾಸಿಕ ಸಂಧಿ";
                    return SandhiVidha.AnuNasikaSandhi;
                }

                //Jashthva Sandhi
                if (AdeshaProneVyanjanagalu.Contains(purvantyaVyanjana) && poorvapada.ArdhaVyanjana)
                {
                    _sandhiHesaru = "ಜಶ್ತ್ವ ಸಂಧಿ";
                    return SandhiVidha.JashthvaSandhi;
                }
               
            }
            return SandhiVidha.None;
        }
        /// <summary>
        /// Only the second vowel's sign is kept and the first vowel is dropped, so PoorvaSwara is
        /// not read.
        /// </summary>
        private char LopaSandhi(char PoorvaSwara, char UttaraSwara)
        {
            return SwaraMap[UttaraSwara];

        }
        private char YakarAgamaSandhi(char PoorvaSwara, char UttaraSwara)
        {
            char ret = 'ಯ';
            if (UttaraSwara != 'ಅ')
                ret = SwaraMap[UttaraSwara];
            return ret;
        }
        private char VakarAgamaSandhi(char PoorvaSwara, char UttaraSwara)
        {
            char ret = 'ವ';
            if (UttaraSwara != 'ಅ')
                ret = SwaraMap[UttaraSwara];
            return ret;
        }
        /// <summary>
        /// Returns the long vowel's sign ('ಾ', 'ೀ' or 'ೂ'). A pair outside the three groups maps
        /// through the '\0' key to '\0'.
        /// </summary>
        private char SavarnaDheergaSandhi(char PoorvaSwara, char UttaraSwara)
        {
            char output = '\0';
            char[] vowels_same_set1 = { 'ಅ', 'ಆ' };
            char[] vowels_same_set2 = { 'ಇ', 'ಈ' };
            char[] vowels_same_set3 = { 'ಉ', 'ಊ' };
            if (vowels_same_set1.Contains(PoorvaSwara) && vowels_same_set1.Contains(UttaraSwara))
            {
                output = 'ಆ';
            }
            else if (vowels_same_set2.Contains(PoorvaSwara) && vowels_same_set2.Contains(UttaraSwara))
            {
                output = 'ಈ';
            }
            else if (vowels_same_set3.Contains(PoorvaSwara) && vowels_same_set3.Contains(UttaraSwara))
            {
                output = 'ಊ';
            }
            return SwaraMap[output];
        }
        /// <summary>
        /// Returns the sign of 'ಏ' or 'ಓ', or 'ೃ' for 'ಋ', which Sandhisu writes as ರ್. A pair that
        /// matches none of these gives '\0'.
        /// </summary>
        private char GunaSandhi(char PoorvaSwara, char UttaraSwara)
        {
            char ret = '\0';
            char[] vowels_same_set1 = { 'ಅ', 'ಆ' };
            char[] vowels_same_set2 = { 'ಇ', 'ಈ' };
            char[] vowels_same_set3 = { 'ಉ', 'ಊ' };
            //Guna Sandhi
            if (vowels_same_set1.Contains(PoorvaSwara) && vowels_same_set2.Contains(UttaraSwara))
            {
                ret = 'ಏ';
            }
            else if (vowels_same_set1.Contains(PoorvaSwara) && vowels_same_set3.Contains(UttaraSwara))
            {
                ret = 'ಓ';
            }
            else if (vowels_same_set1.Contains(PoorvaSwara) && UttaraSwara == 'ಋ')
            {
                ret = 'ಋ';
            }
            return SwaraMap[ret];


        }
        /// <summary>
        /// 'ಅ'/'ಆ' with 'ಏ'/'ಐ' gives ೈ, and with 'ಓ'/'ಔ' gives ೌ.
        /// </summary>
        private char VriddiSandhi(char PoorvaSwara, char UttaraSwara)
        {
            char ret = '\0';
            if ((PoorvaSwara == 'ಅ' && UttaraSwara == 'ಏ') ||
               (PoorvaSwara == 'ಆ' && UttaraSwara == 'ಏ') ||
               (PoorvaSwara == 'ಅ' && UttaraSwara == 'ಐ') ||
               (PoorvaSwara == 'ಆ' && UttaraSwara == 'ಐ'))
            {
                ret = 'ಐ'; //Vriddhi
            }
            else if ((PoorvaSwara == 'ಅ' && UttaraSwara == 'ಓ') ||
               (PoorvaSwara == 'ಆ' && UttaraSwara == 'ಓ') ||
               (PoorvaSwara == 'ಅ' && UttaraSwara == 'ಔ') ||
               (PoorvaSwara == 'ಆ' && UttaraSwara == 'ಔ'))
            {
                ret = 'ಔ'; //Vriddhi
            }
            return SwaraMap[ret];
        }
        /// <summary>
        /// Unlike the other vowel helpers, this returns a letter rather than a vowel sign, because
        /// Sandhisu builds a virama cluster from it. It returns '\0' when no pair matches.
        /// </summary>
        private char YanSandhi(char PoorvaSwara, char UttaraSwara)
        {
            char output = '\0';
            char[] vowels_same_set1 = { 'ಅ', 'ಆ' };
            char[] vowels_same_set2 = { 'ಇ', 'ಈ' };
            char[] vowels_same_set3 = { 'ಉ', 'ಊ' };

            if (vowels_same_set2.Contains(PoorvaSwara) && vowels_same_set1.Contains(UttaraSwara) ||
                (vowels_same_set2.Contains(PoorvaSwara) && vowels_same_set3.Contains(UttaraSwara)))
            {
                output = 'ಯ';
            }
            else if (vowels_same_set3.Contains(PoorvaSwara) && vowels_same_set1.Contains(UttaraSwara))
            {
                output = 'ವ';
            }
            else if (PoorvaSwara == 'ಋ' && vowels_same_set1.Contains(UttaraSwara))
            {
                output = 'ಋ';
            }
            return output;
        }


    }
   
}
