/*
 * Connects Word actions to the Kannada grammar and prosody engines. Most public methods read the
 * selection through CharanaSelect, pass the text to an analyser such as Sandhi, Chandassu, Praasa,
 * Vibhajane or ChandassuVaidika, and type the returned text back at the selection. Analysis output
 * goes below the selection: it is collapsed to its end and two paragraph breaks are added first.
 * Sandhi and split results are typed at the selection without that step. Two methods take their
 * input from dialog forms, one writes enumerated patterns to text files, and one deletes a marked
 * analysis block from the active document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using ಛಂಧಸ್ಸು;
using Microsoft.Office.Interop.Word;
using ವ್ಯಾಕರಣ.Properties;
using ವ್ಯಾಕರಣ.FormsControls;
using Word = Microsoft.Office.Interop.Word;
using MessageBox = System.Windows.MessageBox;

namespace ವ್ಯಾಕರಣ
{
    public class ModifyDocument
    {
        /// <summary>
        /// Substrings that mark a word as Sanskrit for Sandisu and Vibhajisu. The test is a plain
        /// substring match, so one such letter anywhere is enough. It counts only when the
        /// chkSanskrit setting is on.
        /// </summary>
        readonly string[] SamskritaAkshara = new string[] { "ಋ", "ಷ", "ಶ", "ಕ್ಷ", "ಜ್ಞ", "ತ್ರ", "ಃ", "ಸ್ತ್ರೀ", "ಸ್ತ್ರ", "ೃ" };
        public ModifyDocument()
        {

        }
        /// <summary>
        /// Returns the selected text with one trailing carriage return removed, so a selection that
        /// runs to a paragraph end does not pass the paragraph mark to the analysers. Text ending
        /// in two paragraph marks keeps one of them. An empty string comes back when there is no
        /// selection, and every caller treats that as nothing selected.
        /// </summary>
        private string CharanaSelect()
        {
            Word.Application app = Globals.ThisAddIn.Application;
            string charana = string.Empty;

            Word.Selection selection = app.Selection;
            if (selection != null && selection.Range != null)
            {
                charana = selection.Text;
                if (charana.EndsWith("\r"))
                {
                    string ReplaceTxt = "\r";
                    int ReplaceStart = charana.LastIndexOf(ReplaceTxt);
                    if (ReplaceStart != -1)
                    {
                        charana = charana.Remove(ReplaceStart, ReplaceTxt.Length);
                    }
                }
            }
            return charana;
        }
        /// <summary>
        /// Joins the first two selected words by sandhi and types the result at the selection.
        /// Words are split on spaces and '+', so "ಮರ+ಅನ್ನು ಕಡಿ" gives three parts. The first two go
        /// to Sandhi.Sandhisu, and the third is appended unchanged after a space. Any exception
        /// from the engine is caught and shown in full in a message box instead of reaching Word.
        /// </summary>
        public void Sandisu()
        {
            string charana = CharanaSelect();
            string source = "Kannada";
            bool kannadaAkshara = true;
            bool isSanskrit = Properties.Settings.Default.chkSanskrit;
            if (String.IsNullOrEmpty(charana))
            {
                MessageBox.Show("ದಯವಿಟ್ಟು ಪದಗಳನ್ನು ಆಯ್ಕೆ ಮಾಡಿದ ನಂತರ ಮುಂದುವರೆಸಿ. \n Please select the words before clicking the button.");
                return;
            }
            try
            {
                // RemoveEmptyEntries lets "ಮರ + ಅನ್ನು", with spaces around the plus, still yield
                // exactly two words.
                string[] charanaSlice = charana.Split(new string[] { " ", "+" }, StringSplitOptions.RemoveEmptyEntries);
                if (charanaSlice.Length < 2)
                {
                    MessageBox.Show("ದಯವಿಟ್ಟು 2 ಪದಗಳನ್ನು ಆಯ್ಕೆ ಮಾಡಿದ ನಂತರ ಮುಂದುವರೆಸಿ. \n Please select the words before clicking the button.");
                    return;
                }
                // Only the two words that are joined are checked; words after them are appended
                // without any script check.
                if (!IsKannada(charanaSlice[0]) || !IsKannada(charanaSlice[1]))
                {
                    MessageBox.Show("ಆಯ್ದ ಪದಗಳಲ್ಲಿ ಕನ್ನಡ ಅಕ್ಷರಗಳಿಲ್ಲ. \n Please select the words written in Kannada Script.");
                    return;
                }
                Sandhi sandhi = new Sandhi();
                {
                    // Both flags switch together, and only when a marker is present and the
                    // setting is on; otherwise the defaults of Kannada and true go to the engine.
                    if ((SamskritaAkshara.Any(charanaSlice[0].Contains) || SamskritaAkshara.Any(charanaSlice[1].Contains)) && isSanskrit)
                    {
                        source = "Sanskrit";
                        kannadaAkshara = false;
                    }
                }
                
                
                string FinalText = sandhi.Sandhisu(charanaSlice[0], charanaSlice[1], source, kannadaAkshara);

                if(charanaSlice.Length > 2)
                {
                    for(int padaNum = 2; padaNum < charanaSlice.Length; padaNum++)
                    {
                        FinalText = FinalText + " " + charanaSlice[padaNum];
                    }
                }
                if (!String.IsNullOrEmpty(FinalText))
                {
                    Word.Selection selection = Globals.ThisAddIn.Application.Selection;
                    // The sandhi name is read from the engine after Sandhisu has run, so it
                    // describes this join.
                    if (Settings.Default.AddSandhi)
                        selection.TypeText(FinalText + " [" + sandhi.sandhiHesaru + "]");
                    else
                        selection.TypeText(FinalText);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("error: {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Returns true as soon as one character has a code between 3200 and 61647 inclusive. Mixed
        /// text therefore passes if it holds one such character, and an empty string returns false.
        /// The test compares numeric codes only.
        /// </summary>
        public bool IsKannada(string text)
        {
            bool isKannada = false;

            if (text.Any(c => c >= 3200 && !(c > 61647)))
            {
                isKannada = true;
            }
            return isKannada;
        }

        /// <summary>
        /// Writes the selection back split into aksharas, one output line per input line, with a
        /// space after each akshara. Lines are cut at carriage return, line feed, vertical tab
        /// (Word's manual line break) and the two danda marks. Empty pieces are dropped, so blank
        /// lines and the dandas themselves do not appear in the output.
        /// </summary>
        public void GroupAkshara()
        {
            string charana = CharanaSelect();
            Word.Application app = Globals.ThisAddIn.Application;
            Word.Selection selection = app.Selection;
            if (String.IsNullOrEmpty(charana))
            {
                MessageBox.Show("ದಯವಿಟ್ಟು ಪದಗಳನ್ನು ಆಯ್ಕೆ ಮಾಡಿದ ನಂತರ ಮುಂದುವರೆಸಿ. \n Please select the words before clicking the button.");
                return;
            }
            // For an ordinary text selection the output goes below it. If Word's
            // typing-replaces-selection option is on, the selection is first collapsed to its end
            // so TypeText cannot overwrite the verse. The two paragraph breaks then leave a blank
            // line between the verse and the output.
            if (selection.Type == WdSelectionType.wdSelectionNormal)
            {
                if (app.Options.ReplaceSelection)
                {
                    object collapseEnd = WdCollapseDirection.wdCollapseEnd;
                    selection.Collapse(ref collapseEnd);
                }
                selection.TypeParagraph();
                selection.TypeParagraph();
            }
            string[] charanalu = charana.Split(new char[] { '\r', '\n', '\v', '।', '॥' }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < charanalu.Length; i++)
            {
                foreach (string akshara in Akshara.SplitPada(charanalu[i]))
                {
                    sb.Append(akshara + " ");
                }
                sb.Append("\n");
            }
            selection.TypeText(sb.ToString());

            sb.Clear();
        }
        public void AddChandassu()
        {
            AddChandassuSingle();
        }

        /// <summary>
        /// Types the prosody analysis of the selected verse below it, one returned line per line.
        /// The paragraph breaks are typed before ChandassuShastra runs, so if it returns null they
        /// stay in the document and nothing more is added.
        /// </summary>
        public void AddChandassuSingle()
        {
            Word.Application app = Globals.ThisAddIn.Application;
            Word.Selection selection = app.Selection;
            string charana = CharanaSelect();
            if (String.IsNullOrEmpty(charana))
            {
                MessageBox.Show("ದಯವಿಟ್ಟು ಪದಗಳನ್ನು ಆಯ್ಕೆ ಮಾಡಿದ ನಂತರ ಮುಂದುವರೆಸಿ. \n Please select the words before clicking the button.");
                return;
            }
            if (selection.Type == WdSelectionType.wdSelectionNormal)
            {
                if (app.Options.ReplaceSelection)
                {
                    object collapseEnd = WdCollapseDirection.wdCollapseEnd;
                    selection.Collapse(ref collapseEnd);
                }
                selection.TypeParagraph();
                selection.TypeParagraph();
            }
            Chandassu chandassu = new Chandassu();
            List<string> AksharagaluLines = chandassu.ChandassuShastra(charana);
            if (AksharagaluLines == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            foreach (string line in AksharagaluLines)
            {
                sb.AppendLine(line);
            }
            selection.TypeText(sb.ToString());
            sb.Clear();
            AksharagaluLines.Clear();
        }

        /// <summary>
        /// Same placement and null handling as AddChandassuSingle, with Praasa.PrasaParikshe
        /// producing the lines.
        /// </summary>
        public void AddPrasa()
        {
            Word.Application app = Globals.ThisAddIn.Application;
            Word.Selection selection = app.Selection;
            string charana = CharanaSelect();
            if (String.IsNullOrEmpty(charana))
            {
                MessageBox.Show("ದಯವಿಟ್ಟು ಪದಗಳನ್ನು ಆಯ್ಕೆ ಮಾಡಿದ ನಂತರ ಮುಂದುವರೆಸಿ. \n Please select the words before clicking the button.");
                return;
            }
            if (selection.Type == WdSelectionType.wdSelectionNormal)
            {
                if (app.Options.ReplaceSelection)
                {
                    object collapseEnd = WdCollapseDirection.wdCollapseEnd;
                    selection.Collapse(ref collapseEnd);
                }
                selection.TypeParagraph();
                selection.TypeParagraph();
            }
            Praasa Praasa = new Praasa();
            List<string> AksharagaluLines = Praasa.PrasaParikshe(charana);
            if (AksharagaluLines == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            foreach (string line in AksharagaluLines)
            {
                sb.AppendLine(line);
            }
            selection.TypeText(sb.ToString());
            sb.Clear();
            AksharagaluLines.Clear();
        }

        /// <summary>
        /// Splits the selected text into its words with Vibhajane and types the result at the
        /// selection without collapsing it, so with the replace-selection option on the original
        /// text is replaced. Unlike Sandisu, the Sanskrit test covers the whole selection at once,
        /// and no Kannada-script check is made.
        /// </summary>
        public void Vibhajisu()
        {
            string charana = CharanaSelect();
            string source = "Kannada";
            bool kannadaAkshara = true;
            bool isSanskrit = Properties.Settings.Default.chkSanskrit;
            Word.Selection selection = Globals.ThisAddIn.Application.Selection;

            if (String.IsNullOrEmpty(charana))
            {
                MessageBox.Show("ದಯವಿಟ್ಟು ಪದಗಳನ್ನು ಆಯ್ಕೆ ಮಾಡಿದ ನಂತರ ಮುಂದುವರೆಸಿ. \n Please select the words before clicking the button.");
                return;
            }
            if (SamskritaAkshara.Any(charana.Contains) && isSanskrit)
            {
                source = "Sanskrit";
                kannadaAkshara = false;
            }

            // Do the vibhajane and return the final_text
            Vibhajane vibhajane = new Vibhajane();
            string FinalText = vibhajane.VibhajisidaPadagalu(charana, source, kannadaAkshara);

            if (FinalText == null)
            {
                return;
            }

            selection.TypeText(FinalText);

        }
        /// <summary>
        /// Shows the Meru prastara dialog and, only when it closes with OK, types the pattern built
        /// from its letter count and metre name after a line break. The form's letter count is cast
        /// to int first.
        /// </summary>
        public void addMeruPrastara()
        {
            using (FormMeruPrastara form = new FormMeruPrastara())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Word.Selection selection = Globals.ThisAddIn.Application.Selection;
                    MeruPrastaara meruPrastaara = new MeruPrastaara();

                    int aksharaCount = (int)form.aksharaCount;
                    string chandassu = form.chandassu;
                    string FinalText = "\n" + meruPrastaara.getMeruPrastara(aksharaCount, chandassu);

                    if (FinalText == null)
                    {
                        return;
                    }

                    selection.TypeText(FinalText);
                }
            }
        }
        /// <summary>
        /// Vedic-metre counterpart of AddChandassuSingle, with the same placement below the
        /// selection and the same handling of a null result.
        /// </summary>
        public void addVaidikaChandassu()
        {
            Word.Application app = Globals.ThisAddIn.Application;
            Word.Selection selection = app.Selection;
            string charana = CharanaSelect();
            if (String.IsNullOrEmpty(charana))
            {
                MessageBox.Show("ದಯವಿಟ್ಟು ಪದಗಳನ್ನು ಆಯ್ಕೆ ಮಾಡಿದ ನಂತರ ಮುಂದುವರೆಸಿ. \n Please select the words before clicking the button.");
                return;
            }
            if (selection.Type == WdSelectionType.wdSelectionNormal)
            {
                if (app.Options.ReplaceSelection)
                {
                    object collapseEnd = WdCollapseDirection.wdCollapseEnd;
                    selection.Collapse(ref collapseEnd);
                }
                selection.TypeParagraph();
                selection.TypeParagraph();
            }
            ChandassuVaidika chandassu = new ChandassuVaidika();
            List<string> AksharagaluLines = chandassu.vaidikaChandassuShastra(charana);
            if (AksharagaluLines == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            foreach (string line in AksharagaluLines)
            {
                sb.AppendLine(line);
            }
            selection.TypeText(sb.ToString());
            sb.Clear();
            AksharagaluLines.Clear();
        }
        /// <summary>
        /// Takes a serial number and letter count from the HosaVruttagaLu dialog and builds the
        /// laghu-guru pattern at that position with getPrastara. It then derives the gana grouping
        /// and looks up a named metre with that pattern. The selection is collapsed and set to zero
        /// paragraph spacing and single line spacing so the typed lines sit close together. Each
        /// line starts with a line break, and the metre name appears only when a match was found.
        /// </summary>
        public void calculateUddhistaPratyaya()
        {
            using (HosaVruttagaLu form = new HosaVruttagaLu())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    int kramaSankye = (int)form.kramaSankye;
                    int aksharaCount = (int)form.aksharaCount;
                    string chandassu = form.chandassu;
                    string prastara = "";
                    string extractedChanda = "";

                    Word.Selection selection = Globals.ThisAddIn.Application.Selection;
                    selection.Collapse(Word.WdCollapseDirection.wdCollapseEnd);

                    selection.ParagraphFormat.SpaceBefore = 0;
                    selection.ParagraphFormat.SpaceBeforeAuto = 0;
                    selection.ParagraphFormat.SpaceAfter = 0;
                    selection.ParagraphFormat.SpaceAfterAuto = 0;
                    selection.ParagraphFormat.LineSpacingRule = WdLineSpacing.wdLineSpaceSingle;

                    UddishtaPratyaya uddishtaPratyaya = new UddishtaPratyaya();
                    prastara = uddishtaPratyaya.getPrastara(kramaSankye, aksharaCount);
                    extractedChanda = uddishtaPratyaya.getGana(prastara);

                    AksharaGana aksharaGana = new AksharaGana();
                    string vrittahesaru = aksharaGana.matchKramaSankye(aksharaCount, prastara);

                    if (prastara == null)
                    {
                        return;
                    }
                    selection.TypeText("\n" + "ಛಂದಸ್ಸು : " + chandassu);
                    selection.TypeText("\n" + "ಅಕ್ಷರಗಳು : " + aksharaCount.ToString());
                    selection.TypeText("\n" + "ಕ್ರಮಸಂಖ್ಯೆ : " + kramaSankye.ToString());
                    if (vrittahesaru != null)
                    {
                        selection.TypeText("\n" + "ವೃತ್ತದ ಹೆಸರು : " + vrittahesaru);
                    }
                    selection.TypeText("\n" + extractedChanda);
                    selection.TypeText("\n" + prastara);
                }
            }
        }
        /// <summary>
        /// Enumerates every pattern for letter counts 1 to 26 and writes one numbered text file per
        /// count into a fixed directory. A count of n gives 2^n serial numbers: 3 letters give 8
        /// lines, and 26 letters give 67,108,864. The builder is written out every 100,000 entries
        /// so it never holds a whole file.
        /// </summary>
        public void calculateUddhistaPratyaya1()
        {
            string prastara = "";
            StringBuilder sb = new StringBuilder();

            Word.Selection selection = Globals.ThisAddIn.Application.Selection;
            selection.Collapse(Word.WdCollapseDirection.wdCollapseEnd);

            selection.ParagraphFormat.SpaceBefore = 0;
            selection.ParagraphFormat.SpaceBeforeAuto = 0;
            selection.ParagraphFormat.SpaceAfter = 0;
            selection.ParagraphFormat.SpaceAfterAuto = 0;
            selection.ParagraphFormat.LineSpacingRule = WdLineSpacing.wdLineSpaceSingle;

            UddishtaPratyaya uddishtaPratyaya = new UddishtaPratyaya();
            Directory.CreateDirectory("D:\\02_Projects\\Data\\Kavana");
            for (var j = 0; j < 26; j++)
            {
                using (StreamWriter sw = new StreamWriter("D:\\02_Projects\\Data\\Kavana\\Chandassu_" + Convert.ToString(j + 1) + ".txt"))
                {
                    sb.Append("\n" + "================= " + Convert.ToString(j + 1) + " ಅಕ್ಷರ =======================");
                    // The bound is a double from Math.Pow and the counter is a long. Serial
                    // numbers go to getPrastara as kramaSankye + 1, so they are 1-based.
                    for (long kramaSankye = 0; kramaSankye < Math.Pow(2, j + 1); kramaSankye++)
                    {
                        prastara = uddishtaPratyaya.getPrastara(kramaSankye + 1, j + 1);
                        // A null pattern ends the whole run at once. Text still in the builder is
                        // not written, the using block closes the current file, and the completion
                        // message is skipped.
                        if (prastara == null)
                        {
                            return;
                        }
                        sb.Append("\n" + Convert.ToString(kramaSankye + 1) + "." + prastara);
                        if ((kramaSankye + 1) % 100000 == 0)
                        {
                            sw.WriteLine(sb.ToString());
                            sb.Clear();
                        }
                    }
                    sw.WriteLine(sb.ToString());
                    sb.Clear();
                }
            }
            MessageBox.Show("Data Extracted");
        }



        /// <summary>
        /// Deletes the first analysis block in the active document, from its opening marker through
        /// its closing marker, plus the two characters before it. A successful Find.Execute moves
        /// range c onto the matched text, so a copy is kept as the block start. c is then collapsed
        /// past the opening marker and stretched to the document end, so the closing marker is
        /// searched only after it. If either marker is missing, the document is unchanged.
        /// </summary>
        public void CleanVishleshane()
        {
            Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;

            Word.Range a;
            Word.Range c = doc.Content;
            Object Missing = System.Type.Missing;
            Object Collapse = Word.WdCollapseDirection.wdCollapseEnd;

            if (c.Find.Execute("===============ವಿಶ್ಲೇಷಣೆ========================", ref Missing, ref Missing,
            ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing,
            ref Missing, ref Missing, ref Missing, ref Missing))
            {
                a = c.Duplicate;
                c.Collapse(ref Collapse);
                c.End = doc.Content.End;

                if (c.Find.Execute("==============ವಿಶ್ಲೇಷಣೆ ಮುಕ್ತಾಯ===================", ref Missing, ref Missing,
                ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing,
                ref Missing, ref Missing, ref Missing, ref Missing))
                {
                    a.End = c.End;
                    a.Delete(ref Missing, ref Missing);
                    // After the delete, a is collapsed where the block was. Moving its start back
                    // two characters and deleting removes the two characters that came before the
                    // block.
                    a.MoveStart(Word.WdUnits.wdCharacter, -2);
                    a.Delete(Word.WdUnits.wdCharacter, 2);
                }
            }
        }
    }
}
