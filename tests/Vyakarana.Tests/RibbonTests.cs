using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Xunit;
using ವ್ಯಾಕರಣ;
using Word = Microsoft.Office.Interop.Word;

/// <summary>The add-in as Word starts it: ThisAddIn with Word's Application, then the ribbon.</summary>
public class RibbonTests
{
    class RibbonControl : IRibbonControl
    {
        public string Id { get; set; }
    }

    [Fact]
    public void EveryControlNamesACallbackOfTheRibbon()
    {
        Ribbon ribbon = (Ribbon)new ThisAddIn(new Word.Application("")).CreateRibbonExtensibilityObject();
        XDocument customUI = XDocument.Parse(ribbon.GetCustomUI("Microsoft.Word.Document"));
        var callbacks = customUI.Descendants().SelectMany(control => control.Attributes().Where(attribute => attribute.Name.LocalName.StartsWith("on") || attribute.Name.LocalName.StartsWith("get")));
        Assert.Equal(26, callbacks.Count());
        Assert.All(callbacks, callback => Assert.NotNull(typeof(Ribbon).GetMethod(callback.Value)));
    }

    [Fact]
    public void CleanVishleshaneRemovesTheAnalysisBlock()
    {
        string verse = "ಕವನ ಬರೆದ\rಬರಲಿ ಬೇಗ\r";
        string block = "\r===============ವಿಶ್ಲೇಷಣೆ========================\r[ಚೌಪದಿ]\r==============ವಿಶ್ಲೇಷಣೆ ಮುಕ್ತಾಯ===================\r";
        Word.Application application = new Word.Application(verse + block);
        Ribbon ribbon = (Ribbon)new ThisAddIn(application).CreateRibbonExtensibilityObject();
        ribbon.CleanVishleshane(new RibbonControl { Id = "CleanVishleshane" });
        Assert.Equal(verse, application.ActiveDocument.ToString());

        application = new Word.Application(verse + "\r===============ವಿಶ್ಲೇಷಣೆ========================\r[ಚೌಪದಿ]\r");
        ribbon = (Ribbon)new ThisAddIn(application).CreateRibbonExtensibilityObject();
        ribbon.CleanVishleshane(new RibbonControl { Id = "CleanVishleshane" });
        Assert.Equal(verse + "\r===============ವಿಶ್ಲೇಷಣೆ========================\r[ಚೌಪದಿ]\r", application.ActiveDocument.ToString());
    }
}
