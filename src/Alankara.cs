/*
 * Holds the nine ರಸ names with their ಸ್ಥಾಯಿಭಾವ, colour and deity as four arrays aligned by index,
 * and two private helpers that return a fixed label whatever they are given.
 */
using ಛಂಧಸ್ಸು;

namespace ವ್ಯಾಕರಣ
{
    public class Alankara
    {
        /// <summary>
        /// Entry i of each array belongs to the same ರಸ, and an empty string marks no entry.
        /// </summary>
        string[] ರಸ = new string[] { "ಶೃಂಗಾರ", "ಹಾಸ್ಯ", "ರೌದ್ರ", "ವೀರ", "ಕರುಣಾ", "ಭೀಭತ್ಸ", "ಅದ್ಭುತ", "ಭಯಾನಕ", "ಶಾಂತ" };
        string[] ಸ್ಥಾಯಿಭಾವ = new string[] { "ರತಿ", "ಹಾಸ", "ಕ್ರೋಧ", "ಉತ್ಸಾಹ", "ಶೋಕ", "ಜಿಗುಪ್ಸೆ", "ವಿಸ್ಮಯ", "ಭಯ", "ಶಮ" };
        string[] ಬಣ್ಣ = new string[] { "ನೀಲಿ", "ಬಿಳಿ", "ರಕ್ತ", "ಹೇಮ", "ಕಪೋತ", "ನೀಲಿ", "ಹಳದಿ", "ಕಪ್ಪು", "" };
        string[] ಅದಿದೇವತೆ = new string[] { "ವಿಷ್ಣು", "ಗಣಪತಿ", "ಈಶ್ವರ", "", "ಯಮ", "ಮಹಾಕಾಲ", "", "ಕಾಲದೇವತೆ", "" };
        public Alankara()
        {


        }

        private string AlankaradaVidha(string paada)
        {
            //Assume it to be shabda Alankara
            return "ಶಬ್ದಾಲಂಕಾರ";

        }
        private string ಅರ್ಥಾಲಂಕಾರದವಿಧ()
        {
            string AlankaraVidha = "ಉಪಮಾ ಅಲಂಕಾರ";
            string[] Upamawaachaka = new string[] { "ಅಂತೆ", "ಅಂತಿರೆ", "ಓಲ್" };
            return AlankaraVidha;

        }
    }
}
