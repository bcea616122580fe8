/*
 * Drives the add-in the way Word starts it: builds ThisAddIn over a Word application holding given
 * text, asks it for its ribbon, then calls ribbon callbacks directly and checks the document text
 * afterwards. Forms that a callback opens are answered through Helpers.Answer, which is set up
 * before the callback runs so the reply is ready when the form shows.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Xunit;
using ವ್ಯಾಕರಣ;
using ವ್ಯಾಕರಣ.FormsControls;
using Word = Microsoft.Office.Interop.Word;

/// <summary>The add-in as Word starts it: ThisAddIn with Word's Application, then the ribbon.</summary>
public class RibbonTests
{
    /// <summary>
    /// The smallest IRibbonControl the callbacks accept; only Id is filled in, matching the
    /// callback's own name.
    /// </summary>
    class RibbonControl : IRibbonControl
    {
        public string Id { get; set; }
    }

    static Ribbon Start(Word.Application application)
    {
        // CreateRibbonExtensibilityObject returns the ribbon interface, so the cast to Ribbon is
        // what lets the tests call callbacks by name.
        return (Ribbon)new ThisAddIn(application).CreateRibbonExtensibilityObject();
    }

    [Fact]
    public void EveryControlNamesACallbackOfTheRibbon()
    {
        Ribbon ribbon = Start(new Word.Application(""));
        XDocument customUI = XDocument.Parse(ribbon.GetCustomUI("Microsoft.Word.Document"));
        // Every attribute whose local name begins with "on" or "get" counts as a callback
        // reference, on any element of the custom UI XML.
        var callbacks = customUI.Descendants().SelectMany(control => control.Attributes().Where(attribute => attribute.Name.LocalName.StartsWith("on") || attribute.Name.LocalName.StartsWith("get")));
        // Pins the callback total, so adding or removing a ribbon button means updating this
        // count.
        Assert.Equal(26, callbacks.Count());
        // Type.GetMethod with only a name finds public methods, so each callback must be a public
        // method of Ribbon.
        Assert.All(callbacks, callback => Assert.NotNull(typeof(Ribbon).GetMethod(callback.Value)));
    }

    [Fact]
    public void CleanVishleshaneRemovesTheAnalysisBlock()
    {
        string verse = "ಕವನ ಬರೆದ\rಬರಲಿ ಬೇಗ\r";
        string block = "\r===============ವಿಶ್ಲೇಷಣೆ========================\r[ಚೌಪದಿ]\r==============ವಿಶ್ಲೇಷಣೆ ಮುಕ್ತಾಯ===================\r";
        Word.Application application = new Word.Application(verse + block);
        Ribbon ribbon = Start(application);
        ribbon.CleanVishleshane(new RibbonControl { Id = "CleanVishleshane" });
        Assert.Equal(verse, application.ActiveDocument.ToString());

        // Without the closing marker line the block is left in place and the document stays as it
        // was.
        application = new Word.Application(verse + "\r===============ವಿಶ್ಲೇಷಣೆ========================\r[ಚೌಪದಿ]\r");
        ribbon = Start(application);
        ribbon.CleanVishleshane(new RibbonControl { Id = "CleanVishleshane" });
        Assert.Equal(verse + "\r===============ವಿಶ್ಲೇಷಣೆ========================\r[ಚೌಪದಿ]\r", application.ActiveDocument.ToString());
    }

    [Fact]
    public void AddMeruPrastaraAsksTheCountAndDrawsTheTriangle()
    {
        Word.Application application = new Word.Application("");
        // Cancelling the count form must leave the empty document untouched.
        Helpers.Answer<FormMeruPrastara>(form => Helpers.Click(form, "btnCancel"));
        Start(application).addMeruPrastara(new RibbonControl { Id = "addMeruPrastara" });
        Assert.Equal("", application.ActiveDocument.ToString());

        Helpers.Answer<FormMeruPrastara>(form =>
        {
            Helpers.SetValue(form, "numAksharaCount", 4);
            Helpers.Click(form, "btnOK");
        });
        Start(application).addMeruPrastara(new RibbonControl { Id = "addMeruPrastara" });
        string text = application.ActiveDocument.ToString();
        Assert.Contains("ಛಂದಸ್ಸು : ಪ್ರತಿಷ್ಠ\nಅಕ್ಷರಗಳು : 4\n", text);
        // Row 4 of the triangle is the binomial row 1 4 6 4 1; its sum, 16, is the number of
        // metres asserted below, and the middle 6 is the two-laghu count.
        Assert.Contains("   1   4   6   4   1\n", text);
        Assert.Contains("\nಛಂದಸ್ಸಿನಲ್ಲಿರುವ ವೃತ್ತಗಳು : 16\n", text);
        Assert.Contains("\nದ್ವಿಲಘು ವೃತ್ತಗಳು : 6\n", text);

        ಛಂಧಸ್ಸು.MeruPrastaara meruPrastaara = new ಛಂಧಸ್ಸು.MeruPrastaara();
        // Two calls with the same arguments must give the same text, so the output holds no
        // run-dependent state.
        Assert.Equal(meruPrastaara.getMeruPrastara(4, "ಪ್ರತಿಷ್ಠ"), meruPrastaara.getMeruPrastara(4, "ಪ್ರತಿಷ್ಠ"));
    }

    [Fact]
    public void CalculateUddhistaPratyayaAsksTheCountAndNumberAndWritesThePattern()
    {
        Word.Application application = new Word.Application("ಕವನ\r");
        decimal maximum = 0;
        Helpers.Answer<HosaVruttagaLu>(form =>
        {
            Helpers.SetValue(form, "numAksharaCount", 11);
            // The maximum is read inside the handler, after the count is set, because the form
            // derives it from the count.
            maximum = ((NumericUpDown)form.Controls["numKramaSankye"]).Maximum;
            Helpers.SetValue(form, "numKramaSankye", 357);
            Helpers.Click(form, "btnOK");
        });
        Start(application).calculateUddhistaPratyaya(new RibbonControl { Id = "calculateUddhistaPratyaya" });
        // With 11 letters the maximum is 2^11 = 2048, one pattern for every laghu/guru choice.
        Assert.Equal(2048, maximum);
        // The inserted block starts with "\r\n" after the existing text and uses "\n" between its
        // own lines; each mark in the pattern is followed by a space.
        Assert.Equal("ಕವನ\r\nಛಂದಸ್ಸು : ತ್ರಿಷ್ಟುಪ್\nಅಕ್ಷರಗಳು : 11\nಕ್ರಮಸಂಖ್ಯೆ : 357\nವೃತ್ತದ ಹೆಸರು : ಇಂದ್ರವಜ್ರ\nತಗಣ|ತಗಣ|ಜಗಣ|ಗುರು|ಗುರು\n_ _ ∪ _ _ ∪ ∪ _ ∪ _ _ ",
            application.ActiveDocument.ToString());
    }
}
