/*
 * Converts between a guru/laghu pattern and its rank among all patterns of its length, and splits
 * a pattern into three-syllable ganas. A pattern is read as a binary number with guru as 0, laghu
 * as 1 and the first syllable as the least significant bit, and its rank is that number plus 1.
 * getPrastara runs the same mapping backwards. getGana looks groups up in AksharaGanaDict, which
 * holds all eight three-mark groups and the two single marks.
 */
using System;
using ವ್ಯಾಕರಣ;
using System.Collections.Generic;
using System.Linq;

namespace ಛಂಧಸ್ಸು
{
    internal class UddishtaPratyaya
    {
        int _GanaSize = 3;

        Dictionary<string, string> AksharaGanaDict = new Dictionary<string, string>{
                                                        {"∪__","ಯಗಣ"},
                                                        {"___","ಮಗಣ"},
                                                        {"__∪","ತಗಣ"},
                                                        {"_∪_","ರಗಣ"},
                                                        {"∪_∪","ಜಗಣ"},
                                                        {"_∪∪","ಭಗಣ"},
                                                        {"∪∪∪","ನಗಣ"},
                                                        {"∪∪_","ಸಗಣ"},
                                                        {"∪","ಲಘು"},
                                                        {"_","ಗುರು"}
                                                    };


        public UddishtaPratyaya()
        {


        }

        public Int64 getKramaSankye(string prastara)
        {
            string tempStr = "";
            Int64 krmSankye = 0;
            foreach (char ch in prastara)
            {
                // Each mark is prepended, so the first syllable ends up as the last, least
                // significant bit, and characters other than the two marks are skipped. Traced,
                // "∪_∪" builds "101", which is 5, so the rank is 6; an all-guru pattern ranks 1.
                if (ch == '_')
                    tempStr = "0" + tempStr;
                else if (ch == '∪')
                    tempStr = "1" + tempStr;
            }

            // Patterns below 32 syllables go through the Int32 parse, whose sign bit a 32nd would
            // take. Longer ones go through Int64, which limits the pattern to 63 syllables.
            if (tempStr.Length < 32)
                krmSankye = Convert.ToInt32(tempStr, 2);
            else
                krmSankye = Convert.ToInt64(tempStr, 2);

            krmSankye += 1;
            return krmSankye;

        }
        public string getPrastara(Int64 kramaSankye, int aksharaCount)
        {
            string finalStr = "";
            // Undoes the plus 1 of getKramaSankye, pads with leading zeros to the syllable count
            // and reverses so the least significant bit comes first. Rank 6 with 3 syllables gives
            // "101" and then "∪ _ ∪ ". A rank that needs more bits than aksharaCount gives a
            // longer pattern.
            kramaSankye -= 1;
            string ramanna = Convert.ToString(kramaSankye, 2);

            while (ramanna.Length < aksharaCount)
            {
                ramanna = "0" + ramanna;
            }
            List<char> list = ramanna.ToList();
            list.Reverse();
            for (int j = 0; j < list.Count; j++)
            {
                char ch = list[j];
                if (ch == '0')
                    finalStr += "_ ";
                else if (ch == '1')
                    finalStr += "∪ ";
            }


            return finalStr;
        }


        public string getGana(string PrastaraKrama)
        {
            string res = "";

            int count = 0;

            List<string> ganaCollection = new List<string>();

            // Spaces, such as those in getPrastara's output, are removed first.
            PrastaraKrama = PrastaraKrama.Replace(" ", string.Empty);

            int NumberOfAkshara = PrastaraKrama.Count(ch => ch == '_' || ch == '∪');
            // The syllables left over after the whole groups of three are emitted one by one as
            // ಲಘು or ಗುರು.
            int remainder = NumberOfAkshara % _GanaSize;
            for (int i = 0; i < PrastaraKrama.Length; i++)
            {
                char ch = PrastaraKrama[i];
                if (ch == '_' || ch == '∪')
                {
                    count++;
                    res += ch.ToString();
                    if (count >= _GanaSize)
                    {
                        ganaCollection.Add(AksharaGanaDict[res]);
                        res = "";
                        count = 0;
                    }
                    else if ((NumberOfAkshara - i) <= remainder && count == 1)
                    {
                        // NumberOfAkshara - i is how many marks remain from this one on. Once that
                        // is within the remainder and no group is open, each mark stands alone.
                        // Traced, "__∪∪_" has 5 marks and a remainder of 2, and gives
                        // "ತಗಣ|ಲಘು|ಗುರು".
                        ganaCollection.Add(AksharaGanaDict[res]);
                        res = "";
                        count = 0;

                    }

                }
                else
                {
                    // A character that is not a mark does not count as a syllable, but it moves the
                    // marks after it one index on, so the end moves with them and the tail
                    // detection stays aligned.
                    NumberOfAkshara++;
                }





            }
            return String.Join("|", ganaCollection.ToArray());
        }


    }
}
