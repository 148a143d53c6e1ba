using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using NepalSambatToday.ApiResponseViewModel;
using NepalSambatToday.Config;
using NepalSambatToday.Constants;
using NepalSambatToday.Helper;
using NepalSambatToday.Response;
using NepalSambatToday.Stubs;
using Newtonsoft.Json;
using Xunit;

namespace NepalSambatToday.Tests
{
    /// <summary>
    /// Joins the program's classes in the order MainWindow.Load does, against the stand-in date API.
    /// </summary>
    [Collection("appsettings.json")]
    public class LoadTests
    {
        /// <summary>
        /// The day goes between the start and end segments, so it must be in year/month/day form to
        /// match the stub's route.
        /// </summary>
        static Uri DateUrl(IAppConfig config, string day)
        {
            return ConstructUrl.ConstructAPIUrl(config.ApiBaseUrl, $"{ApiConstants.SpecifiedDateStart}/{day}/{ApiConstants.SpecifiedDateEnd}");
        }

        static AppConfig ConfigFor(string baseUrl)
        {
            File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.json"), "{\"NSApi\":{\"BaseUrl\":\"" + baseUrl + "\"}}");
            return new AppConfig();
        }

        [Fact]
        public async Task LoadsTheDatesOfTheRequestedDay()
        {
            // Port 0 lets the system pick a free port, and api.Urls then holds the bound address.
            await using var api = DateApiStub.Start("--urls", "http://127.0.0.1:0");
            var config = ConfigFor(api.Urls.First());

            // 13 December 2026 falls on a Sunday.
            var response = await HttpRequestHelper<SuccessResponse>.MakeHttpRequest(DateUrl(config, new DateTime(2026, 12, 13).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)), null, HttpMethod.Get);
            Assert.True(response.Status);
            var today = JsonConvert.DeserializeObject<TodayApiResponseViewModel>(response.Data.ToString());
            Assert.Equal("2026 December 13", today.ADDateString);
            Assert.Equal("Sunday", today.DayOfWeekName);
        }

        [Fact]
        public async Task ImpossibleDateAndNoServerAreErrors()
        {
            var api = DateApiStub.Start("--urls", "http://127.0.0.1:0");
            var config = ConfigFor(api.Urls.First());
            // February 30 makes the stub's DateTime constructor throw ArgumentOutOfRangeException,
            // which the stub answers as BadRequest.
            var url = DateUrl(config, "2026/02/30");

            var error = await HttpRequestHelper<ErrorResponse>.MakeHttpRequest(url, null, HttpMethod.Get);
            Assert.False(error.Status);
            Assert.Equal(nameof(ArgumentOutOfRangeException), error.Error.Type);

            // Disposed by hand, not with await using, so the same URL can be retried once the
            // server is gone.
            await api.DisposeAsync();
            Assert.Null(await HttpRequestHelper<SuccessResponse>.MakeHttpRequest(url, null, HttpMethod.Get));
        }
    }
}
