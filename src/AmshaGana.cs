/*
 * Classifies a poem, given as lines of Akshara objects, by turning each line into a string of '∪'
 * and '_' marks and matching those strings against fixed tables of gana names. It then flags the
 * akshara that closes each gana. AmshaganaLakshana stores the mark strings in GanaSamuha and picks
 * candidate tables by line count. Each candidate method calls ValidateAmshaGana, which runs the
 * recursive validatePaada on every line against the table row with the same index. The first table
 * that every line fits gives the returned name, and that name is mapped back to its table for
 * AppendAmshaGana to set IsGanadaKoneyakshara. GanaSamuha and madanavatiType are instance state
 * written during classification and read afterwards, so the validators work only after
 * AmshaganaLakshana has filled GanaSamuha.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ವ್ಯಾಕರಣ;

namespace ಛಂಧಸ್ಸು
{
    public class AmshaGana
    {
        /// <summary>
        /// Number of marks a gana takes when its first mark is '_'. A gana opening with '∪∪' takes
        /// one more. validatePaada consumes marks this way and AppendAmshaGana counts to match.
        /// </summary>
        private const int BrahmaGana = 2;
        private const int VishnuGana = 3;
        private const int RudraGana = 4;

        /// <summary>
        /// One mark string per line, in line order. It is written by AmshaganaLakshana and read by
        /// ValidateAmshaGana, and it stays null until the first classification.
        /// </summary>
        private List<string> _GanaSamuha;
        private List<string> GanaSamuha
        {
            get { return _GanaSamuha; }
            set { _GanaSamuha = value; }
        }


        /// <summary>
        /// Each table has one row per line and one gana name per column, and row i is used for line
        /// i. Rectangular arrays force equal row lengths, so a shorter line is padded with null or
        /// an empty string. validatePaada treats either as the point where that line must run out
        /// of marks.
        /// </summary>
        private string[,] ElePadya = new string[,] {
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು", "ವಿಷ್ಣು"},
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ವಿಷ್ಣು",null}
            };

        private string[,] TripadiaPadya = new string[,] {
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು", "ವಿಷ್ಣು"},
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು"},
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ವಿಷ್ಣು",null}
            };

        private string[,] SangtyaPadya = new string[,]
{
            { "ವಿಷ್ಣು","ವಿಷ್ಣು", "ವಿಷ್ಣು","ವಿಷ್ಣು"},
            { "ವಿಷ್ಣು","ವಿಷ್ಣು", "ಬ್ರಹ್ಮ","" },
            { "ವಿಷ್ಣು","ವಿಷ್ಣು", "ವಿಷ್ಣು","ವಿಷ್ಣು" },
            { "ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ",null }
};

        private string[,] SeesaPadya = new string[,]
{
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು",  "ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು",  "ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು",  "ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು",  "ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ"}
};

        private string[,] AkkarikePadya = new string[,]
{
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ವಿಷ್ಣು", "ಬ್ರಹ್ಮ","ವಿಷ್ಣು", "ರುದ್ರ"},
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ವಿಷ್ಣು", "ಬ್ರಹ್ಮ","ವಿಷ್ಣು", "ರುದ್ರ"},
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ವಿಷ್ಣು", "ಬ್ರಹ್ಮ","ವಿಷ್ಣು", "ರುದ್ರ"},
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ವಿಷ್ಣು", "ಬ್ರಹ್ಮ","ವಿಷ್ಣು", "ರುದ್ರ"}
};

        private string[,] AtavaladiPadya = new string[,]
{
            {"ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ", "ವಿಷ್ಣು","ವಿಷ್ಣು"},
            {"ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ"},
            {"ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು"},
            {"ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ"}
};

        private string[,] TetagitiPadya = new string[,]
{
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ"}
};

        private string[,] ChandovatamsaPadya_Nagavarma = new string[,]
{
            {"ವಿಷ್ಣು","ವಿಷ್ಣು", "ವಿಷ್ಣು", "ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು", "ವಿಷ್ಣು", "ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು", "ವಿಷ್ಣು", "ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು", "ವಿಷ್ಣು", "ಬ್ರಹ್ಮ"}
            };

        private string[,] ChandovatamsaPadya_Jayakeerti = new string[,]
{
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ", "ಬ್ರಹ್ಮ"}
            };

        private string[,] Piriyakkara = new string[,]
{
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"}
            };

        private string[,] Doreyakkara = new string[,]
{
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ", "ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ", "ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ", "ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ", "ವಿಷ್ಣು","ವಿಷ್ಣು","ಬ್ರಹ್ಮ"}
            };

        private string[,] Naduvakkara = new string[,]
{
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"}
            };

        private string[,] Edeyakkara = new string[,]
{
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ಬ್ರಹ್ಮ","ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"}
            };

        private string[,] kiriyakkara = new string[,]
{
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"}
            };

        private string[,] ChoupadiPadya = new string[,]
{
            {"ವಿಷ್ಣು","ರುದ್ರ"},
            {"ವಿಷ್ಣು","ರುದ್ರ"},
            {"ವಿಷ್ಣು","ರುದ್ರ"},
            {"ವಿಷ್ಣು","ರುದ್ರ"},
};


      /// <summary>
      /// A guru cell matches only the exact remaining string "_", so it can only be the last
      /// column: seven Brahma ganas followed by one long mark.
      /// </summary>
      private string[,] Utsaha = new string[,]
{
            {"ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಗುರು"},
            {"ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಗುರು"},
            {"ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಗುರು"},
            {"ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಬ್ರಹ್ಮ","ಗುರು"}
};

       private string[,] AmshaShatpadiPadya = new string[,]
{
            {"ವಿಷ್ಣು","ವಿಷ್ಣು",null},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು",null},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು",null},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು",null},
            {"ವಿಷ್ಣು","ವಿಷ್ಣು","ರುದ್ರ"}
            };

                /// <summary>
                /// These tables have a single row. validatePaada and AppendAmshaGana both fall back
                /// to row 0 for every line, so all four lines must share one pattern.
                /// </summary>
                private string[,] Madanavati1 = new string[,]
                {
                    {"ವಿಷ್ಣು", "ವಿಷ್ಣು", "ವಿಷ್ಣು", "ವಿಷ್ಣು", "ವಿಷ್ಣು", "ಗುರು" },
                };

                private string[,] Madanavati2 = new string[,]
                {
                    {"ವಿಷ್ಣು", "ವಿಷ್ಣು", "ವಿಷ್ಣು", "ವಿಷ್ಣು", "ರುದ್ರ" },
                };
                private string[,] Madanavati3 = new string[,]
                {
                    {"ರುದ್ರ", "ರುದ್ರ", "ರುದ್ರ", "ವಿಷ್ಣು", "ಗುರು" },
                };

                /// <summary>
                /// Records which Madanavati table was tried last (1 to 3). MadanavatiPadya writes
                /// it and AmshaganaLakshana reads it when choosing the table to mark. It keeps its
                /// value between calls and is left at 3 when no Madanavati table fits.
                /// </summary>
                int madanavatiType = 0;

        /// <summary>
        /// Returns the name of the first matching form, or null when the line count is not 2, 3, 4
        /// or 6, or when no table for that count fits.
        /// </summary>
        public string AmshaganaLakshana(List<List<Akshara>> Padya)
        {
            string PadyaType = null;
            string Matregalu = "";
            List<string> GanaSamuha = new List<string>();

            // Aksharas whose Matre is the zero char add nothing, so each string holds only the
            // marks. For example, marks ∪, ∪ and _ give "∪∪_".
            foreach (var paada in Padya)
            {
                Matregalu = "";
                foreach (var ak in paada)
                {
                    if (ak.Matre != 0)
                    {
                        Matregalu = Matregalu + ak.Matre;
                    }
                }

                GanaSamuha.Add(Matregalu);
            }

            // The field is set before any validator runs because ValidateAmshaGana reads the
            // field, not this local list.
            this.GanaSamuha = GanaSamuha;

            switch (GanaSamuha.Count)
            {
                case 2:

                    PadyaType = Dwipadi();

                    break;

                case 3:

                    PadyaType = Tripadi();

                    break;

                case 4:

                    // Madanavati is tried before the other four-line tables, so a poem that fits
                    // both is reported as Madanavati.
                    PadyaType = MadanavatiPadya();

                    if (String.IsNullOrEmpty(PadyaType))
                    {
                        PadyaType = Choupadi();
                        
                    }

                    break;

                case 6:
                    PadyaType = AmshaShatpadi();
                    break;

                // One line, five lines or more than six lines are never classified.
                default:
                    PadyaType = null;
                    break;
            }


            if (!String.IsNullOrEmpty(PadyaType))

            {
                // Each label must equal, character for character, the string its validator
                // returns. A returned name with no label here would still be returned, but no gana
                // ends would be flagged.
                switch (PadyaType)
                {
                    case "ಏಳೆ":
                        AppendAmshaGana(ElePadya, Padya);
                        break;
                    case "ಅಂಶ: ತ್ರಿಪದಿ":
                        AppendAmshaGana(TripadiaPadya, Padya);
                        break;
                    case "ಸಾಂಗತ್ಯ":
                        AppendAmshaGana(SangtyaPadya, Padya);
                        break;
                    case "ಸೀಸಪದ್ಯ":
                        AppendAmshaGana(SeesaPadya, Padya);
                        break;
                    case "ಅಕ್ಕರಿಕೆ":
                        AppendAmshaGana(AkkarikePadya, Padya);
                        break;
                    case "ಗೀತಿಕೆ: ಆಟವಲದಿ":
                        AppendAmshaGana(AtavaladiPadya, Padya);
                        break;
                    case "ಗೀತಿಕೆ: ತೇಟಗೀತಿ":
                        AppendAmshaGana(TetagitiPadya, Padya);
                        break;
                    case "ನಾಗವರ್ಮನ ಛಂದೋವತಂಸ":
                        AppendAmshaGana(ChandovatamsaPadya_Nagavarma, Padya);
                        break;
                    case "ಜಯಕೀರ್ತಿಯ ಛಂದೋವತಂಸ (ಆದಿವರಾಹ)":
                        AppendAmshaGana(ChandovatamsaPadya_Jayakeerti, Padya);
                        break;
                    case "ಪಿರಿಯಕ್ಕರ":
                        AppendAmshaGana(Piriyakkara, Padya);
                        break;
                    case "ದೊರೆಯಕ್ಕರ":
                        AppendAmshaGana(Doreyakkara, Padya);
                        break;
                    case "ನಡುವಕ್ಕರ":
                        AppendAmshaGana(Naduvakkara, Padya);
                        break;
                    case "ಎಡೆಯಕ್ಕರ":
                        AppendAmshaGana(Edeyakkara, Padya);
                        break;
                    case "ಕಿರಿಯಕ್ಕರ":
                        AppendAmshaGana(kiriyakkara, Padya);
                        break;
                    case "ಚೌಪದಿ":
                        AppendAmshaGana(ChoupadiPadya, Padya);
                        break;
                    case "ಅಂಶಗಣ: ಉತ್ಸಾಹ":
                        AppendAmshaGana(Utsaha, Padya);
                        break;
                    case "ಅಂಶಷಟ್ಪದಿ":
                        AppendAmshaGana(AmshaShatpadiPadya, Padya);
                        break;
                    case "ಮದನವತಿ":
                        // After a match, madanavatiType holds the number of the table that
                        // matched, because MadanavatiPadya stops trying at the first success.
                        switch (madanavatiType)
                        {
                            case 1:
                                AppendAmshaGana(Madanavati1, Padya);
                                break;
                            case 2:
                                AppendAmshaGana(Madanavati2, Padya);
                                break;
                            case 3:
                                AppendAmshaGana(Madanavati3, Padya);
                                break;
                            default:
                                break;
                        }
                        break;

                }
            }
            else

            {
                return null;
            }

            return PadyaType;
        }



        /// <summary>
        /// Walks each line's aksharas, counting marks toward the current column's gana, and flags
        /// the akshara that closes each gana. The counting mirrors validatePaada, so it expects
        /// lines that already fit the same table.
        /// </summary>
        private void AppendAmshaGana(string[,] PaadaMatreSwarropa, List<List<Akshara>> Padya)
        {
            int i = 0;
            int RowNdx = 0;
            int ColumnNdx = 0;
            int PaadaMatreCountNeeded = 0;
            int matrecount = 0;
            char mchar;
            bool IsStartChar = true;

            foreach (var paada in Padya)
            {
                ColumnNdx = 0;
                PaadaMatreCountNeeded = 0;
                matrecount = 0;
                IsStartChar = true;
                i = 0;
                // Every line restarts at column 0 of its row.
                var gana = PaadaMatreSwarropa[RowNdx, ColumnNdx];
                // Cell names map to target counts: Brahma 2, Vishnu 3, Rudra 4, and guru or laghu
                // 1. Any other value, null included, gives 100, so no boundary is flagged in that
                // column unless 100 marks are counted.
                PaadaMatreCountNeeded = gana == "ಬ್ರಹ್ಮ" ? BrahmaGana : (gana == "ವಿಷ್ಣು" ? VishnuGana : (gana == "ರುದ್ರ" ? RudraGana : (gana == "ಗುರು" ? 1 : (gana == "ಲಘು" ? 1 : 100))));

                for (int ndx = 0; ndx < paada.Count; ndx++)
                {
                    Akshara ak = paada[ndx];
                    i++;
                    mchar = ak.Matre;

                    // Example for a Vishnu target of 3: aksharas ∪, ∪, _, _ count 0, 1, 2, 3 and
                    // close on the fourth, while _, ∪, _ count 1, 2, 3 and close on the third.
                    // This matches validatePaada taking four marks when a gana opens with "∪∪".
                    if (IsStartChar)
                    {
                        // The first akshara of a group adds 1 for '_' and 0 otherwise. Later
                        // aksharas add 1 for either '∪' or '_'.
                        matrecount = matrecount + (mchar == '∪' ? 0 : (mchar == '_' ? 1 : 0));
                        IsStartChar = false;
                    }
                    else if (mchar == '∪' || mchar == '_')
                    {
                        matrecount++;
                    }

                    // A half-consonant adds no mark, so it does not change the count.
                    if (matrecount == PaadaMatreCountNeeded)
                    {
                        // i always equals ndx + 1, so this branch runs for every akshara except
                        // the line's last; a gana closing on the final akshara flags nothing. When
                        // the next akshara is a half-consonant, that next akshara gets the flag
                        // instead of the current one.
                        if (i < paada.Count)
                        {
                            var nxtak = paada[ndx + 1];
                            if (nxtak.IsArdhaVyanjana) nxtak.IsGanadaKoneyakshara = true;
                            else
                                ak.IsGanadaKoneyakshara = true;

                        }
                        ColumnNdx++;
                        matrecount = 0;
                        IsStartChar = true;

                        // Past the last column the previous gana is kept, so any further marks in
                        // the line are grouped using the last column's target count.
                        if (ColumnNdx < PaadaMatreSwarropa.GetLength(1))
                        {
                            gana = PaadaMatreSwarropa[RowNdx, ColumnNdx];
                        }

                        PaadaMatreCountNeeded = gana == "ಬ್ರಹ್ಮ" ? BrahmaGana : (gana == "ವಿಷ್ಣು" ? VishnuGana : (gana == "ರುದ್ರ" ? RudraGana : (gana == "ಗುರು" ? 1 : (gana == "ಲಘು" ? 1 : 100))));

                    }

                }

                // Rows wrap to 0 when lines outnumber rows, which makes a single-row table apply
                // to every line.
                RowNdx++;
                if (RowNdx >= PaadaMatreSwarropa.GetLength(0))
                {
                    RowNdx = 0;
                }

                
            }
        }

        /// <summary>
        /// Recursively checks whether Matregalu, from column position onward, fits row RowNdx. Each
        /// gana takes a fixed number of marks from the front, chosen only by the first mark, and
        /// the rest is checked against the next column. No other split is tried, so matching is
        /// greedy and a wrong split is never retried.
        /// </summary>
        private bool validatePaada(string Matregalu, string[,] AmshaGanaRoopa, int RowNdx, int position)
        {
            bool IsValid = true;
            // Single-row tables are shared by all lines, so any row index passed in is replaced
            // with 0.
            if (AmshaGanaRoopa.GetLength(0) == 1)
                RowNdx = 0;

            // A line passes when its marks and columns run out together, or when its marks run out
            // on a null or empty cell. For example, in Ele row 1, three ganas that use up every
            // mark reach the null in column 3 and pass.
            if (String.IsNullOrEmpty(Matregalu) && position >= AmshaGanaRoopa.GetLength(1)) return IsValid;

            if (position >= AmshaGanaRoopa.GetLength(1)) return !IsValid;

            if (String.IsNullOrEmpty(Matregalu) && String.IsNullOrEmpty(AmshaGanaRoopa[RowNdx, position]))
            {
                return IsValid;
            }


            // A null or empty cell with marks still left falls to default, which fails the line,
            // as marks left after the last column do.
            switch (AmshaGanaRoopa[RowNdx, position])
            {
                case "ಬ್ರಹ್ಮ":
                    // The length check comes first so the two-character Substring below cannot
                    // throw. A Brahma gana opening with '_' takes 2 marks, such as "_∪" or "__".
                    // One opening with '∪' must begin "∪∪" and takes 3, so "∪∪_" passes this step
                    // and "∪_" fails.
                    if (Matregalu.Length < BrahmaGana)
                    {
                        IsValid = false;
                        return IsValid;
                    }
                    else
                    {
                        if (Matregalu.StartsWith("∪"))
                        {
                            if (Matregalu.Substring(0, 2) != "∪∪" || Matregalu.Length < (BrahmaGana + 1))
                            {
                                IsValid = false; return IsValid;
                            }
                            else
                            {
                                string remaining;
                                // When the consumed prefix is the whole string, remaining becomes
                                // empty and the recursive call settles the result through the
                                // end-of-row checks above.
                                if (Matregalu.Substring(0, BrahmaGana + 1) != Matregalu)
                                {
                                    remaining = Matregalu.Substring(BrahmaGana + 1);
                                }
                                else
                                {
                                    remaining = "";
                                }

                                IsValid = validatePaada(remaining, AmshaGanaRoopa, RowNdx, position + 1);

                            }

                        }
                        else
                        {
                            string remaining;
                            if (Matregalu.Substring(0, BrahmaGana) != Matregalu)
                            {
                                remaining = Matregalu.Substring(BrahmaGana);
                            }
                            else
                            {
                                remaining = "";
                            }

                            IsValid = validatePaada(remaining, AmshaGanaRoopa, RowNdx, position + 1);

                        }

                    }

                    break;
                // A Vishnu gana takes 3 marks when it opens with '_' ("_∪_" or "___"), or 4 when
                // it opens with "∪∪" ("∪∪__"). "∪_∪" fails because its second mark is not '∪'.
                case "ವಿಷ್ಣು":
                    if (Matregalu.Length < VishnuGana)
                    {
                        IsValid = false;
                        return IsValid;
                    }
                    else
                    {
                        if (Matregalu.StartsWith("∪"))
                        {
                            if (Matregalu.Substring(0, 2) != "∪∪" || Matregalu.Length < (VishnuGana + 1))
                            {
                                IsValid = false; return IsValid;
                            }
                            else
                            {
                                string remaining;
                                if (Matregalu.Substring(0, VishnuGana + 1) != Matregalu)
                                {
                                    remaining = Matregalu.Substring(VishnuGana + 1);
                                }
                                else
                                {
                                    remaining = "";
                                    IsValid = true;
                                }

                                IsValid = validatePaada(remaining, AmshaGanaRoopa, RowNdx, position + 1);
                            }



                        }
                        else
                        {
                            string remaining;
                            if (Matregalu.Substring(0, VishnuGana) != Matregalu)
                            {
                                remaining = Matregalu.Substring(VishnuGana);
                            }
                            else
                            {
                                remaining = "";
                                IsValid = true;
                            }

                            IsValid = validatePaada(remaining, AmshaGanaRoopa, RowNdx, position + 1);
                        }


                    }

                    break;
                case "ರುದ್ರ":

                    // A Rudra gana takes 4 marks when it opens with '_', or 5 when it opens with
                    // "∪∪". Fewer than 4 marks fail at once.
                    if (Matregalu.Length < RudraGana)
                    {
                        IsValid = false;
                        return IsValid;


                    }
                    else
                    {
                        if (Matregalu.StartsWith("∪"))
                        {
                            if (Matregalu.Substring(0, 2) != "∪∪" || Matregalu.Length < (RudraGana + 1))
                            {
                                IsValid = false; return IsValid;
                            }
                            else
                            {
                                string remaining;
                                if (Matregalu.Substring(0, RudraGana + 1) != Matregalu)
                                {
                                    remaining = Matregalu.Substring(RudraGana + 1);
                                }
                                else
                                {
                                    remaining = "";
                                }

                                IsValid = validatePaada(remaining, AmshaGanaRoopa, RowNdx, position + 1);
                            }


                        }
                        else
                        {
                            string remaining;
                            if (Matregalu.Substring(0, RudraGana) != Matregalu)
                            {
                                remaining = Matregalu.Substring(RudraGana);
                            }
                            else
                            {
                                remaining = "";
                            }

                            IsValid = validatePaada(remaining, AmshaGanaRoopa, RowNdx, position + 1);

                        }


                    }
                    break;
                // Guru and laghu compare the whole remaining string rather than a prefix, and they
                // do not recurse, so they match only as a line's last gana: "_" passes and "__"
                // fails.
                case "ಗುರು":
                    if (Matregalu == "_")
                    {
                        IsValid = true;
                        break;
                    }
                    else
                    {
                        IsValid = false;
                        break;
                    }
                case "ಲಘು":
                    if (Matregalu == "∪")
                    {
                        IsValid = true;
                        break;
                    }
                    else
                    {
                        IsValid = false;
                        break;
                    }

                default:
                    IsValid = false;
                    break;
            }

            return IsValid;
        }




        /// <summary>
        /// Returns the Ele name when both lines fit ElePadya, otherwise null.
        /// </summary>
        private string Dwipadi()
        {
            string PadyaType = "ಏಳೆ";
            if (this.ValidateAmshaGana(ElePadya))

            {
                return PadyaType;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Returns the three-line name when each line fits the matching TripadiaPadya row,
        /// otherwise null.
        /// </summary>
        private string Tripadi()
        {
            string PadyaType = "ಅಂಶ: ತ್ರಿಪದಿ";
            if (this.ValidateAmshaGana(TripadiaPadya))
            {
                return PadyaType;
            }
            else
            {
                return null;
            }
        }




        /// <summary>
        /// Tries the four-line tables in a fixed order and returns the first name whose table every
        /// line fits. An earlier table wins when a poem fits several; for example, a poem fitting
        /// both Sangatya and Choupadi gets the Sangatya name. When the last attempt fails, the
        /// final check returns null.
        /// </summary>
        private string Choupadi()
        {
            bool IsValidAmshaGana = false;

            string PadyaType = "ಸಾಂಗತ್ಯ";
            IsValidAmshaGana = ValidateAmshaGana(SangtyaPadya);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಸೀಸಪದ್ಯ";
            IsValidAmshaGana = ValidateAmshaGana(SeesaPadya);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಅಕ್ಕರಿಕೆ";

            IsValidAmshaGana = ValidateAmshaGana(AkkarikePadya);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಗೀತಿಕೆ: ಆಟವಲದಿ";
            IsValidAmshaGana = ValidateAmshaGana(AtavaladiPadya);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಗೀತಿಕೆ: ತೇಟಗೀತಿ";
            IsValidAmshaGana = ValidateAmshaGana(TetagitiPadya);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ನಾಗವರ್ಮನ ಛಂದೋವತಂಸ";
            IsValidAmshaGana = ValidateAmshaGana(ChandovatamsaPadya_Nagavarma);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಜಯಕೀರ್ತಿಯ ಛಂದೋವತಂಸ (ಆದಿವರಾಹ)";
            IsValidAmshaGana = ValidateAmshaGana(ChandovatamsaPadya_Jayakeerti);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಪಿರಿಯಕ್ಕರ";
            IsValidAmshaGana = ValidateAmshaGana(Piriyakkara);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ದೊರೆಯಕ್ಕರ";
            IsValidAmshaGana = ValidateAmshaGana(Doreyakkara);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ನಡುವಕ್ಕರ";
            IsValidAmshaGana = ValidateAmshaGana(Naduvakkara);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಎಡೆಯಕ್ಕರ";
            IsValidAmshaGana = ValidateAmshaGana(Edeyakkara);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಕಿರಿಯಕ್ಕರ";
            IsValidAmshaGana = ValidateAmshaGana(kiriyakkara);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಚೌಪದಿ";
            IsValidAmshaGana = ValidateAmshaGana(ChoupadiPadya);
            if (IsValidAmshaGana)
                return PadyaType;

            PadyaType = "ಅಂಶಗಣ: ಉತ್ಸಾಹ";
            IsValidAmshaGana = ValidateAmshaGana(Utsaha);
            if (IsValidAmshaGana)
                return PadyaType;

            if (IsValidAmshaGana == false)
                return null;
            else
                return PadyaType;
        }

        /// <summary>
        /// Returns the six-line name when all six lines fit their AmshaShatpadiPadya rows,
        /// otherwise null.
        /// </summary>
        private string AmshaShatpadi()
        {
            string PadyaType = "ಅಂಶಷಟ್ಪದಿ";

            bool IsValidAmshaGana = false;


            IsValidAmshaGana = ValidateAmshaGana(AmshaShatpadiPadya);

            if (IsValidAmshaGana)
            {
                return PadyaType;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Tries Madanavati1, 2 and 3 in turn, setting madanavatiType after each attempt. After a
        /// success the field names the table that matched.
        /// </summary>
        private string MadanavatiPadya()
        {
            bool IsValidAmshaGana = false;
            string PadyaType = "ಮದನವತಿ";

            IsValidAmshaGana = ValidateAmshaGana(Madanavati1);
            madanavatiType = 1;

            if (!IsValidAmshaGana)
            {
                IsValidAmshaGana = ValidateAmshaGana(Madanavati2);
                madanavatiType = 2;
            }

            if (!IsValidAmshaGana)
            {

                IsValidAmshaGana = ValidateAmshaGana(Madanavati3);
                madanavatiType = 3;
            }

           if(IsValidAmshaGana)
            {
                return PadyaType;
            }
            else
            {
                return null;
            }
        }




        /// <summary>
        /// Checks every stored mark string against the table, passing the line index as the row and
        /// starting at column 0. It returns false at the first failing line and true when all lines
        /// fit, including when GanaSamuha is empty. AmshaganaLakshana pairs each line count only
        /// with tables of that many rows or of one row, which keeps the row index in range. Because
        /// it reads the GanaSamuha field, it must run after that field is set.
        /// </summary>
        private bool ValidateAmshaGana(string[,] Amshaswaroopa)
        {
            bool IsValid = true;
            int i = 0;
            foreach (var paada in GanaSamuha)
            {
                IsValid = validatePaada(paada, Amshaswaroopa, i, 0);
                if (IsValid == false)
                {
                    IsValid = false; return IsValid;
                }
                i++;
            }

            return IsValid;

        }


    }


}
