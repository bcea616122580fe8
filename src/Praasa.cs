/*
 * Tests a selected poem for aadi prasa, the consonant of each line's second syllable, and antya
 * prasa, the consonant of each line's last syllable. PrasaParikshe splits the text into lines,
 * splits each line into syllable strings with Akshara.SplitPada, turns each string into an Akshara
 * and hands the lines to PrasaGurutu. PrasaGurutu takes the first line as the reference and
 * compares every line, the first included, on consonant, on the length of the syllable before it,
 * and on anuswara and visarga. VyanjanaGumpuParikshe decides which consonants count as the same,
 * GetPrasa extracts them, and GetPrasaVidha names the kind of prasa found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ವ್ಯಾಕರಣ;

namespace ಛಂಧಸ್ಸು
{
    public class Praasa
    {
        /// <summary>
        /// Maps each independent vowel to its dependent sign, with 'ಅ' mapped to itself.
        /// </summary>
        Dictionary<char, char> SwaraMap = new Dictionary<char, char>();
        /// <summary>
        /// Pairs each unaspirated consonant with its aspirated one in both directions, plus ಲ with
        /// ಳ, so that VyanjanaGumpuParikshe can accept ಕ against ಖ.
        /// </summary>
        Dictionary<char, char> VyanjanaMap = new Dictionary<char, char>();
        public Praasa()
        {
            SwaraMap.Add('ಅ', 'ಅ');
            SwaraMap.Add('ಆ', 'ಾ');
            SwaraMap.Add('ಇ', 'ಿ');
            SwaraMap.Add('ಈ', 'ೀ');
            SwaraMap.Add('ಉ', 'ು');
            SwaraMap.Add('ಊ', 'ೂ');
            SwaraMap.Add('ಋ', 'ೃ');
            SwaraMap.Add('ೠ', 'ೄ');
            SwaraMap.Add('ಎ', 'ೆ');
            SwaraMap.Add('ಏ', 'ೇ');
            SwaraMap.Add('ಐ', 'ೈ');
            SwaraMap.Add('ಒ', 'ೊ');
            SwaraMap.Add('ಓ', 'ೋ');
            SwaraMap.Add('ಔ', 'ೌ');
            SwaraMap.Add('\0', '\0');

            VyanjanaMap.Add('ಕ', 'ಖ');
            VyanjanaMap.Add('ಗ', 'ಘ');
            VyanjanaMap.Add('ಚ', 'ಛ');
            VyanjanaMap.Add('ಜ', 'ಝ');
            VyanjanaMap.Add('ಟ', 'ಠ');
            VyanjanaMap.Add('ಡ', 'ಢ');
            VyanjanaMap.Add('ತ', 'ಥ');
            VyanjanaMap.Add('ದ', 'ಧ');
            VyanjanaMap.Add('ಪ', 'ಫ');
            VyanjanaMap.Add('ಬ', 'ಭ');
            VyanjanaMap.Add('ಲ', 'ಳ');
            VyanjanaMap.Add('ಖ', 'ಕ');
            VyanjanaMap.Add('ಘ', 'ಗ');
            VyanjanaMap.Add('ಛ', 'ಚ');
            VyanjanaMap.Add('ಝ', 'ಜ');
            VyanjanaMap.Add('ಠ', 'ಟ');
            VyanjanaMap.Add('ಢ', 'ಡ');
            VyanjanaMap.Add('ಥ', 'ತ');
            VyanjanaMap.Add('ಧ', 'ದ');
            VyanjanaMap.Add('ಫ', 'ಪ');
            VyanjanaMap.Add('ಭ', 'ಬ');
            VyanjanaMap.Add('ಳ', 'ಲ');

        }

        /// <summary>
        /// Returns null, after showing a message, for more than 20 lines. Blank lines are dropped
        /// before analysis, and a selection of blank lines alone also returns null.
        /// </summary>
        public List<string> PrasaParikshe(string SelectedText)
        {
            List<Akshara> PadyaAkshara;
            List<List<Akshara>> PadyaSamputa = new List<List<Akshara>>();
            List<string> AksharaWiseQuantity = new List<string>();
            // RemoveEmptyEntries drops the empty pieces that "\r\n" leaves. A line made only of
            // spaces stays an entry, though, and counts towards the limit of 20 before it is
            // skipped below.
            string[] Padagalu = SelectedText.Split(new char[] { '\r', '\n', '\v' }, StringSplitOptions.RemoveEmptyEntries);
            if (Padagalu.Length > 20)
            {
                System.Windows.Forms.MessageBox.Show("20 ಪಾದಗಳನ್ನಷ್ಟೆ ವಿಶ್ಲೇಷಿಸಬಹುದು.");
                return null;
            }

            for (int line = 0; line < Padagalu.Length; line++)
            {
                if (!String.IsNullOrEmpty(Padagalu[line].Trim()))
                {


                    // PrasaGurutu reads the second and the second-last syllable of every line, so
                    // each line must yield at least two syllables.
                    List<String> SplittedAkshara = Akshara.SplitPada(Padagalu[line]);
                    PadyaAkshara = new List<Akshara>();
                    foreach (string item in SplittedAkshara)
                    {
                        PadyaAkshara.Add(new Akshara(item));
                    }
                    PadyaSamputa.Add(PadyaAkshara);
                }
            }
            if (PadyaSamputa.Count == 0)
                return null;
            // PrasaGurutu returns the aadi prasa line in slot 0 and the antya prasa line in slot
            // 1.
            string[] PrasaFinalResult = PrasaGurutu(PadyaSamputa);
            AksharaWiseQuantity.Add("===============ವಿಶ್ಲೇಷಣೆ========================");
            AksharaWiseQuantity.Add(PrasaFinalResult[0]);
            AksharaWiseQuantity.Add(PrasaFinalResult[1]);
            AksharaWiseQuantity.Add("==============ವಿಶ್ಲೇಷಣೆ ಮುಕ್ತಾಯ===================");
            return AksharaWiseQuantity;
        }

        public string[] PrasaGurutu(List<List<Akshara>> Padya)
        {
            string[] FinalResult = new string[2];
            string strEeginaAdiPrasa = "";
            string strCurrAkshara = "";

            bool KaliyadaPrasaYogyate = true;
            bool CurrentKallitaPrasaYogyate = true;
            // The reference consonants come from the first line: its second syllable for aadi
            // prasa and its last syllable for antya prasa.
            string AdiPrasa = GetPrasa(Padya[0][1]);
            string AntimaPrasaVyanjana = GetPrasa(Padya[0][Padya[0].Count - 1]);

            bool currentHindinaDirgaSwara;

            // For the closing rhyme, the vowel length of the syllable before the last must agree
            // across lines. A conjunct on the last syllable makes it long, as in the loop below.
            bool HindinaDirgaSwara = Padya[0][Padya[0].Count - 2].IsDheergaSwara || Padya[0][Padya[0].Count - 1].HasOttakshara;
            bool EeginaAksharaDheergaSwara;

            bool EegindaDirgaSwara = Padya[0][0].IsDheergaSwara;
            string strAdyaksharadaKoneyaOttakshara = "";

            // A conjunct on the second syllable makes the first syllable long by position. The
            // reference length therefore counts as long, unless it is a loose doubling, as in the
            // loop below.
            if (Padya[0][1].HasOttakshara && !Padya[0][1].IsShitiladvitwa)
                EegindaDirgaSwara = true;
            bool EeginaAksharaAnnuswara, currentHindinaAnnuswara;


            // Anuswara and visarga on the first syllable and on the second-last syllable must also
            // match these reference values on every line.
            bool EegindaAnnuswara = Padya[0][0].IsAnuswara;
            bool HindinaAksharaAnnuswara = Padya[0][Padya[0].Count - 2].IsAnuswara;
            bool EeginaAksharaVisarga, currentHindinaVisarga;

            bool EegindaVisarga = Padya[0][0].IsVisarga;
            bool HindinaVisarga = Padya[0][Padya[0].Count - 2].IsVisarga;


            bool AdiPrasa_YogyateStatus = true;
            bool AntyaPrasayogyateStatus = true;
            string KalithaAdi = "";
            string KalithaPrasa = "";

            Akshara EeginaFirstAkshara = null;

            Akshara EeginaSecondAkshara, CurrentLastAkshara;
            Akshara CurrentMikchiAkshara = null;

            // Every line, the first included, is compared with the first line's references. A
            // single mismatch clears KaliyadaPrasaYogyate or CurrentKallitaPrasaYogyate for the
            // whole poem.
            foreach (List<Akshara> PadyadaAksharagalu in Padya)
            {
                EeginaFirstAkshara = PadyadaAksharagalu[0];
                EeginaSecondAkshara = PadyadaAksharagalu[1];

                EeginaAksharaDheergaSwara = EeginaFirstAkshara.IsDheergaSwara;
                EeginaAksharaAnnuswara = EeginaFirstAkshara.IsAnuswara;
                EeginaAksharaVisarga = EeginaFirstAkshara.IsVisarga;
                strAdyaksharadaKoneyaOttakshara = "";
                if (EeginaFirstAkshara.HasOttakshara)
                {
                    // The last character of the first syllable's conjunct; for a first syllable
                    // "ಸ್ಮ" it is 'ಮ'. It lets VyanjanaGumpuParikshe accept a line whose rhyme
                    // consonant sits in that conjunct.
                    strAdyaksharadaKoneyaOttakshara = EeginaFirstAkshara.Ottakshara[EeginaFirstAkshara.Ottakshara.Length - 1].ToString();
                }

                strEeginaAdiPrasa = GetPrasa(EeginaSecondAkshara);
                AdiPrasa_YogyateStatus = VyanjanaGumpuParikshe(strEeginaAdiPrasa, AdiPrasa, strAdyaksharadaKoneyaOttakshara);

                if (EeginaSecondAkshara.HasOttakshara && !EeginaSecondAkshara.IsShitiladvitwa)
                    EeginaAksharaDheergaSwara = true;

                // When the match came only from that conjunct letter, the line takes the reference
                // length and uses the conjunct letter as its consonant. It therefore neither fails
                // the length test below nor is recorded as a variant.
                if (AdiPrasa_YogyateStatus == true && strEeginaAdiPrasa != AdiPrasa && strAdyaksharadaKoneyaOttakshara == AdiPrasa)
                {
                    EeginaAksharaDheergaSwara = EegindaDirgaSwara;
                    strEeginaAdiPrasa = strAdyaksharadaKoneyaOttakshara;
                    strAdyaksharadaKoneyaOttakshara = "";
                }


                // An accepted consonant that differs from the reference, such as ಖ against ಕ, is
                // kept for display as reference/variant; only the last such line's consonant is
                // kept.
                if (AdiPrasa_YogyateStatus == true && strEeginaAdiPrasa != AdiPrasa)
                {
                    KalithaAdi = strEeginaAdiPrasa;
                }

                if (EeginaAksharaDheergaSwara != EegindaDirgaSwara || AdiPrasa_YogyateStatus == false || EeginaAksharaAnnuswara != EegindaAnnuswara || EeginaAksharaVisarga != EegindaVisarga)
                    KaliyadaPrasaYogyate = false;


                CurrentLastAkshara = PadyadaAksharagalu.Last();

                CurrentMikchiAkshara = PadyadaAksharagalu[PadyadaAksharagalu.Count - 2];

                currentHindinaDirgaSwara = CurrentMikchiAkshara.IsDheergaSwara;


                currentHindinaAnnuswara = CurrentMikchiAkshara.IsAnuswara;
                currentHindinaVisarga = CurrentMikchiAkshara.IsVisarga;
                if (CurrentLastAkshara.HasOttakshara)
                {
                    currentHindinaDirgaSwara = true;
                }

                strCurrAkshara = GetPrasa(CurrentLastAkshara);



                // No conjunct letter is passed here, so for antya prasa only equal, sibilant or
                // mapped consonants match.
                AntyaPrasayogyateStatus = VyanjanaGumpuParikshe(strCurrAkshara, AntimaPrasaVyanjana);
                if (AntyaPrasayogyateStatus == true && strCurrAkshara != AntimaPrasaVyanjana)
                {
                    KalithaPrasa = strCurrAkshara;
                }


                if (HindinaDirgaSwara != currentHindinaDirgaSwara || !AntyaPrasayogyateStatus || HindinaAksharaAnnuswara != currentHindinaAnnuswara || HindinaVisarga != currentHindinaVisarga)
                    CurrentKallitaPrasaYogyate = false;
            }





            if (KaliyadaPrasaYogyate)
            {
                // EeginaFirstAkshara and strEeginaAdiPrasa hold the values from the last line
                // processed, so the kind is named from that line, using the first line's length.
                string strAdiPrasaVidha = GetPrasaVidha(EeginaFirstAkshara, strEeginaAdiPrasa, EegindaDirgaSwara);

                if (string.IsNullOrEmpty(KalithaAdi))
                    FinalResult[0] = string.Format("ಆದಿಪ್ರಾಸ    : {0}          --> {1}", AdiPrasa, strAdiPrasaVidha);
                else
                    FinalResult[0] = string.Format("ಆದಿಪ್ರಾಸ    : {0}/{1}    --> {2}", AdiPrasa, KalithaAdi, strAdiPrasaVidha);

            }
            else
                FinalResult[0] = "ಆದಿಪ್ರಾಸ    : -";

            if (CurrentKallitaPrasaYogyate)
            {
                // In the same way, the antya kind is named from the last line's second-last
                // syllable and final consonant, using the first line's length.
                string strAntyaPrasaVidha = GetPrasaVidha(CurrentMikchiAkshara, strCurrAkshara, HindinaDirgaSwara);
                if (string.IsNullOrEmpty(KalithaPrasa))
                    FinalResult[1] = string.Format("ಅಂತ್ಯಪ್ರಾಸ  : {0}           --> {1}", AntimaPrasaVyanjana, strAntyaPrasaVidha);
                else
                    FinalResult[1] = string.Format("ಅಂತ್ಯಪ್ರಾಸ  :  {0}/{1}    --> {2}", AntimaPrasaVyanjana, KalithaPrasa, strAntyaPrasaVidha);

            }
            else
                FinalResult[1] = "ಅಂತ್ಯಪ್ರಾಸ  : -";


            return FinalResult;
        }

        /// <summary>
        /// Tries these tests in order: exact equality; different lengths fail at once; two
        /// sibilants ಶ, ಷ, ಸ match; a mapped aspirate pair matches; a first-syllable conjunct
        /// letter equal to the reference matches. Past the length test only the first characters
        /// are compared, so "ಕ" matches the reference "ಖ" because VyanjanaMap['ಖ'] is 'ಕ'.
        /// </summary>
        private bool VyanjanaGumpuParikshe(string eeginaPrasa, string HindinaPrasaVyanjana, string AdyaksharadaKoneyaOttakshara = "")
        {
            char[] Shakaragalu = new char[] { 'ಶ', 'ಷ', 'ಸ' };
            if (eeginaPrasa == HindinaPrasaVyanjana)
                return true;
            else if (eeginaPrasa.Length != HindinaPrasaVyanjana.Length)
                return false;

            else if (Shakaragalu.Contains(eeginaPrasa[0]) && Shakaragalu.Contains(HindinaPrasaVyanjana[0]))
                return true;
            else if (VyanjanaMap.ContainsKey(HindinaPrasaVyanjana[0]) && eeginaPrasa[0] == VyanjanaMap[HindinaPrasaVyanjana[0]])
                return true;
            else if (AdyaksharadaKoneyaOttakshara == HindinaPrasaVyanjana)
                return true;
            else
                return false;
        }

        private string GetPrasa(Akshara akshara)
        {
            // The prasa string is the base letter followed by its conjunct, and a null conjunct
            // adds nothing; for "ಕ್ಕಂ" it is "ಕ್ಕ". An anuswara or visarga sign is removed if it
            // appears in the string.
            string fulPrasa = akshara.VarnaMaale.ToString() + akshara.Ottakshara;
            if (akshara.IsAnuswara || akshara.IsVisarga)
                fulPrasa = fulPrasa.Replace(akshara.Yogavahaka.ToString(), "");
            return fulPrasa;
        }

        private string GetPrasaVidha(Akshara HindinaAkshara, string prasaVyanjana, bool dheerga)
        {
            int otx = 0;
            // Anuswara and visarga on the syllable decide the kind before the consonant is looked
            // at.
            if (HindinaAkshara.IsAnuswara)
                return ("ವೃಷಭಪ್ರಾಸ");
            if (HindinaAkshara.IsVisarga)
                return ("ಅಜಪ್ರಾಸ");

            // A lone consonant is simha prasa when the syllable before it is long and gaja prasa
            // otherwise.
            if (prasaVyanjana.Length == 1)
            {
                if (dheerga)
                    return ("ಸಿಂಹಪ್ರಾಸ");
                return ("ಗಜಪ್ರಾಸ");
            }

            char[] Ottu = new char[5];

            char[] Ka_Vargiya = new char[] { 'ಕ', 'ಖ', 'ಗ', 'ಘ', 'ಙ' };
            char[] Ca_Vargiya = new char[] { 'ಚ', 'ಛ', 'ಜ', 'ಝ', 'ಞ' };
            char[] Ta_Vargiya = new char[] { 'ಟ', 'ಠ', 'ಡ', 'ಢ', 'ಣ' };
            char[] Dha_Vargiya = new char[] { 'ತ', 'ಥ', 'ದ', 'ಧ', 'ನ' };
            char[] Pa_Vargiya = new char[] { 'ಪ', 'ಫ', 'ಬ', 'ಭ', 'ಮ' };
            char[] Shakaragalu = new char[] { 'ಶ', 'ಷ', 'ಸ' };

            // Counts the consonants of the cluster in each varga, with slot 5 for the sibilants.
            // Viramas are skipped, and consonants outside these groups, such as ರ, count only in
            // otx.
            int[] PadyadaOtthugalu = new int[6];
            foreach (char chr in prasaVyanjana)
            {
                if (chr != '್')
                {
                    Ottu[otx] = chr;
                    if (Ka_Vargiya.Contains(chr))
                        PadyadaOtthugalu[0]++;
                    else if (Ca_Vargiya.Contains(chr))
                        PadyadaOtthugalu[1]++;
                    else if (Ta_Vargiya.Contains(chr))
                        PadyadaOtthugalu[2]++;
                    else if (Dha_Vargiya.Contains(chr))
                        PadyadaOtthugalu[3]++;
                    else if (Pa_Vargiya.Contains(chr))
                        PadyadaOtthugalu[4]++;
                    else if (Shakaragalu.Contains(chr))
                        PadyadaOtthugalu[5]++;
                    otx++;
                }
            }
            // Two consonants from one varga give haya prasa, as in "ನ್ತ", where ನ and ತ both fall
            // in the ತ group. Otherwise two or more consonants give sharabha prasa, as in "ಕ್ರ",
            // and an empty string gives "".
            for (int i = 0; i < PadyadaOtthugalu.Length; i++)
            {
                if (PadyadaOtthugalu[i] >= 2)
                    return ("ಹಯಪ್ರಾಸ (ಅಶ್ವಪ್ರಾಸ)");
            }
            if (otx >= 2)
                return ("ಶರಭಪ್ರಾಸ");

            return "";
        }





    }




}
