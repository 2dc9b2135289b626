/*
 * Checks the word and name generators: a seeded Random gives repeatable results from their lists,
 * and FindValidWords returns words built from the given letters, each letter used no more often
 * than it appears.
 */
using Utilities.DataGenerator;
using Xunit;

namespace Tests;

public class DataGeneratorTests
{
    [Fact]
    public void SeededGeneratorsGiveWordsOfTheirLists()
    {
        Assert.Equal(Firstnames.GetName(new Random(5)), Firstnames.GetName(new Random(5)));
        Assert.Matches("^[A-Z][a-z]+$", Firstnames.GetName(new Random(5)));
        Assert.Matches("^[A-Z][a-z]+$", Surnames.GetName(new Random(5)));

        string word = FrequentWords.GetWord(new Random(5));
        Assert.Contains(word, FrequentWords.FindValidWords(word));
        Assert.True(FrequentLongWords.GetWord(new Random(5)).Length >= 6);
    }

    [Fact]
    public void FindValidWordsUsesEachLetterAtMostAsOftenAsGiven()
    {
        var words = FrequentWords.FindValidWords("tca");

        Assert.Contains("cat", words);
        Assert.Contains("act", words);
        Assert.All(words, w => Assert.True(w.Length <= 3));
        Assert.Contains("be", FrequentWords.FindValidWords("eb"));
        // With one e in "eb", bee needs two and is left out; the char array "ebe" supplies both.
        Assert.DoesNotContain("bee", FrequentWords.FindValidWords("eb"));
        Assert.Contains("bee", FrequentWords.FindValidWords("ebe".ToCharArray()));
    }
}
