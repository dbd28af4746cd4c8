/*
 * Checks both phrase files. Each holds exactly the codes in CODES with non-empty text. Russian is
 * picked only by a ru-RU culture or the Русский combo box value. A second load replaces the table
 * instead of adding to it.
 */
using System.Globalization;
using System.Threading;
using setup;
using Xunit;

public class LangTests
{
    /// <summary>
    /// The codes the window asks for. The row count check makes an extra or absent row in either
    /// file fail.
    /// </summary>
    static readonly int[] CODES = { 1, 2, 3, 4, 5, 6, 7, 201, 202, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 216, 219, 220, 221, 222, 223, 224, 225, 226, 227, 228 };

    [Fact]
    public void EveryPhraseTheFormAsksForIsFoundByItsCode()
    {
        Lang lang = new Lang();
        foreach (string xml in new[] { lang.getLangXmlStringFromResources("ru"), lang.getLangXmlStringFromResources("en") })
        {
            lang.loadXmlToDataSet(xml);
            foreach (int code in CODES)
                Assert.NotEmpty(lang.getPhrase(code));
            Assert.Equal(CODES.Length, lang._dsLang.Tables["TableLang"].Rows.Count);
        }
        // An unknown code throws instead of returning empty text.
        Assert.Throws<System.NullReferenceException>(() => lang.getPhrase(999));
    }

    [Fact]
    public void RussianIsChosenOnlyForRussian()
    {
        Lang lang = new Lang();
        string russian = new Lang(lang.getLangXmlStringFromResources("ru")).getPhrase(1);
        string english = new Lang(lang.getLangXmlStringFromResources("en")).getPhrase(1);
        Assert.NotEqual(russian, english);

        Assert.Equal(russian, new Lang(lang.getLangXmlStringFromResourcesByComboboxValue("Русский")).getPhrase(1));
        Assert.Equal(english, new Lang(lang.getLangXmlStringFromResourcesByComboboxValue("English")).getPhrase(1));

        // Restored in finally so other tests keep the thread's culture.
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            Assert.Equal(russian, new Lang(true).getPhrase(1));
            // German and the invariant culture both fall back to English.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal(english, new Lang(true).getPhrase(1));
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal(english, new Lang(true).getPhrase(1));
        }
        finally { Thread.CurrentThread.CurrentCulture = culture; }
    }

    [Fact]
    public void ALoadReplacesTheEarlierPhrases()
    {
        Lang lang = new Lang(new Lang().getLangXmlStringFromResources("en"));
        string english = lang.getPhrase(1);
        lang.loadXmlToDataSet(lang.getLangXmlStringFromResources("ru"));

        Assert.NotEqual(english, lang.getPhrase(1));
        // Still one row per code: the Russian rows replaced the English ones.
        Assert.Equal(CODES.Length, lang._dsLang.Tables["TableLang"].Rows.Count);
    }
}
