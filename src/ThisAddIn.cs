using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;

namespace ವ್ಯಾಕರಣ
{
    /// <summary>
    /// The add-in as Word loads it: it keeps Word's Application, which ModifyDocument reads
    /// through Globals, and creates the ribbon.
    /// </summary>
    public partial class ThisAddIn
    {
        public ThisAddIn(Word.Application application)
        {
            Application = application;
            Globals.ThisAddIn = this;
        }

        public Word.Application Application { get; }

        public Office.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new Ribbon();
        }
    }

    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
