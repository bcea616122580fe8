/*
 * Checks how Akshara and Pada read syllables and their length, and how Praasa.PrasaParikshe
 * reports the rhymes at the start and end of lines. Split shows each syllable with its spaces, so
 * the tests can see which syllable carries a word gap. The last test reaches the rhyme report
 * through the metre job with an option set.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ವ್ಯಾಕರಣ;
using ಛಂಧಸ್ಸು;

/// <summary>The syllable rules under every job, and the rhyme report.</summary>
public class AksharaPraasaTests
{
    static string Split(string charana)
    {
        // The guillemets make the leading and trailing spaces of each syllable visible in the
        // expected string.
        return string.Join(",", Akshara.SplitPada(charana).Select(akshara => "«" + akshara + "»"));
    }

    [Fact]
    public void SplitPadaAndAksharaReadEachSyllable()
    {
        // The long vocalic vowel sign makes a long syllable: two kaala. The word then totals 3,
        // that is 1 for ಪಿ and 2 for ತೄ.
        Akshara kru = new Akshara("ಕೄ");
        Assert.Equal('_', kru.Matre);
        Assert.Equal(2, kru.Kaala);
        Pada pitru = new Pada("ಪಿತೄ");
        Assert.Equal(3, pitru.KaalaMatre);
        Assert.Equal("« ೠ»,«ಕಾ»,«ರ»", Split("ೠಕಾರ"));

        // A word's first syllable carries the space before it, and its last carries the space
        // after. An independent vowel therefore starts with a space.
        Assert.Equal("« ಅ»,«ಮ್ಮ »,« ಆ»,«ನೆ »,« ಇಂ»,«ದು»", Split("ಅಮ್ಮ ಆನೆ ಇಂದು"));
        // Index 2 is " ಇ", the first syllable after the word gap.
        Akshara i = new Akshara(Akshara.SplitPada("ರಾಮ ಇದು")[2]);
        Assert.True(i.HasPreceedingSpace);
        Assert.True(i.Lagvaadi);

        Assert.Equal("« ಸಂ»,«ತೋ»,«ಷಃ »,« ದುಃ»,«ಖಂ»", Split("ಸಂತೋಷಃ ದುಃಖಂ"));

        // A half consonant followed by a danda has no length mark ('\0') and marks a pause.
        Akshara n = new Akshara("ನ್।");
        Assert.True(n.IsArdhaVyanjana);
        Assert.Equal('\0', n.Matre);
        Assert.True(n.HasYati);

        Helpers.Settings();
        List<string> report = new Chandassu().ChandassuShastra("ಸಂತೋಷಃ ದುಃಖಂ ಬಂದರೂ\rಪೊಗಳ್ವೆನ್ ಜಿನನನ್।");
        Assert.Equal("ಸಂತೋಷಃ ದುಃಖಂ ಬಂದರೂ", report[4]);
        Assert.Equal("∪ _ _   ∪ ∪ _", report[5].Split('\t')[0].TrimEnd());
        Assert.EndsWith("(6 ಅಕ್ಷರಗಳು)", report[5]);
    }

    static string[] Praasa(string padya)
    {
        // Skip(1) drops the heading, and Take(2) keeps the start-rhyme line and the end-rhyme
        // line.
        return new Praasa().PrasaParikshe(padya).Skip(1).Take(2).ToArray();
    }

    [Fact]
    public void PrasaPariksheNamesTheRhymes()
    {
        Assert.Equal("ಆದಿಪ್ರಾಸ    : ನ್ನ          --> ಹಯಪ್ರಾಸ (ಅಶ್ವಪ್ರಾಸ)", Praasa("ಕನ್ನಡ ನಾಡಿನ ಸೊಗಸು\rಚಿನ್ನದ ಬೆಳಕಿನ ಹೊಳಪು\rಬೆನ್ನಿಗೆ ನಿಂತಿಹ ಗೆಳೆಯ\rಮನ್ನಣೆ ನೀಡುವ ಜನರು")[0]);
        Assert.Equal("ಅಂತ್ಯಪ್ರಾಸ  : ಣ್ಣ           --> ಹಯಪ್ರಾಸ (ಅಶ್ವಪ್ರಾಸ)", Praasa("ನಮ್ಮ ಮನೆಯ ಅಣ್ಣ\rನಿಮ್ಮ ಮನೆಯ ಬಣ್ಣ\rಸುಮ್ಮ ಕುಳಿತ ಸಣ್ಣ")[1]);
        Assert.Equal("ಅಂತ್ಯಪ್ರಾಸ  : ತ್ರ           --> ಶರಭಪ್ರಾಸ", Praasa("ಲಕ್ಷ್ಮೀ ಪುತ್ರ\rಕುಕ್ಷಿ ಮಿತ್ರ")[1]);
        // The second syllables differ, so no start rhyme is named.
        Assert.Equal("ಆದಿಪ್ರಾಸ    : -", Praasa("ಕವನ ಬರೆದ\rದ್ವಿವಿಧ ರೀತಿ\rಬರಲಿ ಬೇಗ")[0]);
        Assert.Equal("ಆದಿಪ್ರಾಸ    : ಕ/ಖ    --> ಗಜಪ್ರಾಸ", Praasa("ಬಕುಳ ಬಂದ\rಪ್ರಖರ ಬಂದ")[0]);
        // Lines that are only blank give null rather than a report.
        Assert.Null(new Praasa().PrasaParikshe("\r \r"));

        // A loose doubling on the reference line's second syllable does not lengthen the first.
        Helpers.Settings("chkShitilaDwitva");
        Assert.Contains("ಆದಿಪ್ರಾಸ    : ರ್ಗ          --> ಶರಭಪ್ರಾಸ", new Chandassu().ChandassuShastra("ಪೆರ್ಗಡೆ ಬಂದನು\rಕಿರ್ಗೊಡೆ ನಿಂದನು"));
    }
}
