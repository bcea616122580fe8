/*
 * Checks sandhi joining and splitting. Join calls Sandhi.Sandhisu for Sanskrit with no prompt.
 * JoinKannada answers the language form and the yes/no form that the Kannada path opens. Both
 * append the rule name that Sandhisu leaves in sandhiHesaru, so it must be read after the call.
 */
using System.Windows.Forms;
using Xunit;
using ವ್ಯಾಕರಣ;
using ವ್ಯಾಕರಣ.FormsControls;

/// <summary>The sandhi and split jobs, called as Sandisu and Vibhajisu call them.</summary>
public class SandhiTests
{
    static string Join(string poorvaPada, string uttaraPada)
    {
        Sandhi sandhi = new Sandhi();
        string joined = sandhi.Sandhisu(poorvaPada, uttaraPada, "Sanskrit", false);
        // sandhiHesaru is set by the Sandhisu call on the same instance, hence a fresh Sandhi per
        // join.
        return joined + " [" + sandhi.sandhiHesaru + "]";
    }

    static string JoinKannada(string poorvaPada, string uttaraPada, string answer, out string shown)
    {
        // Captured inside the yes/no handler and copied out afterwards, since an out parameter
        // cannot be assigned inside the lambda.
        string text = null;
        Helpers.Answer<AydaBashe>(form =>
        {
            Assert.Contains("ಆಯ್ಕೆಯಲ್ಲೊಂದನ್ನು", form.Controls["lblBhashe"].Text);
            Helpers.Click(form, "btnKannada");
        });
        Helpers.Answer<YesNoForm>(form =>
        {
            text = form.Controls["lblOptions"].Text;
            // The clicked button picks which of the two candidate words Sandhisu returns.
            Helpers.Click(form, answer);
        });
        Sandhi sandhi = new Sandhi();
        string joined = sandhi.Sandhisu(poorvaPada, uttaraPada, "Kannada", true);
        shown = text;
        return joined + " [" + sandhi.sandhiHesaru + "]";
    }

    [Fact]
    public void KannadaJoinsAskBeforeAnElision()
    {
        Assert.Equal("ಮಾತಿಲ್ಲ [ಲೋಪ ಸಂಧಿ]", JoinKannada("ಮಾತು", "ಇಲ್ಲ", "btnYes", out string shown));
        Assert.StartsWith("ಅಕ್ಷರ ಲೋಪವಾದಾಗ ಸಂಧಿಸಿದ ಪದ: \"ಮಾತಿಲ್ಲ\"", shown);
        // Answering no gives the ya-insertion form, while the prompt still offered the elided word
        // "ಮನನ್ನು".
        Assert.Equal("ಮನೆಯನ್ನು [ಯ ಕಾರ ಆಗಮ ಸಂಧಿ]", JoinKannada("ಮನೆ", "ಅನ್ನು", "btnNo", out shown));
        Assert.Contains("\"ಮನನ್ನು\"", shown);
    }

    [Fact]
    public void SanskritJoinsFollowTheirRules()
    {
        Assert.Equal("ಮಹರ್ಷಿ [ಗುಣ ಸಂಧಿ]", Join("ಮಹಾ", "ಋಷಿ"));
        Assert.Equal("ಪಿತ್ರಾಜ್ಞೆ [ಯಣ್ ಸಂಧಿ]", Join("ಪಿತೃ", "ಆಜ್ಞೆ"));
        Assert.Equal("ನೀತ್ಯನುಸಾರ [ಯಣ್ ಸಂಧಿ]", Join("ನೀತಿ", "ಅನುಸಾರ"));
        Assert.Equal("ಸ್ವಾಗತ [ಯಣ್ ಸಂಧಿ]", Join("ಸು", "ಆಗತ"));
        Assert.Equal("ಇತ್ಯಾದಿ [ಯಣ್ ಸಂಧಿ]", Join("ಇತಿ", "ಆದಿ"));
        // An empty string is the result when no rule joins the pair.
        Assert.Equal("", new Sandhi().Sandhisu("ಅತಿ", "ಶಯ", "Sanskrit", false));
        Assert.Equal("ಜಗದೀಶ [ಜಶ್ತ್ವ ಸಂಧಿ]", Join("ಜಗತ್", "ಈಶ"));
        Assert.Equal("ಸಚ್ಶಾಸ್ತ್ರ [ಶ್ಚುತ್ವ ಸಂಧಿ]", Join("ಸತ್", "ಶಾಸ್ತ್ರ"));
        Assert.Equal("", new Sandhi().Sandhisu("ದೇವ", "ಒಡೆಯ", "Sanskrit", false));
    }

    [Fact]
    public void VibhajisuUndoesTheJoin()
    {
        Vibhajane vibhajane = new Vibhajane();
        Assert.Equal("ದೇವ ಋಷಿ", vibhajane.VibhajisidaPadagalu("ದೇವರ್ಷಿ", "Sanskrit", false));
        Assert.Equal("ಸೂರ್ಯ ಉದಯ", vibhajane.VibhajisidaPadagalu("ಸೂರ್ಯೋದಯ", "Sanskrit", false));
        Assert.Equal("ಭಾನು ಉದಯ", vibhajane.VibhajisidaPadagalu("ಭಾನೂದಯ", "Sanskrit", false));
        // A word that cannot be split comes back unchanged.
        Assert.Equal("ದೇವ್ಯೈ", vibhajane.VibhajisidaPadagalu("ದೇವ್ಯೈ", "Sanskrit", false));
        Assert.Equal("ಮನೆ ಇಂದ", vibhajane.VibhajisidaPadagalu("ಮನೆಯಿಂದ", "Kannada", false));

        // vibhakti stays null when no case ending is recognised.
        Assert.Null(new Pada("ಕನ್ನಡ").vibhakti);
        Assert.Equal("ಪ್ರಥಮ", new Pada("ಅರಸಂ").vibhakti);
        Assert.Equal("ಷಷ್ಠಿ", new Pada("ಆಕಳ").vibhakti);
    }
}
