using System;
using System.Collections.Generic;
using System.Linq;
using ವ್ಯಾಕರಣ;

namespace ಛಂಧಸ್ಸು
{
    /// <summary>
    /// Recognises syllabic metres (vritta), where every paada has the same sequence of long and
    /// short syllables. A pattern is cut into three-syllable ganas by UddishtaPratyaya.getGana, and
    /// a vritta is named when that gana formula is in its table.
    /// </summary>
    public class AksharaGana
    {
        /// <summary>
        /// The chandas of 1 to 26 syllables a paada; index n holds the name for n + 1 syllables.
        /// </summary>
        public static readonly string[] ChandassuHesarugalu = {
            "ಉಕ್ತ", "ಅತ್ಯುಕ್ತ", "ಮಧ್ಯ", "ಪ್ರತಿಷ್ಠ", "ಸುಪ್ರತಿಷ್ಠ", "ಗಾಯತ್ರಿ", "ಉಷ್ಣಿಕ್", "ಅನುಷ್ಟುಪ್", "ಬೃಹತಿ",
            "ಪಙ್ಕ್ತಿ", "ತ್ರಿಷ್ಟುಪ್", "ಜಗತಿ", "ಅತಿಜಗತಿ", "ಶಕ್ವರಿ", "ಅತಿಶಕ್ವರಿ", "ಅಷ್ಟಿ", "ಅತ್ಯಷ್ಟಿ", "ಧೃತಿ",
            "ಅತಿಧೃತಿ", "ಕೃತಿ", "ಪ್ರಕೃತಿ", "ಆಕೃತಿ", "ವಿಕೃತಿ", "ಸಂಕೃತಿ", "ಅಭಿಕೃತಿ", "ಉತ್ಕೃತಿ" };

        /// <summary>
        /// Named vrittas and their gana formulas, written as getGana writes them: whole ganas
        /// first, then the left-over single ಲಘು or ಗುರು.
        /// </summary>
        Dictionary<string, string> VrittaLakshana = new Dictionary<string, string> {
            { "ಉತ್ಪಲಮಾಲೆ", "ಭಗಣ|ರಗಣ|ನಗಣ|ಭಗಣ|ಭಗಣ|ರಗಣ|ಲಘು|ಗುರು" },
            { "ಚಂಪಕಮಾಲೆ", "ನಗಣ|ಜಗಣ|ಭಗಣ|ಜಗಣ|ಜಗಣ|ಜಗಣ|ರಗಣ" },
            { "ಶಾರ್ದೂಲವಿಕ್ರೀಡಿತ", "ಮಗಣ|ಸಗಣ|ಜಗಣ|ಸಗಣ|ತಗಣ|ತಗಣ|ಗುರು" },
            { "ಮತ್ತೇಭವಿಕ್ರೀಡಿತ", "ಸಗಣ|ಭಗಣ|ರಗಣ|ನಗಣ|ಮಗಣ|ಯಗಣ|ಲಘು|ಗುರು" },
            { "ಸ್ರಗ್ಧರೆ", "ಮಗಣ|ರಗಣ|ಭಗಣ|ನಗಣ|ಯಗಣ|ಯಗಣ|ಯಗಣ" },
            { "ಮಹಾಸ್ರಗ್ಧರೆ", "ಸಗಣ|ತಗಣ|ತಗಣ|ನಗಣ|ಸಗಣ|ರಗಣ|ರಗಣ|ಗುರು" },
            { "ಇಂದ್ರವಜ್ರ", "ತಗಣ|ತಗಣ|ಜಗಣ|ಗುರು|ಗುರು" },
            { "ಉಪೇಂದ್ರವಜ್ರ", "ಜಗಣ|ತಗಣ|ಜಗಣ|ಗುರು|ಗುರು" },
            { "ರಥೋದ್ಧತ", "ರಗಣ|ನಗಣ|ರಗಣ|ಲಘು|ಗುರು" },
            { "ಸ್ವಾಗತ", "ರಗಣ|ನಗಣ|ಭಗಣ|ಗುರು|ಗುರು" },
            { "ಶಾಲಿನಿ", "ಮಗಣ|ತಗಣ|ತಗಣ|ಗುರು|ಗುರು" },
            { "ವಂಶಸ್ಥ", "ಜಗಣ|ತಗಣ|ಜಗಣ|ರಗಣ" },
            { "ಇಂದ್ರವಂಶ", "ತಗಣ|ತಗಣ|ಜಗಣ|ರಗಣ" },
            { "ದ್ರುತವಿಲಂಬಿತ", "ನಗಣ|ಭಗಣ|ಭಗಣ|ರಗಣ" },
            { "ಭುಜಂಗಪ್ರಯಾತ", "ಯಗಣ|ಯಗಣ|ಯಗಣ|ಯಗಣ" },
            { "ತೋಟಕ", "ಸಗಣ|ಸಗಣ|ಸಗಣ|ಸಗಣ" },
            { "ಸ್ರಗ್ವಿಣಿ", "ರಗಣ|ರಗಣ|ರಗಣ|ರಗಣ" },
            { "ಪ್ರಮಿತಾಕ್ಷರ", "ಸಗಣ|ಜಗಣ|ಸಗಣ|ಸಗಣ" },
            { "ವಸಂತತಿಲಕ", "ತಗಣ|ಭಗಣ|ಜಗಣ|ಜಗಣ|ಗುರು|ಗುರು" },
            { "ಮಾಲಿನಿ", "ನಗಣ|ನಗಣ|ಮಗಣ|ಯಗಣ|ಯಗಣ" },
            { "ಮಂದಾಕ್ರಾಂತ", "ಮಗಣ|ಭಗಣ|ನಗಣ|ತಗಣ|ತಗಣ|ಗುರು|ಗುರು" },
            { "ಶಿಖರಿಣಿ", "ಯಗಣ|ಮಗಣ|ನಗಣ|ಸಗಣ|ಭಗಣ|ಲಘು|ಗುರು" },
            { "ಪೃಥ್ವಿ", "ಜಗಣ|ಸಗಣ|ಜಗಣ|ಸಗಣ|ಯಗಣ|ಲಘು|ಗುರು" },
            { "ಹರಿಣಿ", "ನಗಣ|ಸಗಣ|ಮಗಣ|ರಗಣ|ಸಗಣ|ಲಘು|ಗುರು" }
        };

        UddishtaPratyaya uddishtaPratyaya = new UddishtaPratyaya();

        public AksharaGana()
        {

        }

        /// <summary>
        /// The gana formula of the last vritta named, or null. Cleared at the start of each call.
        /// </summary>
        public string VrittaSuthra { get; private set; }

        /// <summary>
        /// Names the vritta whose formula every paada matches exactly, or returns null and marks
        /// nothing, so that MatraGana and AmshaGana can try the same Padya.
        /// </summary>
        public string AksharaGanaLakshana(List<List<Akshara>> Padya)
        {
            VrittaSuthra = null;
            List<string> GanaSamuha = getGanaSamuha(Padya);
            if (GanaSamuha.Distinct().Count() != 1)
                return null;

            string Suthra = uddishtaPratyaya.getGana(GanaSamuha[0]);
            string VrittaHesaru = VrittaLakshana.FirstOrDefault(vritta => vritta.Value == Suthra).Key;
            if (VrittaHesaru != null)
            {
                VrittaSuthra = Suthra;
                AppendAksharaGana(Padya);
            }
            return VrittaHesaru;
        }

        /// <summary>
        /// For a verse that no named vritta fits: a sama verse (every paada alike) or an
        /// ardhasama verse (odd paadas alike, even paadas alike) is named by its chandas and the
        /// pattern's serial number, with its ganas. Any other verse returns null.
        /// </summary>
        public string ValidateItareArdhaSamaGanaLakshana(List<List<Akshara>> Padya)
        {
            VrittaSuthra = null;
            List<string> GanaSamuha = getGanaSamuha(Padya);
            List<string> Vishama = GanaSamuha.Where((Paada, ndx) => ndx % 2 == 0).Distinct().ToList();
            List<string> Sama = GanaSamuha.Where((Paada, ndx) => ndx % 2 == 1).Distinct().ToList();
            if (Vishama.Count != 1 || Sama.Count > 1 || GanaSamuha.Any(Paada => Paada.Length == 0 || Paada.Length > ChandassuHesarugalu.Length))
                return null;

            string VrittaHesaru = getKramaVritta(Vishama[0]);
            if (Sama.Count == 1 && Sama[0] != Vishama[0])
                VrittaHesaru = "ಅರ್ಧಸಮ : " + VrittaHesaru + " / " + getKramaVritta(Sama[0]);
            AppendAksharaGana(Padya);
            return VrittaHesaru;
        }

        /// <summary>
        /// Names the vritta of aksharaCount syllables whose pattern is prastara, as
        /// UddishtaPratyaya.getPrastara writes it ("_ ∪ _ "). Returns null for null or an unnamed
        /// pattern.
        /// </summary>
        public string matchKramaSankye(int aksharaCount, string prastara)
        {
            if (prastara == null || prastara.Count(ch => ch == '_' || ch == '∪') != aksharaCount)
                return null;
            string Suthra = uddishtaPratyaya.getGana(prastara);
            return VrittaLakshana.FirstOrDefault(vritta => vritta.Value == Suthra).Key;
        }

        /// <summary>
        /// One '∪'/'_' string a paada, skipping aksharas whose Matre is '\0' (half consonants).
        /// </summary>
        private List<string> getGanaSamuha(List<List<Akshara>> Padya)
        {
            List<string> GanaSamuha = new List<string>();
            foreach (List<Akshara> Paada in Padya)
                GanaSamuha.Add(new string(Paada.Where(varna => varna.Matre != 0).Select(varna => varna.Matre).ToArray()));
            return GanaSamuha;
        }

        /// <summary>
        /// Example: eleven long syllables give "ತ್ರಿಷ್ಟುಪ್ 1 (ಮಗಣ|ಮಗಣ|ಮಗಣ|ಗುರು|ಗುರು)".
        /// </summary>
        private string getKramaVritta(string Matregalu)
        {
            return ChandassuHesarugalu[Matregalu.Length - 1] + " " + uddishtaPratyaya.getKramaSankye(Matregalu) + " (" + uddishtaPratyaya.getGana(Matregalu) + ")";
        }

        /// <summary>
        /// Marks the gana ends as the siblings do: after every third syllable and after each
        /// left-over single syllable, never on the line's last syllable, and on the following half
        /// consonant when one follows.
        /// </summary>
        private void AppendAksharaGana(List<List<Akshara>> Padya)
        {
            foreach (List<Akshara> Paada in Padya)
            {
                int AksharaSankye = Paada.Count(varna => varna.Matre != 0);
                int GanagalaKone = AksharaSankye - AksharaSankye % 3;
                int mode = 0;
                for (int ndx = 0; ndx < Paada.Count - 1; ndx++)
                {
                    if (Paada[ndx].Matre == 0)
                        continue;
                    mode++;
                    if (mode < AksharaSankye && (mode % 3 == 0 || mode > GanagalaKone))
                    {
                        if (Paada[ndx + 1].IsArdhaVyanjana)
                            Paada[ndx + 1].IsGanadaKoneyakshara = true;
                        else
                            Paada[ndx].IsGanadaKoneyakshara = true;
                    }
                }
            }
        }
    }
}
