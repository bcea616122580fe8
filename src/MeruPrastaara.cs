/*
 * Builds the Meru prastara, the triangle of binomial counts, as text for a given number of
 * syllables, and reports how many patterns have each number of laghus. getMeruPrastara clears
 * listSambava and calls getLaguCount, which draws the rows and stores the last row in listSambava.
 * It then labels those counts, so the report depends on that order.
 */
using System;
using ವ್ಯಾಕರಣ;
using System.Collections.Generic;

namespace ಛಂಧಸ್ಸು
{
    class MeruPrastaara
    {

        private int _maxRow;
        List<int> listSambava = new List<int>();
        /// <summary>
        /// Index k names the patterns with k laghus: 0 is all guru, 1 to 25 count laghus, and the
        /// last entry is all laghu. The middle labels therefore cover up to 26 syllables.
        /// </summary>
        string[] laguArray = { "ಸರ್ವಗುರು ವೃತ್ತ", "ಏಕಲಘು", "ದ್ವಿಲಘು", "ತ್ರಿಲಘು", "ಚತುರ್ಲಘು", "ಪಂಚಲಘು",
            "ಷಟ್ ಲಘು", "ಸಪ್ತ ಲಘು","ಅಷ್ಟ ಲಘು" , "ನವ ಲಘು", "ದಶ ಲಘು", "ಹನ್ನೊಂದು ಲಘು", "ಹನ್ನೆರೆಡು ಲಘು", "ಹದಿಮೂರು ಲಘು", "ಹದಿನಾಲ್ಕು ಲಘು"
            , "ಹದಿನೈದು ಲಘು", "ಹದಿನಾರು ಲಘು", "ಹದಿನೇಳು ಲಘು", "ಹದಿನೆಂಟು ಲಘು", "ಹತ್ತೊಂಬತ್ತು ಲಘು", "ಇಪ್ಪತ್ತು ಲಘು"
                , "ಇಪ್ಪತ್ತೊಂದು ಲಘು", "ಇಪ್ಪತ್ತೆರೆಡು ಲಘು", "ಇಪ್ಪತ್ತಮೂರು ಲಘು", "ಇಪ್ಪತ್ತನಾಲ್ಕು ಲಘು", "ಇಪ್ಪತೈದು ಲಘು", "ಸರ್ವಲಘು ವೃತ್ತ" };


        public MeruPrastaara()
        {


        }

        public string getMeruPrastara(int maxRow, string chandassuType)
        {
            // Each call starts listSambava afresh, so the report below lists this triangle's
            // row-end counts alone.
            listSambava.Clear();
            _maxRow = maxRow;
            string finalStr = getLaguCount(_maxRow, chandassuType);
            finalStr += "\n";
            // 2^n is the total number of guru/laghu patterns and equals the sum of the last row;
            // for 4 syllables, 16 = 1+4+6+4+1.
            finalStr += "ಛಂದಸ್ಸಿನಲ್ಲಿರುವ ವೃತ್ತಗಳು : " + Math.Pow(2, maxRow).ToString() + "\n";
            for (int i = 0; i < listSambava.Count; i++)
            {
                // The first and last counts get the all-guru and all-laghu labels, and the counts
                // in between get labels by index.
                if (i == 0)
                {
                    finalStr += laguArray[i] + " : " + listSambava[i].ToString() + "\n";
                }
                else if (i == listSambava.Count - 1)
                {

                    finalStr += laguArray[laguArray.Length - 1] + " : " + listSambava[i].ToString() + "\n";

                }
                else
                {
                    finalStr += laguArray[i] + " ವೃತ್ತಗಳು : " + listSambava[i].ToString() + "\n";

                }


            }

            finalStr += "=============== ಮೇರು ಪ್ರಸ್ತಾರ ಮುಕ್ತಾಯ ==================\n";
            return finalStr;
        }



        /// <summary>
        /// Gets the lagu count.
        /// </summary>
        /// <param name="maxRow">The maximum row.</param>
        /// <returns></returns>
        string getLaguCount(int maxRow, string chandassuType)
        {

            int c = 0;


            string finalStr = "";
            finalStr += "================== ಮೇರು ಪ್ರಸ್ತಾರ =========================\n";
            finalStr += "ಛಂದಸ್ಸು : " + chandassuType + "\n";
            finalStr += "ಅಕ್ಷರಗಳು : " + maxRow.ToString() + "\n";
            // Row y is indented by maxRow - y blocks of three spaces so that the triangle is
            // centred.
            for (var y = 0; y <= maxRow; y++)
            {
                for (var x = 1; x <= maxRow - y; x++)
                {
                    finalStr += "   ";
                }
                for (var x = 0; x <= y; x++)
                {
                    if (x == 0 || y == 0)
                    {
                        c = 1;
                    }
                    else
                    {
                        // Each entry comes from the one before it in the row, C(y,x) =
                        // C(y,x-1)·(y-x+1)/x, and the division is exact; row 4 runs 1, 1·4/1=4,
                        // 4·3/2=6, 6·2/3=4, 4·1/4=1.
                        c = c * (y - x + 1) / x;
                    }


                    finalStr += "   " + c.ToString();


                    // Only the last row, the one for maxRow syllables, is kept in listSambava.
                    if (y == maxRow)
                    {
                        listSambava.Add(c);
                    }

                }

                finalStr += "\n";
            }



            return finalStr;



        }



        /// <summary>
        /// Meru the specified row.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="col">The col.</param>
        /// <returns></returns>
        int meru(int row, int col)
        {
            // Recursive binomial count: the edges give 1, the columns next to the edges give row,
            // and other cells add the two cells above; meru(4,2) = meru(3,1) + meru(3,2) = 3 + 3 =
            // 6.
            if (col == 0 || col == row)
            {

                return 1;

            }
            if (col == 1 || col + 1 == row)
            {
                return row;
            }
            return meru(row - 1, col - 1) + meru(row - 1, col);
        }


    }
}
