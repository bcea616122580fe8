/*
 * Sorts a verse, given as lines of syllables that each carry a light ('∪') or heavy ('_') Matre
 * mark, into one of a fixed set of Vedic metres, and annotates the syllables for the metre it
 * finds. VaidikaGanaLakshana tries each metre name from DictVaidikaVrittagalu in turn. For each
 * name, VaidikaGanaLakshanaNiyama compares the line count and the syllables per line with the
 * metre's shape. It then checks each line's marks group by group against a rule table, through the
 * recursive validators and ValidateGanaNiyama. Only a metre that passes both checks is handed to
 * the Append methods, which mark group-ending syllables and clear marks in unconstrained groups,
 * so only the returned metre changes the Akshara objects. The constructor must build the lookup
 * tables with LoadDictionaryVrutta before any check runs; GetDescription is a separate helper for
 * enum Description attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace ವ್ಯಾಕರಣ
{
    class VaidikaSwaroopa
    {

        char signAnudatta = '॑'; // \u0951
        char signSwarita = '॒'; //\u0952
        
        
        bool _IsUdatta;
        bool _IsAnudatta;
        bool _IsSwarita;
        bool _IsPrachita;
        bool _IsSarvaLaghu;
        List<string> _GanaSamuha;

        string[] ChandassuList = {"ಗಾಯತ್ರಿ", "ಅನುಷ್ಟುಪ", "ಬೃಹತಿ", "ಬೃಹತಿ_2", "ಬೃಹತಿ_3", "ಬೃಹತಿ_4", "ಪಙ್ಕ್ತಿ", "ತ್ರಿಷ್ಟುಪ್", "ತ್ರಿಷ್ಟುಪ್_2", "ತ್ರಿಷ್ಟುಪ್_3", "ತ್ರಿಷ್ಟುಪ್_5", "ಜಗತಿ", "ಕುಕುಪ್", "ಸತೋಬೃಹತಿ", "ಕಾಕುಭಪ್ರಗಾಥ", "ಬಾರ್ಹತಪ್ರಗಾಥ"};
        /// <summary>
        /// Maps each metre name to its line shape, one syllable count per line, so the array length
        /// is the required number of lines; LoadDictionaryVrutta fills it.
        /// </summary>
        Dictionary<string, int[]> DictVaidikaVrittagalu;
        /// <summary>
        /// These metres are matched on their total across all lines. Each line is first sorted as
        /// short or long, and the rounded lengths are then summed.
        /// </summary>
        string[] ChandassuList2 = { "ಅತಿಜಗತಿ", "ಶಕ್ವರಿ", "ಅತಿಶಕ್ವರಿ", "ಅಷ್ಟಿ", "ಅತ್ಯಷ್ಟಿ", "ಧೃತಿ", "ಅತಿಧೃತಿ"};

        int[] ಗಾಯತ್ರಿ = { 8, 8, 8 };
        /// <summary>
        /// Group rules for each line, read left to right. An empty entry stands for four syllables
        /// with no constraint, so in an 8-syllable line the first four are free and the last four
        /// must match ರುದ್ರ_6 or ರುದ್ರ_11.
        /// </summary>
        string[] ನಿಯಮ_ಗಾಯತ್ರಿ = {"", "ರುದ್ರ_6/ರುದ್ರ_11"};

        int[] ಅನುಷ್ಟುಪ = { 8, 8, 8, 8 };
        string[] ನಿಯಮ_ಅನುಷ್ಟುಪ = { "", "ರುದ್ರ_5/ರುದ್ರ_6" };

        int[] ತ್ರಿಷ್ಟುಪ್ = { 11, 11, 11, 11 };
        /// <summary>
        /// The groups are 4 + 4 + 3 = 11: two free groups of four, then a three-syllable group that
        /// must be ಯಗಣ or ಜಗಣ. getBekadaAksharagalu sizes that entry at 3 because it does not begin
        /// with ರುದ್ರ.
        /// </summary>
        string[] ನಿಯಮ_ತ್ರಿಷ್ಟುಪ್ = {"", "", "ಯಗಣ/ಜಗಣ"};
        /// <summary>
        /// The two-, three- and five-line variants reuse the four-line rule array through
        /// DictNiyamaSama, since that rule is applied to each line on its own.
        /// </summary>
        int[] ತ್ರಿಷ್ಟುಪ್_2 = { 11, 11 };
        int[] ತ್ರಿಷ್ಟುಪ್_3 = { 11, 11, 11 };
        int[] ತ್ರಿಷ್ಟುಪ್_5 = { 11, 11, 11, 11, 11 };
        

        int[] ಜಗತಿ = { 12, 12, 12, 12 };
        string[] ನಿಯಮ_ಜಗತಿ = {"", "", "ರುದ್ರ_6" };

        int[] ಬೃಹತಿ = { 12, 8, 8, 8};
        /// <summary>
        /// One rule row per line, in line order, because the line lengths differ. The 12-syllable
        /// row checks its third group of four, while the 8-syllable rows check their second group
        /// and leave the third column to the empty-remainder shortcut in validateNiyamaVaidika.
        /// </summary>
        string[,] ನಿಯಮ_ಬೃಹತಿ = { { "", "", "ರುದ್ರ_6" }, { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }, { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }, { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" } };
        
        int[] ಬೃಹತಿ_2 = { 8, 12, 8, 8 };
        string[,] ನಿಯಮ_ಬೃಹತಿ_2 =  { { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }, { "", "", "ರುದ್ರ_6" }, { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }, { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }};
        
        int[] ಬೃಹತಿ_3 = { 8, 8, 12, 8 };
        string[,] ನಿಯಮ_ಬೃಹತಿ_3 = { { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }, { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }, { "", "", "ರುದ್ರ_6" }, { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" } };
        
        int[] ಬೃಹತಿ_4 = { 8, 8, 8, 12 };
        string[,] ನಿಯಮ_ಬೃಹತಿ_4 =  { { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }, { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }, { "", "ರುದ್ರ_5/ರುದ್ರ_6", "" }, { "", "", "ರುದ್ರ_6" } };
        
        int[] ಪಙ್ಕ್ತಿ = { 8, 8, 8, 8, 8 };
        /// <summary>
        /// Only two columns are needed because every line has eight syllables; the first row puts
        /// no constraint on its line at all.
        /// </summary>
        string[,] ನಿಯಮ_ಪಙ್ಕ್ತಿ =  { { "", "" }, { "", "ರುದ್ರ_6" }, { "", "ರುದ್ರ_6" }, { "", "ರುದ್ರ_6/ರುದ್ರ_11" }, { "", "ರುದ್ರ_6/ರುದ್ರ_11" } };


        /// <summary>
        /// These mixed metres have no stored rule table. getNewVishamaNiyama builds one from the
        /// line lengths, using the Gayatri rule for 8-syllable lines and the Jagati rule for the
        /// others.
        /// </summary>
        int[] ಕುಕುಪ್ = { 8, 12, 8 };
        int[] ಸತೋಬೃಹತಿ = { 12, 8, 12, 8 };
        int[] ಕಾಕುಭಪ್ರಗಾಥ = { 8, 12, 8, 12, 8, 12, 8 };
        int[] ಬಾರ್ಹತಪ್ರಗಾಥ = { 8, 8, 12, 8, 12, 8, 12, 8 };


        /// <summary>
        /// The first element is the required total; the other two are the short and long lengths a
        /// line is rounded to. For example, lines of 12, 8, 8, 8, 8, 8 sum to 52 and fit ಅತಿಜಗತಿ.
        /// </summary>
        int[] ಅತಿಜಗತಿ = { 52, 8, 12 };
        int[] ಶಕ್ವರಿ = { 56, 8, 12 };
        int[] ಅತಿಶಕ್ವರಿ = { 60, 8, 12 };
        int[] ಅಷ್ಟಿ = { 64, 8, 12 };
        int[] ಅತ್ಯಷ್ಟಿ = { 68, 8, 12 };
        int[] ಧೃತಿ = { 72, 8, 12 };
        int[] ಅತಿಧೃತಿ = { 76, 8, 12 };
        

        /// <summary>
        /// Rule tables with one row per line (vishama) are kept here; the next dictionary holds
        /// tables applied unchanged to every line (sama). A metre in neither dictionary gets a
        /// generated table.
        /// </summary>
        Dictionary<string, string[,]> DictNiyamaVishama;
        Dictionary<string, string[]> DictNiyamaSama;

        /// <summary>
        /// Each group check sets this to whether that group is all light, so after a check it
        /// reflects the last group examined.
        /// </summary>
        private bool IsSarvaLaghu
        {
            get
            {
                return _IsSarvaLaghu;
            }
            set
            {
                _IsSarvaLaghu = value;
            }
        }
        private bool IsUdatta
        {
            get
            {
                return _IsUdatta;
            }
            set
            {
                _IsUdatta = value;
            }
        }

        private List<string> GanaSamuha
        {
            get
            {
                return _GanaSamuha;
            }
            set
            {
                _GanaSamuha = value;
            }
        }


        /// <summary>
        /// Named weight patterns, with several names sharing one pattern. Rules refer to these
        /// names, and a name's pattern length sets how many syllables its group consumes: four for
        /// ರುದ್ರ_n, three for the ಗಣ names, one for ಲಘು and ಗುರು, none for "null".
        /// </summary>
        Dictionary<string, string> AksharaGanaDict = new Dictionary<string, string>()
        {
            { "ರುದ್ರ_1", "____" },
            { "ರುದ್ರ_2", "∪___" },
            { "ರುದ್ರ_3", "_∪__" },
            { "ರುದ್ರ_4", "∪∪__" },
            { "ರುದ್ರ_5", "__∪_" },
            { "ರುದ್ರ_6", "∪_∪_" },
            { "ರುದ್ರ_7", "_∪∪_" },
            { "ರುದ್ರ_8", "∪∪∪_" },
            { "ರುದ್ರ_9", "___∪" },
            { "ರುದ್ರ_10", "∪__∪" },
            { "ರುದ್ರ_11", "_∪_∪" },
            { "ರುದ್ರ_12", "∪∪_∪" },
            { "ರುದ್ರ_13", "__∪∪" },
            { "ರುದ್ರ_14", "∪_∪∪" },
            { "ರುದ್ರ_15", "_∪∪∪" },
            { "ರುದ್ರ_16", "∪∪∪∪" },
            { "ಯಗಣ", "∪__" },
            { "ಮಗಣ", "___" },
            { "ತಗಣ", "__∪" },
            { "ರಗಣ", "_∪_" },
            { "ಜಗಣ", "∪_∪" },
            { "ಭಗಣ", "_∪∪" },
            { "ನಗಣ", "∪∪∪" },
            { "ಸಗಣ", "∪∪_" },
            { "ತೋಯ", "∪__" },
            { "ಧಾತ್ರಿ", "___" },
            { "ವ್ಯೋಮ", "__∪" },
            { "ಆದಿತ್ಯ", "_∪_" },
            { "ಶಿಖಿ", "∪_∪" },
            { "ಅಬ್ಜಾರಿ", "_∪∪" },
            { "ನಾಕ", "∪∪∪" },
            { "ಮಾರುತ", "∪∪_" },
            { "ಭೂಮಿ", "___" },
            { "ಜ್ವಾಲೆ", "_∪_" },
            { "ಇಂದು", "___" },
            { "ದೇವಾದಿಪಸುರ", "___" },
            { "ತೋಯತ್ರಯ", "___" },
            { "ಲಘು", "∪" },
            { "ಗುರು", "_" },
            { "null", "" }

        };


        /// <summary>
        /// Field initializers have already filled the metre arrays before this body runs, so the
        /// dictionaries can hold them.
        /// </summary>
        public VaidikaSwaroopa() {
            LoadDictionaryVrutta();    
        }



        /// <summary>
        /// Returns the first metre name whose checks pass, in the dictionary's enumeration order,
        /// or null when none fits. A 7-line verse of 8,12,8,12,8,12,8 can fit both ಕಾಕುಭಪ್ರಗಾಥ and
        /// ಅತ್ಯಷ್ಟಿ (total 68), and whichever is enumerated first wins.
        /// </summary>
        public string VaidikaGanaLakshana(List<List<Akshara>> Padya)
        {
            string Chandassu = null;

            //ಚನ್ದಸ್ಸು 

            foreach (string s in DictVaidikaVrittagalu.Keys) {
                // A candidate annotates syllables only when it returns its name, so the candidates
                // that fail leave the verse unchanged for the ones after them.
                Chandassu = VaidikaGanaLakshanaNiyama(Padya, s);
                if (Chandassu != null) {
                    break;
                }
            }

            
            
            return Chandassu;
        }

        /// <summary>
        /// Tests one metre in three steps: line count, syllables per line, then group rules. On
        /// success it annotates the lines and returns the name; otherwise it returns null. A name
        /// missing from DictVaidikaVrittagalu throws KeyNotFoundException.
        /// </summary>
        public string  VaidikaGanaLakshanaNiyama(List<List<Akshara>> Padya, string Chandassu) {

            bool AksharaMatch = true, NiyamaMatch=true;

            int[] Niyama = DictVaidikaVrittagalu[Chandassu];

            

            // A different number of lines rules the metre out before any syllable is looked at.
            // Long metres store {total, short line, long line}, so their lines are counted below.
            if (Padya.Count != Niyama.Length && !ChandassuList2.Contains(Chandassu)) {
                return null;
            }

            //ಪಾದ 
            int i = 0;
            // Compares each line's marked syllable count with the shape entry at the same
            // position. For total-based metres the first entry is the total, and the outcome here
            // is reset in their branch below.
            foreach (List<Akshara> Paada in Padya)
            {

                if (getAksharaCount(Paada) != Niyama[i])
                {
                    AksharaMatch = false;
                    break;
                }
                i++;
            }



            // Total-based metres continue even when the per-line loop failed, because the sum
            // check below decides them.
            if (!AksharaMatch & !ChandassuList2.Contains(Chandassu)) {
                return null;
            }



            // The branches are tried in order: per-line tables, shared tables, the four generated
            // mixed metres, then total-based metres. Each branch needs the per-line check to have
            // passed, except the last, which resets it.
            if (DictNiyamaVishama.ContainsKey(Chandassu) & AksharaMatch) {
                string[,] PaadaNiyama = DictNiyamaVishama[Chandassu];
                
                    NiyamaMatch = ValidateVaidhikaVishamaNiyama(PaadaNiyama, Padya);
                    if (NiyamaMatch) {
                        AppendVaidikaChandassu2D(PaadaNiyama, Padya);
                    }
                

            } else if (DictNiyamaSama.ContainsKey(Chandassu) & AksharaMatch) {
                //ಸಮ ಛನ್ದಸ್ಸು 
                string[] PaadaNiyama = DictNiyamaSama[Chandassu];
                //ಛನ್ದಸ್ಸು design
                NiyamaMatch = ValidateVaidhikaSamaNiyama(PaadaNiyama, Padya);
                if (NiyamaMatch)
                {
                    AppendVaidikaChandassu(PaadaNiyama, Padya);
                }

            }  else if ((Chandassu=="ಕುಕುಪ್" || Chandassu == "ಸತೋಬೃಹತಿ" || Chandassu == "ಕಾಕುಭಪ್ರಗಾಥ" || Chandassu == "ಬಾರ್ಹತಪ್ರಗಾಥ" ) & AksharaMatch)
            {

                // For ಕುಕುಪ್ {8,12,8} the generated rows are {"", ರುದ್ರ_6/ರುದ್ರ_11, ""}, {"", "",
                // ರುದ್ರ_6} and {"", ರುದ್ರ_6/ರುದ್ರ_11, ""}.
                string[,] PaadaNiyama = getNewVishamaNiyama(DictVaidikaVrittagalu[Chandassu], DictNiyamaSama["ಗಾಯತ್ರಿ"], DictNiyamaSama["ಜಗತಿ"]);
                //ಛನ್ದಸ್ಸು design
                NiyamaMatch = ValidateVaidhikaVishamaNiyama(PaadaNiyama, Padya);
                if (NiyamaMatch)
                {
                    AppendVaidikaChandassu2D(PaadaNiyama, Padya);
                }
            } else if(ChandassuList2.Contains(Chandassu)) {
                AksharaMatch = true;
                int[] ChandassuMatreLengths= new int[Padya.Count];
                int i1 = 0, ActualChandassuMatreLengths=0;
                int[] ChandassuMatreLengthsAdji = DictVaidikaVrittagalu[Chandassu];

                foreach (List<Akshara> Paada in Padya)
                {
                    // A line of up to two syllables over the short length counts as short, and
                    // anything longer counts as long. With lengths 8 and 12, a 10-syllable line is
                    // taken as 8 and an 11-syllable line as 12.
                    if (getAksharaCount(Paada) <= ChandassuMatreLengthsAdji[1] + 2)
                    {
                        ChandassuMatreLengths[i1] = ChandassuMatreLengthsAdji[1];
                    }
                    else
                    {
                        ChandassuMatreLengths[i1] = ChandassuMatreLengthsAdji[2];
                    }
                    ActualChandassuMatreLengths += ChandassuMatreLengths[i1];
                    i1++;
                }
                // The rounded lengths must sum exactly to the stored total; for example, 8, 8, 12,
                // 12, 12 gives 52 for ಅತಿಜಗತಿ.
                if (ChandassuMatreLengthsAdji[0] != ActualChandassuMatreLengths) {
                    AksharaMatch = false;
                } else {
                    string[,] PaadaNiyama = getNewVishamaNiyama(ChandassuMatreLengths, DictNiyamaSama["ಗಾಯತ್ರಿ"], DictNiyamaSama["ಜಗತಿ"]);
                    NiyamaMatch = ValidateVaidhikaVishamaNiyama(PaadaNiyama, Padya);
                    if (NiyamaMatch)
                    {
                        AppendVaidikaChandassu2D(PaadaNiyama, Padya);
                    }
                }

            }
            if (NiyamaMatch & AksharaMatch){
                return Chandassu;
            }
              
            
            return null;
            
        }

        /// <summary>
        /// Builds one rule row per line, with as many columns as the longer of the two rules. An
        /// 8-syllable line gets the Gayatri rule padded with empty entries; any other length gets
        /// the Jagati rule, which must therefore be the longer rule so that every column is filled.
        /// </summary>
        private string[,] getNewVishamaNiyama(int[] Chandassu, string[] Gayathri, string[] Jagathi) {
            string[,] PaadaNiyama = new string[Chandassu.Length, Math.Max(Gayathri.Length, Jagathi.Length)];
            for (var i = 0; i < PaadaNiyama.GetLength(0); i++)
            {
                for (var j = 0; j < PaadaNiyama.GetLength(1); j++)
                {

                    if (Chandassu[i] == 8)
                    {
                        if (j < Gayathri.Length)
                        {
                            PaadaNiyama[i, j] = Gayathri[j];
                        }
                        else
                        {
                            PaadaNiyama[i, j] = "";
                        }
                    }
                    else
                    {
                        PaadaNiyama[i, j] = Jagathi[j];
                    }

                }
            }
            return PaadaNiyama;
        }

        /// <summary>
        /// Counts only syllables that carry a mark. Syllables whose Matre is '\0', such as those
        /// cleared by AppendPaadaInVaidikaChandassu, are left out.
        /// </summary>
        private int getAksharaCount(List<Akshara> paada)
        {
            int AksharaCount = paada.Count;

            foreach (Akshara Akshara in paada)
            {
                if (Akshara.Matre == 0)
                {
                    AksharaCount--;
                }
            }

            return AksharaCount;
        }
        /// <summary>
        /// Applies row n of the table to line n, so the table needs at least as many rows as the
        /// verse has lines. One buffer is reused, filled anew for each line before it is passed on.
        /// </summary>
        private void AppendVaidikaChandassu2D(string[,] PaadaMatreSwarropa2D, List<List<Akshara>> Padya)
        {
            string[] PaadaMatreSwarropa = new string[PaadaMatreSwarropa2D.GetLength(1)];

            int i1 = 0;
            foreach (List<Akshara> Paada in Padya)
            {
                for (int i = 0; i < PaadaMatreSwarropa2D.GetLength(1); i++)
                {
                    PaadaMatreSwarropa[i] = PaadaMatreSwarropa2D[i1, i];
                }

                AppendPaadaInVaidikaChandassu(PaadaMatreSwarropa, Paada);
            i1++;
            }
        }
        /// <summary>
        /// Applies the same rule row to every line.
        /// </summary>
        private void AppendVaidikaChandassu(string[] PaadaMatreSwarropa, List<List<Akshara>> Padya)
        {
            foreach (List<Akshara> Paada in Padya)
            {
                AppendPaadaInVaidikaChandassu(PaadaMatreSwarropa, Paada);
            }
        }


        /// <summary>
        /// Walks one line and cuts it into consecutive groups whose sizes come from the rule
        /// entries in order. The last syllable of each group gets IsGanadaKoneyakshara, and
        /// syllables in an empty-rule group lose their mark. For example, rule {"",
        /// "ರುದ್ರ_6/ರುದ್ರ_11"} on an 8-syllable line clears syllables 1 to 4 and marks the 4th as a
        /// group end; the 8th is not marked because it ends the line.
        /// </summary>
        private void AppendPaadaInVaidikaChandassu(string[] PaadaMatreSwarropa, List<Akshara> Paada)
        {
            // i counts syllables in the current group, i1 indexes the rule entry, l counts half
            // consonants in the group, and mode counts syllables walked in the whole line, staying
            // one ahead of j.
            int i, i1, BekadaAksharagalu, j;
            i = 0;
            i1 = 0;
            int l = 0, mode;
            mode = 0;
            string Gana = PaadaMatreSwarropa[i1];

            bool IsEmptyGana;
            if (string.IsNullOrEmpty(Gana))
                IsEmptyGana = true;
            else
                IsEmptyGana = false;


            BekadaAksharagalu = getBekadaAksharagalu(Gana);

            for (j = 0; j < Paada.Count; j++)
            {
                Akshara akshara = Paada[j];

               
                mode++;
                i++;
                if (akshara.IsArdhaVyanjana)
                {
                    l++;
                }
                

                // A group closes once it holds the required number of syllables plus any half
                // consonants met in it; a four-syllable group containing one half consonant closes
                // on its fifth element.
                if (i == BekadaAksharagalu + l)
                {
                    // The final syllable of the line is never marked as a group end here.
                    if (mode < Paada.Count)
                    {
                        Akshara aksharaNext = Paada[j + 1];
                        // When a half consonant follows, it takes the end mark so the cluster is
                        // not split across two groups, unless it ends the line.
                        if (aksharaNext.IsArdhaVyanjana)
                        {
                            aksharaNext.IsGanadaKoneyakshara = mode + 1 < Paada.Count;
                        }
                        else
                        {
                            akshara.IsGanadaKoneyakshara = true;
                            // The closing syllable of an empty-rule group loses its mark too, like
                            // the earlier syllables of that group.
                            if (IsEmptyGana)
                            {
                                akshara.Matre = '\0';
                            }
                           
                        }
                    }



                    i1++;
                    i = 0;
                    // Past the last entry Gana keeps its value, so the remaining groups take the
                    // same size and the same cleared or kept treatment.
                    if (i1 < PaadaMatreSwarropa.Length)
                    {
                        Gana = PaadaMatreSwarropa[i1];
                        if (string.IsNullOrEmpty(Gana))
                            IsEmptyGana = true;
                        else
                            IsEmptyGana = false;
                    }
                    BekadaAksharagalu = getBekadaAksharagalu(Gana);
                    l = 0;
                }
                else if (IsEmptyGana)
                {
                    akshara.Matre = '\0';
                    
                }
            }

            
        }

        /// <summary>
        /// Returns how many syllables a rule entry consumes: 4 for an empty entry, the pattern
        /// length for a known name, 4 for other entries starting with ರುದ್ರ such as
        /// "ರುದ್ರ_5/ರುದ್ರ_6", and 3 otherwise, such as "ಯಗಣ/ಜಗಣ". The size is decided from the
        /// entry as a whole, without splitting its alternatives.
        /// </summary>
        private int getBekadaAksharagalu(string Gana)
        {
            int BekadaAksharagalu = 0;
            if (string.IsNullOrEmpty(Gana))
                BekadaAksharagalu = 4;
            else if (AksharaGanaDict.ContainsKey(Gana))
            {
                BekadaAksharagalu = AksharaGanaDict[Gana].Length;
            }
            else if (Gana.StartsWith("ರುದ್ರ"))
                BekadaAksharagalu = 4;
            else
                BekadaAksharagalu = 3;

            return BekadaAksharagalu;
        }

        /// <summary>
        /// Builds each line's mark string, skipping unmarked syllables, and checks it against the
        /// rule row with the same index. It stops at the first line that fails.
        /// </summary>
        private bool ValidateVaidhikaVishamaNiyama(string[,] Niyama, List<List<Akshara>> Padya)
        {

            bool NiyamaMatchedOrNot = true;

            int RowNdx = 0;

            string Matregalu;
            foreach (List<Akshara> Paada in Padya)
            {
                Matregalu = "";
                foreach (Akshara akshara in Paada)
                {
                    if (akshara.Matre != '\0')
                    {
                        Matregalu += akshara.Matre.ToString();
                    }
                    
                }
                if (!validateNiyamaVaidika(Matregalu, RowNdx, 0, Niyama,Paada))
                {
                    NiyamaMatchedOrNot = false;
                    break;
                }
                RowNdx++;
            }
            return NiyamaMatchedOrNot;
        }

        /// <summary>
        /// Same as the per-line check, except that every line is tested against one shared rule
        /// array.
        /// </summary>
        private bool ValidateVaidhikaSamaNiyama(string[] Niyama, List<List<Akshara>> Padya)
        {

            bool NiyamaMatchedOrNot = true;

            string Matregalu;
            foreach (List<Akshara> Paada in Padya)
            {
                Matregalu = "";
                foreach (Akshara akshara in Paada)
                {
                    if (akshara.Matre != '\0')
                    {
                        Matregalu += akshara.Matre.ToString();
                    }
                }
                if (!validateVaidikaSamaNiyama(Matregalu, 0, Niyama,Paada))
                {
                    NiyamaMatchedOrNot = false;
                    break;
                }
            }

            return NiyamaMatchedOrNot;
        }

        /// <summary>
        /// Consumes the mark string one rule column at a time and recurses on the rest. It passes
        /// when string and columns run out together, or when the string runs out on an empty
        /// column. It fails when the columns run out first or the rest is shorter than the group.
        /// Example: "_∪_∪∪_∪_" against {"", "ರುದ್ರ_6/ರುದ್ರ_11"} takes "_∪_∪" freely, then "∪_∪_"
        /// equals ರುದ್ರ_6.
        /// </summary>
        private bool validateNiyamaVaidika(string Matregalu, int RowNdx, int position, string[,] Niyama, List<Akshara> Paada)
        {

            bool MatchOrNot = true;

            if (string.IsNullOrEmpty(Matregalu) && position >= Niyama.GetLength(1))
            {
                return MatchOrNot;
            }


            if (position >= Niyama.GetLength(1))
            {
                MatchOrNot = false;
                return MatchOrNot;
            }

            // An empty remainder on an empty column ends the check, so trailing free columns, as
            // in the 8-syllable rows of a three-column table, need not be filled.
            if (string.IsNullOrEmpty(Matregalu) && Niyama[RowNdx, position] == "")
            {
                return MatchOrNot;
            }

            string SelectedGana;
            string GanaNiyama = Niyama[RowNdx, position];

            int BekadaAksharagalu = getBekadaAksharagalu(GanaNiyama);

            // An empty column is still sized 4 and always accepted by ValidateGanaNiyama, so it
            // means any four syllables.
            if (Matregalu.Length >= BekadaAksharagalu)
            {
                SelectedGana = Matregalu.Substring(0, BekadaAksharagalu);
                if (SelectedGana == getSarvaLaghu(BekadaAksharagalu) )
                {
                    IsSarvaLaghu=true;
                } else {
                    IsSarvaLaghu = false;
                }

                if (!ValidateGanaNiyama(SelectedGana, GanaNiyama, BekadaAksharagalu))
                {
                    return false;
                }

                string RestMatregalu = Matregalu.Substring(BekadaAksharagalu);
                MatchOrNot = validateNiyamaVaidika(RestMatregalu, RowNdx, position + 1, Niyama,Paada);
                if (!MatchOrNot)
                {
                    return false;
                }
            }
            else
            {
                // MatchOrNot is true at this point, so this returns false: a remainder shorter
                // than the group fails.
                return !MatchOrNot;
            }

            return MatchOrNot;
        }

        /// <summary>
        /// Same recursion and end cases as validateNiyamaVaidika, over a one-dimensional rule.
        /// </summary>
        private bool validateVaidikaSamaNiyama(string Matregalu, int position, string[] Niyama, List<Akshara> Paada)
        {
            bool MatchOrNot = true;

            if (string.IsNullOrEmpty(Matregalu) && position >= Niyama.Length)
            {
                return MatchOrNot;
            }


            if (position >= Niyama.Length)
            {
                MatchOrNot = false;
                return MatchOrNot;
            }

            if (string.IsNullOrEmpty(Matregalu) && Niyama[position] == "")
            {
                return MatchOrNot;
            }

            string SelectedGana;
            string GanaNiyama = Niyama[position];

            int BekadaAksharagalu = getBekadaAksharagalu(GanaNiyama);

            if (Matregalu.Length >= BekadaAksharagalu)
            {
                SelectedGana = Matregalu.Substring(0, BekadaAksharagalu);

                if (SelectedGana == getSarvaLaghu(BekadaAksharagalu))
                {
                    IsSarvaLaghu = true;
                }
                else
                {
                    IsSarvaLaghu = false;
                }

                if (!ValidateGanaNiyama(SelectedGana, GanaNiyama, BekadaAksharagalu))
                {
                    return false;
                }

                string RestMatregalu = Matregalu.Substring(BekadaAksharagalu);
                MatchOrNot = validateVaidikaSamaNiyama(RestMatregalu, position + 1, Niyama,Paada);
                if (!MatchOrNot)
                {
                    return false;
                }
            }
            else
            {
                return !MatchOrNot;
            }


            return MatchOrNot;
        }

        /// <summary>
        /// Compares one group's marks with a rule entry; an empty entry always passes. An entry is
        /// either alternatives joined by "/", a concatenation joined by "+", a negation starting
        /// with "^", or a single name. MatreCount is the group size the callers pass, used by
        /// ಸರ್ವಲಘು and ಸರ್ವಗುರು.
        /// </summary>
        private bool ValidateGanaNiyama(string Gana, string GanaNiyama, int MatreCount=0)
        {

            bool NiyamaMatch = true;

            if (!string.IsNullOrEmpty(GanaNiyama))
            {
                if (GanaNiyama.Contains("/"))
                {
                    string[] OrGanaSplitted = GanaNiyama.Split('/');

                    // Alternatives are read left to right. The first plain alternative that
                    // matches passes, and a negated one that matches fails at once. Otherwise the
                    // last plain alternative's result stands, or true if every alternative is
                    // negated and none matches. "ರುದ್ರ_5/ರುದ್ರ_6" with "∪_∪_" fails on the first
                    // and passes on the second.
                    for (int i1 = 0; i1 < OrGanaSplitted.Length; i1++)
                    {
                        string NiyamaGana;

                        if (OrGanaSplitted[i1].StartsWith("^"))
                        {
                            NiyamaGana = getAksharaGana(OrGanaSplitted[i1].Substring(1), MatreCount);
                            if (Gana == NiyamaGana)
                            {
                                NiyamaMatch = false;
                                break;
                            }
                            continue;
                        }
                        NiyamaGana = getAksharaGana(OrGanaSplitted[i1], MatreCount);
                        if (Gana != NiyamaGana)
                        {
                            NiyamaMatch = false;
                        }
                        else
                        {
                            NiyamaMatch = true;
                            break;
                        }
                    }
                }
                else if (GanaNiyama.Contains("+"))
                {
                    string[] AndGanaSplitted = GanaNiyama.Split('+');
                    string TempGana = "";
                    for (int i = 0; i < AndGanaSplitted.Length; i++)
                    {
                        // A number part is a unit total. Marks are copied from the start of the
                        // group, counting '∪' as 1 and '_' as 2, until the total is reached; an
                        // overshoot leaves a negative count and fails. For example, "2+ಗುರು" on
                        // "∪∪_" copies "∪∪" and appends "_", giving "∪∪_".
                        if (int.TryParse(AndGanaSplitted[i], out int LaghuGuruCount))
                        {
                            int i1 = 0;
                            while (LaghuGuruCount > 0)
                            {
                                TempGana += Gana[i1];
                                if (Gana[i1] == '∪')
                                    LaghuGuruCount--;
                                else if (Gana[i1] == '_')
                                    LaghuGuruCount -= 2;

                                i1++;
                            }

                            if (LaghuGuruCount != 0)
                            {
                                NiyamaMatch = false;
                                break;
                            }
                        }
                        else
                        {
                            string NiyamaGana = getAksharaGana(AndGanaSplitted[i], MatreCount);
                            TempGana += NiyamaGana;
                        }
                    }

                    // The assembled pattern must equal the whole group.
                    if (Gana != TempGana)
                    {
                        NiyamaMatch = false;
                    }
                }
                else if (GanaNiyama.StartsWith("^"))
                {
                    //not operation
                    string NiyamaGana = AksharaGanaDict[GanaNiyama.Substring(1)];
                    // A lone negation looks its name up in AksharaGanaDict directly, so ಸರ್ವಲಘು
                    // and ಸರ್ವಗುರು are not handled here and an unknown name throws.
                    if (Gana == NiyamaGana)
                    {
                        NiyamaMatch = false;
                    }
                }
                else
                {
                    string NiyamaGana = getAksharaGana(GanaNiyama,MatreCount);
                    if (Gana != NiyamaGana)
                    {
                        NiyamaMatch = false;
                    }
                }
            }

            return NiyamaMatch;
        }

        /// <summary>
        /// Turns a name into a pattern. ಸರ್ವಲಘು gives MatreCount light marks, ಸರ್ವಗುರು gives half
        /// as many heavy marks, and any other name is looked up in AksharaGanaDict, which throws
        /// KeyNotFoundException if the name is absent.
        /// </summary>
        private string getAksharaGana(string AksharaGanagalu, int MatreCount=0)
        {
            string Gana="";
            if (AksharaGanagalu == "ಸರ್ವಲಘು") {
                Gana = getSarvaLaghu(MatreCount);
                
            } else if (AksharaGanagalu == "ಸರ್ವಗುರು") {
                Gana = getSarvaGuru(MatreCount);
            } else {
                Gana = AksharaGanaDict[AksharaGanagalu];
            }
            return Gana;
        }

        private string getSarvaLaghu(int MatreCount) {
            string Gana ="";
            for (int j = 0; j < MatreCount; j++)
            {
                Gana += "∪";
            }
            return Gana;
        }

        /// <summary>
        /// Each heavy mark stands for two units, so an odd count has no all-heavy form and yields
        /// an empty string; 6 gives "___".
        /// </summary>
        private string getSarvaGuru(int MatreCount)
        {
            string Gana = "";

            if (MatreCount % 2 != 0) return Gana;
            MatreCount = (MatreCount / 2);
            for (int j = 0; j < MatreCount; j++)
            {
                Gana += "_";
            }
            return Gana;
        }
                /// <summary>
                /// Builds the three lookups from the field arrays. A metre with both a shape and a
                /// rule table must appear under the same name in both. The dictionaries hold the
                /// arrays themselves, and all ತ್ರಿಷ್ಟುಪ್ variants point to one rule array.
                /// </summary>
                private void LoadDictionaryVrutta()
        {

            DictVaidikaVrittagalu = new Dictionary<string, int[]>() {
                { "ಗಾಯತ್ರಿ", ಗಾಯತ್ರಿ },
                { "ಅನುಷ್ಟುಪ" , ಅನುಷ್ಟುಪ},
                { "ಬೃಹತಿ", ಬೃಹತಿ},
                { "ಬೃಹತಿ_2" , ಬೃಹತಿ_2},
                { "ಬೃಹತಿ_3" , ಬೃಹತಿ_3},
                { "ಬೃಹತಿ_4" , ಬೃಹತಿ_4},
                { "ಪಙ್ಕ್ತಿ" , ಪಙ್ಕ್ತಿ},
                { "ತ್ರಿಷ್ಟುಪ್", ತ್ರಿಷ್ಟುಪ್ },
                { "ತ್ರಿಷ್ಟುಪ್_2" , ತ್ರಿಷ್ಟುಪ್_2},
                { "ತ್ರಿಷ್ಟುಪ್_3" , ತ್ರಿಷ್ಟುಪ್_3},
                { "ತ್ರಿಷ್ಟುಪ್_5" , ತ್ರಿಷ್ಟುಪ್_5},
                { "ಜಗತಿ", ಜಗತಿ },
                { "ಕುಕುಪ್" , ಕುಕುಪ್},
                { "ಸತೋಬೃಹತಿ" , ಸತೋಬೃಹತಿ},
                { "ಕಾಕುಭಪ್ರಗಾಥ" , ಕಾಕುಭಪ್ರಗಾಥ},
                { "ಬಾರ್ಹತಪ್ರಗಾಥ" , ಬಾರ್ಹತಪ್ರಗಾಥ},
                { "ಅತಿಜಗತಿ" , ಅತಿಜಗತಿ},
                { "ಶಕ್ವರಿ" , ಶಕ್ವರಿ},
                { "ಅತಿಶಕ್ವರಿ" , ಅತಿಶಕ್ವರಿ},
                { "ಅಷ್ಟಿ" , ಅಷ್ಟಿ},
                { "ಅತ್ಯಷ್ಟಿ" , ಅತ್ಯಷ್ಟಿ},
                { "ಧೃತಿ" , ಧೃತಿ},
                { "ಅತಿಧೃತಿ" , ಅತಿಧೃತಿ}

            };


            // Only these five metres have per-line rule rows, and in each one the row count equals
            // the line count of its shape.
            DictNiyamaVishama = new Dictionary<string, string[,]>
            {
                 { "ಬೃಹತಿ", ನಿಯಮ_ಬೃಹತಿ },
                 { "ಬೃಹತಿ_2" ,ನಿಯಮ_ಬೃಹತಿ_2},
                 { "ಬೃಹತಿ_3" ,ನಿಯಮ_ಬೃಹತಿ_3},
                 { "ಬೃಹತಿ_4" ,ನಿಯಮ_ಬೃಹತಿ_4},
                 { "ಪಙ್ಕ್ತಿ" , ನಿಯಮ_ಪಙ್ಕ್ತಿ }

            };


            // The ಗಾಯತ್ರಿ and ಜಗತಿ entries also serve as the building blocks for
            // getNewVishamaNiyama.
            DictNiyamaSama = new Dictionary<string, string[]>()
            {
                {"ಗಾಯತ್ರಿ", ನಿಯಮ_ಗಾಯತ್ರಿ },
                {"ಅನುಷ್ಟುಪ", ನಿಯಮ_ಅನುಷ್ಟುಪ },
                {"ತ್ರಿಷ್ಟುಪ್", ನಿಯಮ_ತ್ರಿಷ್ಟುಪ್ },
                 {"ತ್ರಿಷ್ಟುಪ್_2" , ನಿಯಮ_ತ್ರಿಷ್ಟುಪ್},
                 {"ತ್ರಿಷ್ಟುಪ್_3" , ನಿಯಮ_ತ್ರಿಷ್ಟುಪ್},
                 {"ತ್ರಿಷ್ಟುಪ್_5" , ನಿಯಮ_ತ್ರಿಷ್ಟುಪ್},
                {"ಜಗತಿ", ನಿಯಮ_ಜಗತಿ }

            };
        }


    }


    public static class Extensions
        {
            /// <summary>
            /// Returns the text of the Description attribute on the enum member's field, or the
            /// ToString text when there is none. Values that are not a single named member, such as
            /// combined flags or undefined numbers, match no field and also fall back to ToString.
            /// </summary>
            public static string GetDescription(this Enum e)
            {
                return (e.GetType()
                        .GetTypeInfo()
                        .GetMember(e.ToString())
                        .FirstOrDefault(member => member.MemberType == MemberTypes.Field)
                        ?.GetCustomAttributes(typeof(DescriptionAttribute), false)
                        .SingleOrDefault()
                        as DescriptionAttribute)?.Description
                       ?? e.ToString();
            }
        }
}
