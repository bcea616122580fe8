/*
 * Analyses one Kannada word for prosody and grammar. The string constructor splits the word into
 * Akshara objects and marks each as laghu or guru. It then totals the time units, records the
 * first and last vowel and consonant, and matches the word's ending against case-suffix tables.
 * Modern Kannada suffixes are tried first, and old Kannada ones only when none matched; a match
 * fills the case name, suffix, karaka and origin read through the getters. The suffix step reads
 * the akshara list and last vowel stored by the first step, so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ವ್ಯಾಕರಣ
{
    public class Pada
    {
        #region enums
        #endregion enums
        #region variables
        private int _KaalaMatre;
        private string _InputString;
        private string _origin;
        private Char _PrathamaSwara;
        private Char _AnthimaSwara;
        private Char _PrathamaVyanjana;
        private Char _AnthimaVyanjana;
        private string _Vingadane;
        private string _vibhakti;
        private string _Pratyaya;
        private string _NamaPada;
        private string _KriyaPada;
        private string _Karaka;
        private bool _ArdhaVyanjana;
        private bool _IsHalagannada;
        private bool _IsNamaPada;
        private bool _HasPratyaya;
        private bool _HasPlutaEnding;
        /// <summary>
        /// Symbols written to Akshara.Matre: LAGU marks a light syllable, GURU a heavy one.
        /// </summary>
        private const char LAGU = '∪';
        private const char GURU = '_';
        #endregion variables
        #region getters
        /// <summary>
        /// Stores the akshara list and derives the word's totals from it. It expects at least one
        /// akshara, since the first and last entries are read without a check. An akshara adds 2
        /// units if it has a long vowel, anusvara, visarga or HasAvarga. Failing that, it adds 2 if
        /// the next akshara has an ottakshara, and is then marked GURU; an ardha vyanjana adds 0
        /// and only sets the flag; anything else adds 1. Example: a long vowel, then a short
        /// akshara before an ottakshara, then a short final akshara gives 2 + 2 + 1 = 5.
        /// </summary>
        private List<Akshara> AksharaGuna
        {
            set
            {
                _AksharaGuna = value;
                _KaalaMatre = 0;

                // Set kaala for each para
                int AksharaSankye = _AksharaGuna.Count;
                _ArdhaVyanjana = false;
                for (int AksharaIdx = 0; AksharaIdx < AksharaSankye; AksharaIdx++)
                {
                    Akshara Ak = _AksharaGuna[AksharaIdx];
                    if (Ak.IsDheergaSwara || Ak.IsAnuswara || Ak.IsVisarga || Ak.HasAvarga)
                    {
                        _KaalaMatre += 2;
                    }
                    else if (AksharaIdx < AksharaSankye - 1 && _AksharaGuna[AksharaIdx + 1].HasOttakshara)
                    {
                        _KaalaMatre += 2;
                        Ak.Matre = GURU;
                    }
                    else if (Ak.IsArdhaVyanjana)
                    {
                        _ArdhaVyanjana = true;
                    }
                    else
                    {
                        _KaalaMatre += 1;
                    }
                }
                _PrathamaSwara = _AksharaGuna[0].MoolaSwara;
                _AnthimaSwara = _AksharaGuna[_AksharaGuna.Count - 1].MoolaSwara;
                _HasPlutaEnding = _AksharaGuna[_AksharaGuna.Count - 1].IsPluta;
                _PrathamaVyanjana = _AksharaGuna[0].VarnaMaale;
                _AnthimaVyanjana = _AksharaGuna[_AksharaGuna.Count - 1].VarnaMaale;

                // A first or last letter outside Vyanjanagalu, such as an independent vowel, is
                // stored as the null character, so callers can test for no consonant.
                if(!Vyanjanagalu.Contains(_PrathamaVyanjana))
                {
                    _PrathamaVyanjana = '\0';
                }

                if (!Vyanjanagalu.Contains(_AnthimaVyanjana))
                {
                    _AnthimaVyanjana = '\0';
                }
            }
        }

        public bool IsHalagannadaPada
        {
            get
            {
                return _IsHalagannada;
            }
        }
        public bool ArdhaVyanjana
        {
            get
            {
                return _ArdhaVyanjana;
            }
        }
        public bool IsNamaPada
        {
            get
            {
                return _IsNamaPada;
            }
        }
        public string origin
        {
            get
            {
                return _origin;
            }
            set
            {
                _origin = value;
            }
        }
        public int KaalaMatre
        {
            get
            {
                return _KaalaMatre;
            }
        }
        public Char PrathamaSwara
        {
            get
            {
                return _PrathamaSwara;
            }
        }
        public Char AnthimaSwara
        {
            get
            {
                return _AnthimaSwara;
            }
        }
        public Char PrathamaVyanjana
        {
            get
            {
                return _PrathamaVyanjana;
            }
        }
        public Char AnthimaVyanjana
        {
            get
            {
                return _AnthimaVyanjana;
            }
        }

        public string vibhakti
        {
            get
            {
                return _vibhakti;
            }
        }
        public string Pratyaya
        {
            get
            {
                return _Pratyaya;
            }
        }

        public string NamaPada
        {
            get
            {
                return _NamaPada;
            }
        }

        public string KriyaPada
        {
            get
            {
                return _KriyaPada;
            }
        }

        public string Karaka
        {
            get
            {
                return _Karaka;
            }
        }
        public bool HasPratyaya
        {
            get
            {
                return _HasPratyaya;
            }
        }
        public bool EndsWithPluta
        {
            get
            {
                return _HasPlutaEnding;
            }
        }
        #endregion getters
        #region definers
        /// <summary>
        /// HrasvaSwara and HrasvaSwaraExtended line up position by position, independent vowel
        /// against its sign, with ಅ standing for itself because it has no sign.
        /// </summary>
        Char[] HrasvaSwara = new Char[] { 'ಅ', 'ಇ', 'ಉ', 'ಋ', 'ಎ', 'ಒ', 'ಌ' };
        Char[] HrasvaSwaraExtended = new Char[] { 'ಅ', 'ಿ', 'ು', 'ೃ', 'ೆ', 'ೊ', 'ೢ' };
        Char[] DheergaSwara = new Char[] { 'ಆ', 'ಈ', 'ಊ', 'ಏ', 'ಓ', 'ಐ', 'ಔ', 'ೡ' };
        Char[] DheergaSwaraExtended = new Char[] { 'ಾ', 'ೀ', 'ೂ', 'ೇ', 'ೋ', 'ೈ', 'ೌ', 'ೄ', 'ೣ' };
        Char[] YogaVahaka = new Char[] { 'ಂ', 'ಃ' };
        Char[] VarghiyaVyanjanagalu = new Char[]
        {
            'ಕ', 'ಖ', 'ಗ', 'ಘ', 'ಚ',
            'ಛ', 'ಜ', 'ಝ', 'ಟ', 'ಠ',
            'ಡ', 'ಢ', 'ತ', 'ಥ', 'ದ',
            'ಧ', 'ಪ', 'ಫ', 'ಬ', 'ಭ'
        };
        Char[] AvarghiyaVyanjanagalu = new Char[]
        {
            'ಯ', 'ರ', 'ಲ', 'ವ', 'ಶ', 'ಷ', 'ಸ', 'ಹ', 'ಳ', 'ಱ', 'ೞ'
        };
        Char[] AnuNasikagalu = new Char[] { 'ಙ', 'ಞ', 'ಣ', 'ನ', 'ಮ' };
        /// <summary>
        /// Union of the varga, nasal and avarga consonants, used by the setter to decide whether
        /// the first and last letters are consonants.
        /// </summary>
        Char[] Vyanjanagalu = new Char[]
        {
            'ಕ', 'ಖ', 'ಗ', 'ಘ', 'ಚ',
            'ಛ', 'ಜ', 'ಝ', 'ಟ', 'ಠ',
            'ಡ', 'ಢ', 'ತ', 'ಥ', 'ದ',
            'ಧ', 'ಪ', 'ಫ', 'ಬ', 'ಭ',
            'ಙ', 'ಞ', 'ಣ', 'ನ', 'ಮ' ,
            'ಯ', 'ರ', 'ಲ', 'ವ', 'ಶ' , 'ಷ', 'ಸ', 'ಹ', 'ಳ', 'ಱ', 'ೞ'
        };
        /// <summary>
        /// Maps each dependent vowel sign to its independent vowel; ಅ and the null character map to
        /// themselves.
        /// </summary>
        private Dictionary<Char, Char> ExtendedSwaraMap = new Dictionary<Char, Char>
        {
            {'ಅ','ಅ'},
            {'ಾ','ಆ'},
            {'ಿ','ಇ'},
            {'ೀ','ಈ'},
            {'ು','ಉ'},
            {'ೂ','ಊ'},
            {'ೃ','ಋ'},
            {'ೄ','ೠ'},
            {'ೆ','ಎ'},
            {'ೇ','ಏ'},
            {'ೈ','ಐ'},
            {'ೊ','ಒ'},
            {'ೋ','ಓ'},
            {'ೌ','ಔ'},
            {'\0','\0'}
        };
        private List<Akshara> _AksharaGuna = new List<Akshara>();
        #endregion definers
        #region dictionaries
        /// <summary>
        /// The four suffix tables are parallel to Karakagalu and VibhaktiHesaru: index i in a
        /// suffix table names the case at index i in those two. The Ext tables hold the forms
        /// matched against the word's end, and the plain tables hold the forms reported in
        /// Pratyaya. Indices 3 to 5 are three dative endings sharing one case, and index 7, the ಅ
        /// entry, is the ಷಷ್ಠಿ case.
        /// </summary>
        string[] VibhaktiHosagannada = new string[]
        {
            "ಉ", "ಅನ್ನು", "ಇಂದ", "ಇಗೆ", "ಗೆ", "ಕ್ಕೆ", "ದೆಸೆಯಿಂದ", "ಅ", "ಅಲ್ಲಿ", "ಏ"
        };

        string[] VibhaktiHosagannadaExt = new string[]
        {
            "ು", "ನ್ನು", "ಿಂದ", "ಿಗೆ", "ಗೆ", "ಕ್ಕೆ", "ೆಸೆಯಿಂದ", "ಅ", "ಲ್ಲಿ", "ೇ"
        };

        string[] VibhaktiHalegannada = new string[]
        {
            "ಮ್", "ಅಂ", "ಇಂ", "ಅಂಗೆ", "ಕೆ", "ಕ್ಕೆ", "ಅತ್ತಣಿಂ", "ಅ", "ಒಳ್", "ಏ"
        };

        string[] VibhaktiHalegannadaExt = new string[]
        {
            "ಂ", "ನಂ", "ಿಂ", "ಂಗೆ", "ಕೆ", "ಕ್ಕೆ", "ತ್ತಣಿಂ", "ಅ", "ೊಳ್", "ೇ"
        };

        string[] Karakagalu = new string[]
        {
            "ಕರ್ತೃ","ಕರ್ಮ","ಕರಣ","ಸಂಪ್ರಧಾನ","ಸಂಪ್ರಧಾನ","ಸಂಪ್ರಧಾನ","ಅಪಧಾನ","ಸಂಬಂಧ","ಅಧಿಕರಣ","ಸಂಬೋಧನ"
        };
        string[] VibhaktiHesaru = new string[]
        {
            "ಪ್ರಥಮ", "ದ್ವಿತೀಯ", "ತೃತೀಯಾ", "ಚತುರ್ಥಿ", "ಚತುರ್ಥಿ", "ಚತುರ್ಥಿ", "ಪಂಚಮಿ", "ಷಷ್ಠಿ", "ಸಪ್ತಮಿ", "ಸಂಬೋಧನ"
        };

        #endregion dictionaries

        public Pada()
        {

        }
        public Pada(string PrasthutaPada)
        {
            // Get Aksharadagunagalu
            AksharaGuna = AksharadaGunagalu(PrasthutaPada);

            // Get Vibhakti && pratyaya information
            VibhakthiPratyaya(PrasthutaPada);

        }

        /// <summary>
        /// Builds the akshara objects in two passes. All are created first, so the second pass can
        /// give MatrePunaravartane each akshara together with the one after it, and null for the
        /// last. The Matre and IsPluta values it sets land on the objects in the returned list.
        /// </summary>
        public static List<Akshara> AksharadaGunagalu(string moolaPada)
        {
            List<Akshara> guneyadaAkkaragalu = new List<Akshara>();
            // Split the pada into each letter group
            List<string> guneyadaAkkaragaluStr = Akshara.SplitPada(moolaPada);

            Akshara EeginaAkshara = null;
            Akshara MundinaAkshara = null;
            // Create new akshara object for each letter group
            foreach (string AkshaEke in guneyadaAkkaragaluStr)
            {
                guneyadaAkkaragalu.Add(new Akshara(AkshaEke));
            }

            for(int AksharaIdx = 0; AksharaIdx <= guneyadaAkkaragalu.Count - 1; AksharaIdx++)
            {
                EeginaAkshara = guneyadaAkkaragalu[AksharaIdx];
                if(AksharaIdx < guneyadaAkkaragalu.Count - 1)
                {
                    MundinaAkshara = guneyadaAkkaragalu[AksharaIdx + 1];
                }
                else
                {
                    MundinaAkshara = null;
                }

                MatrePunaravartane(ref EeginaAkshara, ref MundinaAkshara);
            }

            return guneyadaAkkaragalu;
        }

        /// <summary>
        /// Sets Matre to GURU when the akshara has a long vowel, anusvara, visarga or HasAvarga, or
        /// when the next akshara has an ottakshara or is an ardha vyanjana; otherwise it stays
        /// LAGU. Every rule can only raise the value to GURU, so their order does not matter.
        /// </summary>
        static private void MatrePunaravartane(ref Akshara EeginaAkshara, ref Akshara MundinaAkshara)
        {
            Char Matre = LAGU;
            // Ananthara Varnagalu
            if (EeginaAkshara.IsDheergaSwara)
            {
                Matre = GURU;
            }
            if (MundinaAkshara != null && MundinaAkshara.HasOttakshara)
            {
                Matre = GURU;
            }
            if (EeginaAkshara.IsAnuswara)
            {
                Matre = GURU;
            }
            if (EeginaAkshara.IsVisarga)
            {
                Matre = GURU;
            }
            if (EeginaAkshara.HasAvarga)
            {
                Matre = GURU;
            }
            if(MundinaAkshara != null && MundinaAkshara.IsArdhaVyanjana)
            {
                Matre = GURU;
            }
            // Only the final akshara can become pluta. It needs a long vowel plus either an
            // ottakshara or ರ or ಳ as its base consonant.
            if (MundinaAkshara == null && EeginaAkshara.IsDheergaSwara)
            {
                if (EeginaAkshara.HasOttakshara || EeginaAkshara.VarnaMaale == 'ರ' || EeginaAkshara.VarnaMaale == 'ಳ')
                {
                    EeginaAkshara.IsPluta = true;
                } 
            }

            EeginaAkshara.Matre = Matre;
        }

        /// <summary>
        /// Walks the modern table without leaving the loop, so when several suffixes match, the
        /// highest index wins. For "ಮರದೆಸೆಯಿಂದ" the ಿಂದ entry is skipped by the rule below, and
        /// ೆಸೆಯಿಂದ at index 6 gives ಪಂಚಮಿ. The ಅ entry passes the first test for every word and is
        /// filtered inside.
        /// </summary>
        void VibhakthiPratyaya(string PrasthutaPada)
        {
            Akshara LastAkshara = _AksharaGuna[_AksharaGuna.Count - 1];
            for (int VibhaktiIdx = 0; VibhaktiIdx < VibhaktiHosagannadaExt.Length; VibhaktiIdx++)
            {
                if (PrasthutaPada.EndsWith(VibhaktiHosagannadaExt[VibhaktiIdx]) || VibhaktiHosagannadaExt[VibhaktiIdx] == "ಅ")
                {
                    // The ablative suffix also ends in ಿಂದ, so this keeps the instrumental entry
                    // from claiming such words.
                    if (VibhaktiHosagannadaExt[VibhaktiIdx] == "ಿಂದ" && PrasthutaPada.EndsWith("ೆಸೆಯಿಂದ"))
                    {
                        continue;
                    }
                    // A word ending in ಿಗೆ also ends in ಗೆ; without this skip, index 4 would
                    // overwrite the index 3 match.
                    if (VibhaktiHosagannadaExt[VibhaktiIdx] == "ಗೆ" && PrasthutaPada.EndsWith("ಿಗೆ"))
                    {
                        continue;
                    }
                    // The "ಅ" entry applies only to a word ending in one of these syllables, and
                    // never over an earlier match.
                    if (VibhaktiHosagannadaExt[VibhaktiIdx] == "ಅ")
                    {
                        if(!_HasPratyaya && AnthimaSwara == 'ಅ' && (new string[] { "ನ", "ಯ", "ರ", "ಳ", "ದ" }).Contains(LastAkshara.Samyuktakshara))
                        {
                            // F.E. : "ಆಕಳ"
                        }
                        else
                        { 
                            continue;
                        }
                    }
                    _IsHalagannada = false;
                    _HasPratyaya = true;
                    _vibhakti = VibhaktiHesaru[VibhaktiIdx];
                    _Pratyaya = VibhaktiHosagannada[VibhaktiIdx];
                    _Karaka = Karakagalu[VibhaktiIdx];
                    _origin = "Kannada";
                }
            }

            // Old Kannada endings are tried only when no modern one matched, and a match here also
            // sets IsHalagannadaPada. Overlaps resolve the same way: "ಮರದಿಂ" matches ಂ at index 0
            // and then ಿಂ at index 2, leaving ತೃತೀಯಾ.
            if (!_HasPratyaya)
                for (int VibhaktiIdx = 0; VibhaktiIdx < VibhaktiHalegannadaExt.Length; VibhaktiIdx++)
                {
                    if (PrasthutaPada.EndsWith(VibhaktiHalegannadaExt[VibhaktiIdx]) || VibhaktiHalegannadaExt[VibhaktiIdx] == "ಅ")
                    {
                        if (VibhaktiHalegannadaExt[VibhaktiIdx] == "ಿಂದ" && PrasthutaPada.EndsWith("ೆಸೆಯಿಂದ"))
                        {
                            continue;
                        }
                        if (VibhaktiHalegannadaExt[VibhaktiIdx] == "ಗೆ" && PrasthutaPada.EndsWith("ಂಗೆ"))
                        {
                            continue;
                        }
                        if (VibhaktiHalegannadaExt[VibhaktiIdx] == "ಅ")
                        {
                            // The old Kannada version of the ಅ test also accepts ಱ and ೞ as the
                            // last syllable.
                            if (!_HasPratyaya && AnthimaSwara == 'ಅ' && (new string[] { "ನ", "ಯ", "ರ", "ಳ", "ಱ", "ೞ", "ದ" }).Contains(LastAkshara.Samyuktakshara))
                            {
                                // F.E. : "ಆಕಳ"
                            }
                            else
                            { 
                                continue;
                            }
                        }
                        _IsHalagannada = true;
                        _HasPratyaya = true;
                        _vibhakti = VibhaktiHesaru[VibhaktiIdx];
                        _Pratyaya = VibhaktiHalegannada[VibhaktiIdx];
                        _Karaka = Karakagalu[VibhaktiIdx];
                        _origin = "Kannada";
                    }
                }
        }
    }
}
