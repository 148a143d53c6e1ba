/*
 * Writes appsettings.json beside the test binaries, checks that a new AppConfig reads both
 * settings from it, then deletes the file and checks that both read as empty strings.
 */
using System;
using System.IO;
using NepalSambatToday.Config;
using Xunit;

namespace NepalSambatToday.Tests
{
    /// <summary>
    /// Shares an xUnit collection with LoadTests, so the two never run in parallel while rewriting
    /// this one file.
    /// </summary>
    [Collection("appsettings.json")]
    public class AppConfigTests
    {
        [Fact]
        public void ReadsBothSettingsFromTheProgramsFolderAndEmptyWithoutTheFile()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
            File.WriteAllText(path, "{\"NSApi\":{\"BaseUrl\":\"http://localhost:5000\"},\"NSLink\":{\"NSWebsiteLink\":\"https://example.org/ns\"}}");
            var config = new AppConfig();
            Assert.Equal("http://localhost:5000", config.ApiBaseUrl);
            Assert.Equal("https://example.org/ns", config.NSWebsiteLink);

            File.Delete(path);
            config = new AppConfig();
            Assert.Equal("", config.ApiBaseUrl);
            Assert.Equal("", config.NSWebsiteLink);
        }
    }
}
