/*
 * Runs each ribbon job through the class it uses, with the arguments that job passes. Syllable
 * grouping, metre, rhyme, joining and splitting words, and Vedic metre each get a test. Sandhi is
 * tested once with a fixed word origin and once with the origin asked through the AydaBashe
 * dialog, answered by Helpers.Answer.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ವ್ಯಾಕರಣ;
using ವ್ಯಾಕರಣ.FormsControls;
using ಛಂಧಸ್ಸು;

/// <summary>One test a job, through the classes that ModifyDocument calls, with its arguments.</summary>
public class JobTests
{
    [Fact]
    public void GroupAksharaSplitsEachLineIntoSyllables()
    {
        string[] charanalu = "ಚಾಗದ ಭೋಗದಕ್ಕರದ\rಗೇಯದ ಗೊಟ್ಟಿಯ".Split('\r');
        // SplitPada returns syllables that keep their word spaces. Joining them with single spaces
        // therefore leaves three spaces at each word boundary.
        string result = string.Join("\n", charanalu.Select(charana => string.Join(" ", Akshara.SplitPada(charana))));
        Assert.Equal(" ಚಾ ಗ ದ   ಭೋ ಗ ದ ಕ್ಕ ರ ದ\n ಗೇ ಯ ದ   ಗೊ ಟ್ಟಿ ಯ", result);
    }

    [Fact]
    public void AddChandassuNamesTheMetre()
    {
        Helpers.Settings();
        List<string> report = new Chandassu().ChandassuShastra("ಬಾನಿನಲಿ ಹಾರುತಿಹ ಹಕ್ಕಿಗಳ ಸಾಲು\rಕಾನನದ ನಡುವಿನಲಿ ಹರಿಯುತಿಹ ಹೊನಲು\rತೆನೆತೆನೆಯ ಹೊಲದಲ್ಲಿ ನಲಿಯುತಿಹ ರೈತ\rಮನೆಮನೆಯ ಅಂಗಳದಿ ಮಕ್ಕಳಾ ಆಟ");
        Assert.Equal("===============ವಿಶ್ಲೇಷಣೆ========================", report[0]);
        Assert.Equal("[ಚೌಪದಿ]", report[1]);
        Assert.Equal("∪ ∪ ∪ ∪ ∪  | ∪ ∪ _ ∪  | ∪ ∪ ∪ ∪ ∪  | _ ∪", report[7].Split('\t')[0].TrimEnd());
        Assert.EndsWith("(18 ಮಾತ್ರೆಗಳು)", report[7]);
        Assert.Equal("ತೆನೆತೆನೆಯ | ಹೊಲದಲ್ಲಿ | ನಲಿಯುತಿಹ | ರೈತ", report[8]);
        // From index 11 come a blank line, the two rhyme lines, the rhythm and the closing line.
        Assert.Equal(new[] { "", "ಆದಿಪ್ರಾಸ    : -", "ಅಂತ್ಯಪ್ರಾಸ  : -", "ಲಯ : ತಾಳಲಯ", "==============ವಿಶ್ಲೇಷಣೆ ಮುಕ್ತಾಯ===================" }, report.Skip(11));
    }

    [Fact]
    public void AddPrasaReportsBothRhymes()
    {
        List<string> report = new Praasa().PrasaParikshe("ಕವನ ಬರೆದ ರಾಮ\rನವಿಲು ಕುಣಿದ ಕಾಮ\rಸವಿದು ನಲಿದ ಭೀಮ");
        Assert.Equal(new[] {
            "===============ವಿಶ್ಲೇಷಣೆ========================",
            "ಆದಿಪ್ರಾಸ    : ವ          --> ಗಜಪ್ರಾಸ",
            "ಅಂತ್ಯಪ್ರಾಸ  : ಮ           --> ಸಿಂಹಪ್ರಾಸ",
            "==============ವಿಶ್ಲೇಷಣೆ ಮುಕ್ತಾಯ===================" }, report);
    }

    [Fact]
    public void SandisuJoinsTwoWords()
    {
        Sandhi sandhi = new Sandhi();
        // The third argument names the words' origin. False for the fourth means no dialog is
        // shown, and the Kannada rule joins ಮಳೆ and ಕಾಲ with ಗ.
        Assert.Equal("ಮಳೆಗಾಲ", sandhi.Sandhisu("ಮಳೆ", "ಕಾಲ", "Kannada", false));
        // sandhiHesaru is only set by the Sandhisu call before it, so it is read afterwards.
        Assert.Equal("ಆದೇಶ ಸಂಧಿ", sandhi.sandhiHesaru);
        Assert.Equal("ದೇವಾಲಯ", new Sandhi().Sandhisu("ದೇವ", "ಆಲಯ", "Sanskrit", false));
    }

    [Fact]
    public void SandisuAsksTheOriginOfTheWords()
    {
        // The queued answer clicks the Sanskrit button when the dialog opens. With true for the
        // last argument, that answer overrides the "Kannada" argument, which is why a savarna
        // deergha join results.
        Helpers.Answer<AydaBashe>(form => Helpers.Click(form, "btnSamskrita"));
        Sandhi sandhi = new Sandhi();
        Assert.Equal("ದೇವಾಲಯ", sandhi.Sandhisu("ದೇವ", "ಆಲಯ", "Kannada", true));
        Assert.Equal("ಸವರ್ಣ ದೀರ್ಘ ಸಂಧಿ", sandhi.sandhiHesaru);
    }

    [Fact]
    public void VibhajisuSplitsACompound()
    {
        // The split words come back joined by one space.
        Assert.Equal("ಮಳೆ ಕಾಲ", new Vibhajane().VibhajisidaPadagalu("ಮಳೆಗಾಲ", "Kannada", false));
    }

    [Fact]
    public void AddVaidikaChandassuNamesGayatri()
    {
        Helpers.Settings();
        List<string> report = new ChandassuVaidika().vaidikaChandassuShastra("ಅಗ್ನಿಮೀಳೇ ಪುರೋಹಿತಂ\rಯಜ್ಞಸ್ಯ ದೇವಮೃತ್ವಿಜಂ\rಹೋತಾರಂ ರತ್ನಧಾತಮಂ");
        Assert.Equal("ವೈದಿಕ ಛಂದಸ್ಸು", report[1]);
        Assert.Equal("[ಗಾಯತ್ರಿ]", report[2]);
        Assert.Equal("ಅಗ್ನಿಮೀಳೇ | ಪುರೋಹಿತಂ", report[5]);
    }
}
