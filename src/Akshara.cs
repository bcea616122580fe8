/*
 * Breaks one Kannada syllable string into its parts and derives its metrical weight, and splits a
 * whole line into such syllable strings. The constructor runs GroupAkshara, which fills the
 * letter, vowel, conjunct, yogavaha and avagraha fields and the space and danda flags. It then
 * runs AddMatre, which reads those fields to pick laghu, guru or no weight, and the Matre setter
 * turns that into the Kaala count, so the two must run in that order. SplitPada produces the
 * strings the constructor expects: a leading space for a word start, a trailing space before a
 * gap, and a kept danda that GroupAkshara turns into flags.
 */
using ಛಂಧಸ್ಸು;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ವ್ಯಾಕರಣ
{
    public class Akshara
    {
        private char _MoolaSwara;
        private char _GunitaSwara;
        private char _VarnaMaale;
        private string _ottakshara;
        private string _Samyuktakshara;
        private char _Yogavahaka;
        private char _avarga;

        private char _Matre;
        private char _Vyanjana;
        private int _Kaala;
        private bool _HasYati;
        private int _ottaksharaCount;
        private bool _Shitiladvitwa, _Lagvaadi;
        public bool HasPaadantya { get; set; }
        public bool LaguVikalpa { get; set; }
        /// <summary>
        /// The laghu and guru marks; UddishtaPratyaya and its gana table read the same two
        /// characters.
        /// </summary>
        const char LAGU = '∪';
        const char GURU = '_';
        /// <summary>
        /// PLUTA holds the same character as GURU, so a Matre of PLUTA gives Kaala 2 and its mark
        /// cannot be told apart from guru.
        /// </summary>
        const char PLUTA = '_';
        /// <summary>
        /// Set when a virama has been read, so that the next character is taken into the conjunct;
        /// it is cleared only when that next non-space character arrives.
        /// </summary>
        private bool StatusOttakshara = false;



        public char Matre
        {
            get
            {
                return _Matre;
            }
            set
            {
                _Matre = value;
                // Kaala follows the mark: guru counts 2 units and laghu 1. Any other value, such
                // as the '\0' that AddMatre gives a syllable ending in a virama, counts 0.
                switch (_Matre)
                {
                    case GURU:
                        {
                            _Kaala = 2;
                            break;
                        }
                    case LAGU:
                        {
                            _Kaala = 1;
                            break;
                        }
                    default:
                        _Kaala = 0;
                        break;
                }


            }
        }

        /// <summary>
        /// Set by AddMatre for a laghu syllable that starts a word, that is, one whose string began
        /// with a space.
        /// </summary>
        public bool Lagvaadi
        {
            get { return _Lagvaadi; }
            set { _Lagvaadi = value; }
        }

        public bool IsGanadaKoneyakshara { get; set; }

        public bool IsShitiladvitwa
        {
            get
            {
                return _Shitiladvitwa;
            }
            set
            {
                _Shitiladvitwa = value;
            }
        }

        public bool IsPluta { get; set; }

        public bool HasPreceedingSpace { get; set; }

        public bool HasSucceedingSpace { get; set; }

        public int Kaala
        {
            get { return _Kaala; }
        }

        public bool HasYati
        {
            get
            {
                return _HasYati;
            }
        }

        private List<char> Dheergaswara = new List<char>() { 'ಆ', 'ಈ', 'ಊ', 'ೠ', 'ಏ', 'ಐ', 'ಓ', 'ಔ' };
        /// <summary>
        /// Maps each dependent vowel sign to its independent vowel so that IsDheergaSwara can test
        /// the vowel against one list; for example 'ೀ' maps to 'ಈ'.
        /// </summary>
        Dictionary<char, char> ExtendedSwaraMap = new Dictionary<char, char>()
        {
            { 'ಅ', 'ಅ' },
            { 'ಾ', 'ಆ' },
            { 'ಿ', 'ಇ' },
            { 'ೀ', 'ಈ' },
            { 'ು', 'ಉ' },
            { 'ೂ', 'ಊ' },
            { 'ೃ', 'ಋ' },
            { 'ೄ', 'ೠ' },
            { 'ೆ', 'ಎ' },
            { 'ೇ', 'ಏ' },
            { 'ೈ', 'ಐ' },
            { 'ೊ', 'ಒ' },
            { 'ೋ', 'ಓ' },
            { 'ೌ', 'ಔ' },
            { '\0', '\0' }
        };


        /* Properties */
        //Calculates whether the given swara itself is deergha or not
        public bool IsDheergaSwara
        {
            // MoolaSwara is the independent vowel. For a consonant it starts as 'ಅ' and is
            // replaced by the vowel its sign maps to, so for "ಕೀ" it ends as 'ಈ', which is in the
            // list, and the result is true.
            get
            {
                if (Dheergaswara.Contains(_MoolaSwara))
                    return true;
                else
                    return false;
            }
        }

        public bool IsArdhaVyanjana
        {
            get
            {
                // Trailing spaces are ignored, so a syllable like "ಕ್ " still counts as ending in
                // a virama; such a syllable gets no weight in AddMatre.
                if (_ottakshara == null)
                    return false;
                else if (_ottakshara.TrimEnd().EndsWith("್"))
                    return true;
                else
                    return false;
            }
        }

        public bool HasOttakshara
        {
            get
            {
                // _ottakshara starts null and GroupAkshara only appends to it, so any appended
                // character, starting with a virama, makes this true.
                if (_ottakshara == null)
                    return false;
                else
                    return true;
            }
        }

        public int OttaksharaCount { get { return _ottaksharaCount; } }


        public bool IsAnuswara
        {
            get
            {
                if (_Yogavahaka == 'ಂ')
                    return true;
                else
                    return false;
            }
        }

        public bool IsVisarga
        {
            get
            {
                if (_Yogavahaka == 'ಃ')
                    return true;
                else
                    return false;
            }
        }

        public string Samyuktakshara
        {
            get { return _Samyuktakshara; }
            set { _Samyuktakshara = value; }
        }

        public bool HasAvarga
        {
            get
            {
                // The Latin 's' and 'S' are accepted as avagraha alongside 'ಽ'. The setter stores
                // 'ಽ' for true and '\0' for false.
                if (_avarga == 'ಽ' || _avarga == 's' || _avarga == 'S')

                    return true;
                else
                    return false;
            }
            set
            {
                _avarga = value ? 'ಽ' : '\0';

            }
        }

        public char MoolaSwara
        {
            get { return _MoolaSwara; }
            set { _MoolaSwara = value; }
        }

        private char avarga
        {
            get => _avarga;
            set => _avarga = value;
        }
        private char GunitaSwara
        {
            get { return _GunitaSwara; }
            set { _GunitaSwara = value; }
        }

        public char VarnaMaale
        {
            get { return _VarnaMaale; }
            set { _VarnaMaale = value; }
        }

        public string Ottakshara
        {
            get { return _ottakshara; }
        }

        public char Yogavahaka
        {
            get { return _Yogavahaka; }
            set { _Yogavahaka = value; }
        }


        //Constructor
        public Akshara(string Samyuktakshara)
        {
            // Samyuktakshara must be set first because GroupAkshara reads it, and AddMatre must
            // follow GroupAkshara because it reads the fields GroupAkshara fills.
            this.Samyuktakshara = Samyuktakshara;
            GroupAkshara();
            AddMatre();
        }

        private void AddMatre()
        {
            // Weight starts as laghu, and a long vowel, anuswara, visarga or avagraha each raise
            // it to guru. The virama test runs last, so it overrides them all: "ಕಂ" becomes guru
            // and "ಕ್" gets '\0'. A conjunct alone, as in "ಕ್ಕ", leaves the syllable laghu.
            char Matra = LAGU;
            if (this.IsDheergaSwara)
                Matra = GURU;

            if (this.IsAnuswara)
                Matra = GURU;
            if (this.IsVisarga)
                Matra = GURU;
            if (HasAvarga)
                Matra = GURU;
            if (IsArdhaVyanjana)
                Matra = '\0';
            Matre = Matra;

            // HasPreceedingSpace was set by GroupAkshara from the raw string, so this marks a
            // laghu syllable at the start of a word.
            if (HasPreceedingSpace)
            {
                if (Matre == LAGU)
                    _Lagvaadi = true;
            }

        }

        /*Method to categories akshara into components like vyanjana,ottakshara,swara,yogavaha vayalankara,gunita etc */

        public void GroupAkshara()
        {


            _ottaksharaCount = 0;

            // The leading space is recorded and then stripped from the stored string, so the loop
            // below sees the letters first. A trailing space is kept and only flagged.
            if (Samyuktakshara.StartsWith(" "))
            {
                HasPreceedingSpace = true;
                _Samyuktakshara = _Samyuktakshara.TrimStart();
            }
            else
                HasPreceedingSpace = false;

            if (Samyuktakshara.EndsWith(" "))
            {
                HasSucceedingSpace = true;
            }
            else
                HasSucceedingSpace = false;


            // A danda after the letters, ignoring trailing spaces, marks the end of the line; this
            // method only ever sets the flag to true.
            if (Samyuktakshara.TrimEnd().EndsWith("।"))
            {
                HasPaadantya = true;
            }

            // Each character goes to one branch. The conjunct check comes first so that the letter
            // after a virama joins the conjunct instead of replacing VarnaMaale. Traced on
            // "ಸ್ತ್ರೀ": ಸ sets VarnaMaale and sets MoolaSwara to 'ಅ'. Each virama and the letter
            // after it build _ottakshara "್ತ್ರ" with a count of 2, and 'ೀ' sets MoolaSwara to 'ಈ'.
            foreach (char currentChar in Samyuktakshara)
            {
                char pret = '\0';

                // After a virama, the next character other than a danda is appended to the
                // conjunct. Spaces are appended too and leave the flag set, so the wait goes on to
                // the next letter.
                if (StatusOttakshara == true && currentChar != '।')
                {
                    _ottakshara += currentChar.ToString();
                    if (currentChar != ' ')
                    {
                        StatusOttakshara = false;
                        if (currentChar != '್')
                            _ottaksharaCount++;
                    }



                }

                else if (currentChar >= 'ಅ' && currentChar <= 'ಔ' || currentChar == 'ೠ')
                {
                    // An independent vowel is both the letter and the vowel; the range 'ಅ' to 'ಔ'
                    // plus 'ೠ' follows the Unicode order of the script.
                    VarnaMaale = currentChar;

                    MoolaSwara = currentChar;
                }
                else if (currentChar == 'ಂ' || currentChar == 'ಃ')
                {
                    Yogavahaka = currentChar;
                }
                else if (currentChar >= 'ಕ' && currentChar <= 'ಹ' || currentChar == 'ೞ')
                {

                    if (pret != '್')
                    {
                        // A consonant carries the inherent 'ಅ' until a vowel sign later in the
                        // string replaces it.
                        VarnaMaale = currentChar;
                        MoolaSwara = 'ಅ';
                    }
                    else
                    {
                        _ottakshara += currentChar.ToString();
                    }
                }
                else if (currentChar >= 'ಾ' && currentChar <= 'ೌ')
                {
                    MoolaSwara = ExtendedSwaraMap[currentChar];
                }
                else if (currentChar == '್')
                {

                    _ottakshara += currentChar.ToString();
                    // The virama opens the conjunct, and the flag hands the next character to the
                    // first branch.
                    StatusOttakshara = true;

                }

                else if (currentChar == 'ಽ' || currentChar == 's' || currentChar == 'S')
                {
                    // Stores the raw character; HasAvarga and AddMatre accept all three forms.
                    this.avarga = currentChar;
                }
                else if (currentChar != ' ')
                {
                    // Other characters are ignored, except the danda. It reaches this branch even
                    // when it follows a virama and sets the yati flag.
                    if (currentChar == '।')
                        _HasYati = true;
                }




            }



        }



        /// <summary>
        /// Splits a line into syllable strings. A new syllable starts at an independent vowel or a
        /// consonant not preceded by a virama, and the next letter, a space or the line's end closes
        /// it. A space is kept at the end of the syllable before it, and a leading space marks a
        /// word start.
        /// </summary>
        public static List<string> SplitPada(string Pada)
        {
            List<string> Akshara = new List<string>();
            // res starts as a single space, so the first syllable of the line keeps a leading
            // space and is read as a word start. The checks against " " stop that seed from being
            // emitted on its own.
            string res = " ";
            char prevChar = '\0';
            foreach (char currentChar in Pada)
            {
                if ((currentChar >= 'ಅ' && currentChar <= 'ಔ') || currentChar == 'ೠ')//swaralu
                {
                    // An independent vowel always starts a new syllable, so the pending one is
                    // emitted first, with any trailing danda dropped.
                    if (res != "" && res != " ")
                    {
                        if (res.EndsWith("।"))
                            res = res.TrimEnd('।');
                        Akshara.Add(res);
                        res = "";
                    }

                    if (prevChar == ' ')
                        res = " " + currentChar.ToString();
                    else
                        res += currentChar.ToString();
                }
                else if (currentChar == 'ಂ' || currentChar == 'ಃ')//yogavaha
                {
                    res += currentChar.ToString();
                }
                else if (currentChar >= 'ಕ' && currentChar <= 'ಹ' || currentChar == 'ೞ')
                {
                    // A consonant starts a new syllable unless the previous character was a
                    // virama, in which case it joins the conjunct. The pending syllable is emitted
                    // here with its danda kept.
                    if (res != "" && res != " " && prevChar != '್')
                    {
                        Akshara.Add(res);
                        res = "";
                    }
                    // After a space the new syllable gets a leading space, so GroupAkshara flags a
                    // word start. Traced, "ರಾಮ ಬಂದ" gives " ರಾ", "ಮ ", " ಬಂ" and "ದ".
                    if (prevChar == ' ')
                        res = " " + currentChar.ToString();
                    else
                        res += currentChar.ToString();



                }
                else if (currentChar >= 'ಾ' && currentChar <= 'ೌ')//swarada Gothillada matra
                {
                    res += currentChar.ToString();
                }


                else if (currentChar == '್')//ottu
                {
                    res += currentChar.ToString();
                }

                else if (currentChar == 'ಽ' || currentChar == 's')//#avarga
                {
                    // Only 'ಽ' and lower-case 's' are kept here. 'S' falls to the last branch and
                    // is dropped, although GroupAkshara would accept it.
                    res += currentChar.ToString();
                }

                else//others or invlaid
                {
                    // A danda, given as '।' or the ASCII '|', is stored as '।' on a non-empty
                    // syllable. prevChar is updated before continue skips the common update. A
                    // danda with nothing pending is dropped.
                    if ((currentChar == '।' || currentChar == '|'))
                    {
                        if (res != "" && res != " ")
                        {
                            res += '।'.ToString();
                            prevChar = currentChar;
                            continue;

                        }

                    }

                    if (currentChar == ' ')
                    {
                        // A space closes the pending syllable with the space appended and the
                        // danda dropped; further spaces find res empty and add nothing. Digits,
                        // punctuation and other letters also reach this branch and are skipped.
                        if (res != "" && res != " ")
                        {
                            if (res.EndsWith("।"))
                                res = res.TrimEnd('।');
                            Akshara.Add(res + " ");
                            res = "";
                        }

                    }

                }
                prevChar = currentChar;

            }
            // The last syllable keeps its danda, so GroupAkshara marks the line end. An empty line
            // gives an empty list.
            if (res != "" && res != " " && !res.StartsWith("।"))
            {
                Akshara.Add(res);
                res = "";
            }



            return Akshara;


        }




    }
}
