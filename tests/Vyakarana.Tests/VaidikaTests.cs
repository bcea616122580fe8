/*
 * Checks the Vedic metre analysis, whose result is a list of output lines indexed by position. It
 * also checks the round trip between Uddishta pattern numbers and laghu/guru patterns, including
 * values past the Int32 range.
 */
using System.Collections.Generic;
using Xunit;
using ಛಂಧಸ್ಸು;

/// <summary>The Vedic metre job, and the pattern numbers the Uddishta job uses.</summary>
public class VaidikaTests
{
    static List<string> Vaidika(params string[] lines)
    {
        // Helpers.Settings runs before each analysis, so every run starts from the same settings.
        Helpers.Settings();
        // Lines are joined with "\r", the paragraph separator the analysis splits on.
        return new ChandassuVaidika().vaidikaChandassuShastra(string.Join("\r", lines));
    }

    [Fact]
    public void VaidikaChandassuShastraNamesTheVedicMetre()
    {
        // Each sample line has 8 or 12 syllables, so five eights total 40 and adding a twelve
        // gives 52.
        string eight = "ಕಾಕಾಕಾಕಾ ಕಕಾಕಕಾ", twelve = "ಕಾಕಾಕಾಕಾ ಕಾಕಾಕಾಕಾ ಕಕಾಕಕಾ";
        Assert.Equal("[ಅತಿಜಗತಿ]", Vaidika(eight, eight, eight, eight, eight, twelve)[2]);
        Assert.Equal("[ಪಙ್ಕ್ತಿ]", Vaidika(eight, eight, eight, eight, eight)[2]);
        Assert.Equal("ಅಗ್ನಿನಾ ರ| ಯಿಮಶ್ನವತ್", Vaidika("ಅಗ್ನಿನಾ ರಯಿಮಶ್ನವತ್", "ಪೋಷಮೇವ ದಿವೇದಿವೇ", "ಯಶಸಂ ವೀರವತ್ತಮಂ")[5]);
        Assert.StartsWith("[ಸೂಚನೆ", Vaidika("ಅಗ್ನಿಮೀಳೇ ಪುರೋಹಿತಂ", "ಯಜ್ಞಸ್ಯ ದೇವಮೃತ್ವಿಜಂ", "ಹೋತಾರಂ ರತ್ನಧಾತಮಂ ।", "॥ ೧ ॥")[1]);
    }

    [Fact]
    public void GetKramaSankyeInvertsGetPrastara()
    {
        UddishtaPratyaya uddishtaPratyaya = new UddishtaPratyaya();
        // Thirty-two laghu marks give 2^32 = 4294967296, one past the largest unsigned 32-bit
        // value.
        Assert.Equal(4294967296, uddishtaPratyaya.getKramaSankye(new string('∪', 32)));
        // Thirty-one gurus followed by a laghu give 2^31 + 1 = 2147483649.
        Assert.Equal(2147483649, uddishtaPratyaya.getKramaSankye(new string('_', 31) + "∪"));
        Assert.Equal(357, uddishtaPratyaya.getKramaSankye(uddishtaPratyaya.getPrastara(357, 11)));
        // 3000000000 is above int.MaxValue, so both directions must keep the full value.
        Assert.Equal(3000000000, uddishtaPratyaya.getKramaSankye(uddishtaPratyaya.getPrastara(3000000000, 32)));
    }
}
