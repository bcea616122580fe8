/*
 * Checks the metre job's options and its matra and amsha recognisers through
 * Chandassu.ChandassuShastra. Verses are built from lines joined with "\r", with Repeat used for
 * long ragales and kadavakas. Each table names only verses of its own line count and order;
 * anything else gives a notice that starts "[ಸೂಚನೆ".
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ಛಂಧಸ್ಸು;

/// <summary>The metre job's option rules and its matra and amsha recognisers, through Chandassu.</summary>
public class MetreTests
{
    static List<string> Chandassu(string[] lines, params string[] settings)
    {
        Helpers.Settings(settings);
        return new Chandassu().ChandassuShastra(string.Join("\r", lines));
    }

    static string[] Repeat(int times, params string[] lines)
    {
        // The whole group is repeated, not each line. For example, Repeat(2, a, b) gives a, b, a,
        // b.
        return Enumerable.Repeat(lines, times).SelectMany(pair => pair).ToArray();
    }

    [Fact]
    public void OptionRulesDecideTheLengthOfASyllable()
    {
        string[] bhamini = { "ಶ್ರೀವನಿತೆಯರಸನೆ ವಿಮಲ ರಾ", "ಜೀವಪೀಠನ ಪಿತನೆ ಜಗಕತಿ", "ಪಾವನನೆ ಸನಕಾದಿ ಸಜ್ಜನ ನಿಕರ ದಾತಾರ",
            "ರಾವಣಾಸುರ ಮಥನ ಶ್ರೀಹರಿ", "ಭಾವಜನ ಪಿತ ಕರುಣ ಸಾಗರ", "ಕಾವುದಾನತಜನವ ಗದುಗಿನ ವೀರನಾರಯಣ" };
        // The same six lines are named with either chkPoorvaDwitva or chkChandassuMain set.
        Assert.Equal("[ಭಾಮಿನಿ ಷಟ್ಪದಿ]", Chandassu(bhamini, "chkPoorvaDwitva")[1]);
        List<string> report = Chandassu(bhamini, "chkChandassuMain");
        Assert.Equal("[ಭಾಮಿನಿ ಷಟ್ಪದಿ]", report[1]);
        // The second-last report line says whether a doubling at a word's end was used.
        Assert.Equal("ಪೂರ್ವಾಂತ್ಯ ದ್ವಿತ್ವ : ಬಳಸಿದೆ", report[report.Count - 2].Trim());

        string[] lalita = { "ಹೂವಿನಲಿ ಜೇನಿರಲು ದುಂಬಿಗಳು ಹಾಡಿರಲು", "ಮಾವಿನಲಿ ಕೋಗಿಲೆಯು ಕೂಗುತಿರೆ ಸೊಗಸಿನಲಿ",
            "ಕಾನನದ ನಡುವಿನಲಿ ಹರಿಯುತಿಹ ಹೊಳೆಯಲ್ಲಿ।", "ಸ್ನೇಹದಲಿ ತೀರದಲಿ ತಂಗಾಳಿ ಬೀಸುತಿರೆ" };
        Assert.Equal("[ಲಲಿತ ರಗಳೆ]", Chandassu(lalita)[1]);

        lalita[0] = "ಬಾನಿನಲಿ ಬೆಳ್ದಿಂಗಳ ನಗುತಲಿರೆ ತಾರೆಗಳು";
        report = Chandassu(lalita, "chkShitilaDwitva");
        Assert.Equal("[ಲಲಿತ ರಗಳೆ]", report[1]);
        Assert.Equal("ಬಾನಿನಲಿ | ಬೆಳ್ದಿಂಗಳ | ನಗುತಲಿರೆ | ತಾರೆಗಳು", report[4]);
    }

    [Fact]
    public void MatraGanaTablesNameOnlyVersesOfTheirLineCount()
    {
        string udgiti1 = "ಕಾಕಾ ಕಾಕಾ ಕಾಕಾ ಕಾಕಾ ಕಾಕಾ ಕ ಕಾಕಾ ಕಾ", udgiti2 = "ಕಾಕಾ ಕಾಕಾ ಕಾಕಾ ಕಾಕಾ ಕಾಕಾ ಕಕಾಕ ಕಾಕಾ ಕಾ";
        // Two udgiti lines are named plainly. The same verse split into four lines is named as the
        // 4-pada form.
        Assert.Equal("[ಉದ್ಗೀತಿ]", Chandassu(new[] { udgiti1, udgiti2 })[1]);
        Assert.Equal("[ಉದ್ಗೀತಿ: 4 ಪಾದ]", Chandassu(new[] { "ಕಾಕಾ ಕಾಕಾ ಕಾಕಾ", "ಕಾಕಾ ಕಾಕಾ ಕ ಕಾಕಾ ಕಾ", "ಕಾಕಾ ಕಾಕಾ ಕಾಕಾ", "ಕಾಕಾ ಕಾಕಾ ಕಕಾಕ ಕಾಕಾ ಕಾ" })[1]);
        // Two short lines, or the udgiti pair given twice, do not match any line count in the
        // table.
        Assert.StartsWith("[ಸೂಚನೆ", Chandassu(new[] { "ಕಾಕಾ ಕಾಕಾ ಕಾಕಾ", "ಕಾಕಾ ಕಾಕಾ ಕ ಕಾಕಾ ಕಾ" })[1]);
        Assert.StartsWith("[ಸೂಚನೆ", Chandassu(Repeat(2, udgiti1, udgiti2))[1]);

        string choupadi = "ಬಾನಿನಲಿ ಹಾರುತಿಹ ಹಕ್ಕಿಗಳ ಸಾಲು";
        // A choupadi needs exactly four lines: eight or three give a notice.
        Assert.StartsWith("[ಸೂಚನೆ", Chandassu(Repeat(8, choupadi))[1]);
        Assert.StartsWith("[ಸೂಚನೆ", Chandassu(Repeat(3, choupadi))[1]);

        // Sixteen lines are named by the pattern their lines share. Here two verses differing only
        // in their ending words get different kadavaka names.
        Assert.Equal("[ಮಂದಾನಿಲ ರಗಳೆ]", Chandassu(Repeat(8, "ಕನ್ನಡ ನಾಡಿನ ಸೊಗಸನು ನೋಡಿರಿ", "ಮನ್ನಣೆ ಗೈಯುತ ಹರುಷದಿ ಹಾಡಲು"))[1]);
        Assert.Equal("[ಕಡವಕ :ಪದ್ಧತಿ/ಪದ್ಧಳಿ]", Chandassu(Repeat(8, "ಮನದೊಳು ನೆನೆವುದು ಗುರುವಿನ ಚರಣವ", "ತನುವಿನ ಸೊಗಸಿನ ಕಮಲದ ಸರಸವ"))[1]);
        List<string> report = Chandassu(Repeat(8, "ಕನ್ನಡ ನಾಡಿನ ಸೊಗಸನು ನೋಡಿರಿ", "ಮನ್ನಣೆ ಗೈಯುತ ಹರುಷದಿ ಹಾಡಿರಿ"));
        Assert.Equal("[ಕಡವಕ :ಪಾದಕುಲಕ]", report[1]);
        Assert.Equal("ಮನ್ನಣೆ | ಗೈಯುತ | ಹರುಷದಿ | ಹಾಡಿರಿ", report[6]);

        Assert.StartsWith("[ಸೂಚನೆ", Chandassu(Repeat(2, "ಕಮಲಂ ನಾಡು ಕಾಡು ಬಾನು ಹೂವು ಬೇರು ಮೇರು ಬಾ"))[1]);

        // The two numeric parts of an assembled foot (3+ಗುರು+3) need not have the same shape.
        Assert.Equal("[ಔಪಚ್ಛಂದಸ ಪ್ರವೃತ್ತಕ]", Chandassu(new[] { "ಕಕಾಕಕಕ ಕಾಕಕಾ ಕಕಾ", "ಕಕಕಕಾಕಕಾ ಕಾಕಕಾ ಕಕಾ", "ಕಕಾಕಕಕ ಕಾಕಕಾ ಕಕಾಕಾ", "ಕಕಕಕಾಕಕಾ ಕಾಕಕಾ ಕಕಾಕಾ" })[1]);
        // Only blank lines give null, not a report.
        Assert.Null(Chandassu(new[] { " ", "" }));
    }

    [Fact]
    public void AmshaGanaSplitsEveryMarkOfTheLine()
    {
        // Sangatya alternates long and short lines. In the second verse the short lines are made
        // too long, so it gets a notice instead.
        List<string> report = Chandassu(new[] { "ಹಸುರಿನೊಳ್ ಕೋಗಿಲೆ ಬನದಲಿ ಹಾಡಿತು", "ಮಧುರದ ಗಾನವ ಕೇಳಿ", "ಬಾನಿನ ಮೋಡವು ಮಳೆಯನು ಸುರಿಸಿತು", "ಹಸಿರಿನ ಹೊಲದಲಿ ನಲಿದು" });
        Assert.Equal("[ಸಾಂಗತ್ಯ]", report[1]);
        Assert.Equal("ಹಸುರಿನೊಳ್ | ಕೋಗಿಲೆ | ಬನದಲಿ | ಹಾಡಿತು", report[4]);

        report = Chandassu(new[] { "ಹಸುರಿನ ಕೋಗಿಲೆ ಬನದಲಿ ಹಾಡಿತು", "ಮಧುರದ ಗಾನವ ಕೇಳಿ ಸಂತಸದಿ ನಲಿಯುತ ಕುಣಿದು", "ಬಾನಿನ ಮೋಡವು ಮಳೆಯನು ಸುರಿಸಿತು", "ಹಸಿರಿನ ಹೊಲದಲಿ ನಲಿದು ಸಂತಸದಿ ನಲಿಯುತ ಕುಣಿದು" });
        Assert.StartsWith("[ಸೂಚನೆ", report[1]);
    }
}
