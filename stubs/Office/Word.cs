// Stand-in for the parts of Word's object model (Microsoft.Office.Interop.Word) that the add-in calls.
// It holds the document as one text, with "\r" as Word's paragraph mark, and does the real work on it.
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSelectionType { wdSelectionIP = 1, wdSelectionNormal = 2 }

    public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }

    public enum WdLineSpacing { wdLineSpaceSingle = 0 }

    public enum WdUnits { wdCharacter = 1 }

    public class Options
    {
        public bool ReplaceSelection { get; set; } = true;
    }

    public class Application
    {
        public Application(string text)
        {
            ActiveDocument = new Document(text);
            Selection = new Selection(ActiveDocument, Options) { End = text.Length };
        }

        public Document ActiveDocument { get; }
        public Selection Selection { get; }
        public Options Options { get; } = new Options();
    }

    public class Document
    {
        internal readonly StringBuilder Text;

        public Document(string text)
        {
            Text = new StringBuilder(text);
        }

        /// <summary>
        /// This range covers exactly the text given. In Word a document always ends with a
        /// paragraph mark that Content includes, but here the text need not end with "\r".
        /// </summary>
        public Range Content => new Range(this, 0, Text.Length);

        public override string ToString() => Text.ToString();
    }

    public class Range
    {
        readonly Document document;

        internal Range(Document document, int start, int end)
        {
            this.document = document;
            Start = start;
            End = end;
        }

        public int Start { get; set; }
        public int End { get; set; }
        internal string Text => document.Text.ToString(Start, End - Start);
        public Range Duplicate => new Range(document, Start, End);
        public Find Find => new Find(this);

        public void Collapse(ref object Direction)
        {
            if ((WdCollapseDirection)Direction == WdCollapseDirection.wdCollapseEnd)
                Start = End;
            else
                End = Start;
        }

        /// <summary>
        /// Unit and Count are ignored here: this deletes the range and nothing more. Word's Delete
        /// on a collapsed range removes Count units after it instead.
        /// </summary>
        public void Delete(ref object Unit, ref object Count)
        {
            document.Text.Remove(Start, End - Start);
            End = Start;
        }

        /// <summary>Deletes the range, or Count characters after it when it is collapsed.</summary>
        public void Delete(object Unit, object Count)
        {
            if (Start == End)
                End = System.Math.Min(Start + (int)Count, document.Text.Length);
            object missing = null;
            Delete(ref missing, ref missing);
        }

        /// <summary>
        /// Unit is ignored and Count is taken as characters. Word's MoveStart returns how many
        /// units it moved; this one returns nothing.
        /// </summary>
        public void MoveStart(object Unit, object Count)
        {
            Start = System.Math.Max(0, Start + (int)Count);
        }
    }

    public class Find
    {
        readonly Range range;

        internal Find(Range range)
        {
            this.range = range;
        }

        /// <summary>Searches the range for FindText; on a hit the range becomes the hit. The other arguments are ignored.</summary>
        public bool Execute(object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            int hit = range.Text.IndexOf((string)FindText, System.StringComparison.Ordinal);
            if (hit < 0)
                return false;
            range.Start += hit;
            range.End = range.Start + ((string)FindText).Length;
            return true;
        }
    }

    /// <summary>
    /// These values are only stored. Setting them changes nothing in the text, whereas in Word they
    /// format the paragraphs.
    /// </summary>
    public class ParagraphFormat
    {
        public float SpaceBefore { get; set; }
        public int SpaceBeforeAuto { get; set; }
        public float SpaceAfter { get; set; }
        public int SpaceAfterAuto { get; set; }
        public WdLineSpacing LineSpacingRule { get; set; }
    }

    public class Selection
    {
        readonly Document document;
        readonly Options options;

        internal Selection(Document document, Options options)
        {
            this.document = document;
            this.options = options;
        }

        internal int Start { get; set; }
        internal int End { get; set; }

        public string Text => Range.Text;
        public Range Range => new Range(document, Start, End);
        public WdSelectionType Type => Start == End ? WdSelectionType.wdSelectionIP : WdSelectionType.wdSelectionNormal;
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        public void Collapse(ref object Direction)
        {
            if ((WdCollapseDirection)Direction == WdCollapseDirection.wdCollapseEnd)
                Start = End;
            else
                End = Start;
        }

        public void Collapse(object Direction)
        {
            Collapse(ref Direction);
        }

        public void TypeParagraph()
        {
            TypeText("\r");
        }

        /// <summary>Replaces the selection when ReplaceSelection is on, else types before it; the cursor ends after the text.</summary>
        public void TypeText(string Text)
        {
            if (options.ReplaceSelection)
                document.Text.Remove(Start, End - Start);
            document.Text.Insert(Start, Text);
            Start += Text.Length;
            End = Start;
        }
    }
}
