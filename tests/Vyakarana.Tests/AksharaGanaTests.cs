/*
 * Checks the syllable-gana metre recogniser through Chandassu.ChandassuShastra and its report
 * lines. The helper repeats one line four times, joined with "\r" as paragraph marks, so that a
 * single line forms a four-line verse. Options are switched with Helpers.Settings before each run.
 * The last test calls matchKramaSankye directly, using patterns from UddishtaPratyaya.getPrastara.
 */
using System.Collections.Generic;
using Xunit;
using ಛಂಧಸ್ಸು;

/// <summary>AksharaGana as the metre job and the Uddishta job call it.</summary>
public class AksharaGanaTests
{
    /// <summary>
    /// Settings are applied before ChandassuShastra runs, because the report depends on them.
    /// </summary>
    static List<string> Chandassu(string line, params string[] settings)
    {
        Helpers.Settings(settings);
        return new Chandassu().ChandassuShastra(string.Join("\r", line, line, line, line));
    }

    [Fact]
    public void AksharaGanaLakshanaNamesTheVritta()
    {
        List<string> report = Chandassu("ಕಾಕಕಕಾ ಕಕಾಕಕ ಕಕಾಕಕ ಕಾಕಕಕಾ ಕಕಾಕಕಾ");
        Assert.Equal("[ಉತ್ಪಲಮಾಲೆ]", report[1]);
        Assert.Equal("[ಭಗಣ|ರಗಣ|ನಗಣ|ಭಗಣ|ಭಗಣ|ರಗಣ|ಲಘು|ಗುರು]", report[2]);
        Assert.Equal("_ ∪ ∪ | _  ∪ _ | ∪ ∪  ∪ | _ ∪ ∪  | _ ∪ ∪ | _  ∪ _ | ∪ | _", report[4].Split('\t')[0].TrimEnd());
        Assert.EndsWith("(20 ಅಕ್ಷರಗಳು)", report[4]);
        Assert.Equal("ಕಾಕಕ| ಕಾ ಕಕಾ| ಕಕ ಕ| ಕಾಕಕ | ಕಾಕಕ| ಕಾ ಕಕಾ| ಕ| ಕಾ", report[5]);
        Assert.Contains("ಲಯ : ಆರೋಹ-ಅವರೋಹ ಲಯ", report);

        // A half consonant after a gana's last syllable takes the bar.
        report = Chandassu("ಕಾಕಾಕ ಕಾಕಾಕ ಕಕಾಕ ಕಾನ್ ಕಾ");
        Assert.Equal("[ಇಂದ್ರವಜ್ರ]", report[1]);
        Assert.Equal("ಕಾಕಾಕ | ಕಾಕಾಕ | ಕಕಾಕ | ಕಾನ್ | ಕಾ", report[5]);

        // A short last syllable is made long only by the chkPadantyaGuru setting.
        string verse = "ಚಾಗದ ಭೋಗದಕ್ಕರದ ಗೇಯದ ಗೊಟ್ಟಿಯಲಂಪಿನಿಂಪುಗ";
        Assert.StartsWith("[ಸೂಚನೆ", Chandassu(verse)[1]);
        Assert.Equal("[ಉತ್ಪಲಮಾಲೆ]", Chandassu(verse, "chkPadantyaGuru")[1]);

        // Four equal lines of a ragale stay the matra recogniser's.
        Assert.Equal("[ಲಲಿತ ರಗಳೆ]", Chandassu("ಕಕಕಕಕ ಕಕಕಕಕ ಕಕಕಕಕ ಕಕಕಕಕ")[1]);
    }

    [Fact]
    public void ValidateItareArdhaSamaGanaLakshanaNamesAnUnnamedPattern()
    {
        string line = "ಕಾಕಾಕ ಕಕಾಕ ಕಾಕಕಾ ಕ";
        Assert.StartsWith("[ಸೂಚನೆ", Chandassu(line)[1]);
        List<string> report = Chandassu(line, "chkKramaSankye");
        // With chkKramaSankye an unnamed line is named by its class and its number, 685 here,
        // followed by its ganas.
        Assert.Equal("[ಪಙ್ಕ್ತಿ 685 (ತಗಣ|ಜಗಣ|ರಗಣ|ಲಘು)]", report[1]);
        Assert.Equal("ಕಾಕಾಕ | ಕಕಾಕ | ಕಾಕಕಾ | ಕ", report[4]);

        // Set directly because the next two calls skip the helper and build their own four-line
        // verses.
        Helpers.Settings("chkKramaSankye");
        string even = "ಕಕಾಕ ಕಾಕಾಕ ಕಾಕಕಾ ಕಕ";
        // Alternating lines A B A B are reported as ardhasama, naming both patterns. The order A B
        // B A at the next line gets only a notice.
        Assert.Equal("[ಅರ್ಧಸಮ : ಪಙ್ಕ್ತಿ 685 (ತಗಣ|ಜಗಣ|ರಗಣ|ಲಘು) / ತ್ರಿಷ್ಟುಪ್ 1702 (ಜಗಣ|ತಗಣ|ರಗಣ|ಲಘು|ಲಘು)]",
            new Chandassu().ChandassuShastra(string.Join("\r", line, even, line, even))[1]);
        Assert.StartsWith("[ಸೂಚನೆ", new Chandassu().ChandassuShastra(string.Join("\r", line, even, even, line))[1]);
    }

    [Fact]
    public void MatchKramaSankyeNamesTheVrittaOfAPattern()
    {
        AksharaGana aksharaGana = new AksharaGana();
        UddishtaPratyaya uddishtaPratyaya = new UddishtaPratyaya();
        // Pattern 357 of length 11 names a vritta. Pattern 1 names none, and a null pattern gives
        // null rather than throwing.
        Assert.Equal("ಇಂದ್ರವಜ್ರ", aksharaGana.matchKramaSankye(11, uddishtaPratyaya.getPrastara(357, 11)));
        Assert.Null(aksharaGana.matchKramaSankye(11, uddishtaPratyaya.getPrastara(1, 11)));
        Assert.Null(aksharaGana.matchKramaSankye(11, null));
    }
}
