/*
 * Checks the template tables that ConfigManager loads: lookup by key string or number pair,
 * listing by first number, that Reset drops a CSV set by hand and reads the shipped table again,
 * and that Reset works under each supported UI language. Tests in this assembly run one at a time
 * because the templates, the frame loop and the UI culture are static or process-wide.
 */
using System.Globalization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConfigTests
{
    [Fact]
    public void TemplatesAnswerFromTheShippedTable()
    {
        ConfigManager.Reset();
        Assert.Equal(4, BackgroundTemplate.Dic().Count);
        Assert.Equal("bg_ocean", BackgroundTemplate.Tem("2").name);
        Assert.Equal(100, BackgroundTemplate.Tem(1, 2).price);
        Assert.Null(BackgroundTemplate.Tem("3"));
        Assert.Equal(new[] { "1:1", "1:2" }, BackgroundTemplate.Lis(1).ConvertAll(template => template.key));
    }

    [Fact]
    public void ResetReadsTheResourceAgain()
    {
        ConfigManager.Initialize();
        // Fields in a row are split by %^%, so this row has key 9, name bg_test and one more
        // value.
        BackgroundTemplate.SetSerializeCsv("9%^%bg_test%^%1");
        Assert.Equal("bg_test", BackgroundTemplate.Tem(9).name);
        ConfigManager.Reset();
        Assert.Null(BackgroundTemplate.Tem(9));
        Assert.Equal(4, BackgroundTemplate.Dic().Count);
    }

    [Fact]
    public void EachLanguageFindsItsTables()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // The empty name gives the invariant culture, so Reset is also run for a language outside
        // the list.
        foreach (string name in new[] { "zh-TW", "id-ID", "ja-JP", "th-TH", "vi-VN", "en-US", "" })
        {
            CultureInfo.CurrentUICulture = new CultureInfo(name);
            ConfigManager.Reset();
        }
        // Puts the caller's culture back so later tests see the usual language.
        CultureInfo.CurrentUICulture = culture;
    }
}
