// A stand-in for the date API, not a calendar. It answers the one route that MainWindow.Load asks
// for, with the program's own envelopes. The AD date and the weekday are real; the Nepal Sambat and
// Bikram Sambat dates are plain values taken from the AD date with fixed offsets:
//   Nepal Sambat:  AD date less 879 years and 10 months; a day of 1-15 is thwa, else ga, and the
//                  tithi is (day - 1) % 15 + 1.
//   Bikram Sambat: AD date plus 56 years, 8 months and 17 days.
using System;
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using NepalSambatToday.ApiResponseViewModel;
using NepalSambatToday.Response;

namespace NepalSambatToday.Stubs
{
    public static class DateApiStub
    {
        static readonly string[] NSMonths = { "Kachhala", "Thinla", "Pohela", "Sila", "Chilla", "Chaula", "Bachhala", "Tachhala", "Dilla", "Gunla", "Yanla", "Kaula" };
        static readonly string[] BSMonths = { "Baisakh", "Jestha", "Asar", "Shrawan", "Bhadra", "Ashwin", "Kartik", "Mangsir", "Poush", "Magh", "Falgun", "Chaitra" };
        static readonly string[] Tithis = { "Pratipada", "Dwitiya", "Tritiya", "Chaturthi", "Panchami", "Shashthi", "Saptami", "Ashtami", "Navami", "Dashami", "Ekadashi", "Dwadashi", "Trayodashi", "Chaturdashi", "Purnima" };

        /// <summary>
        /// Starts the stand-in; "--urls" in args gives the address, else Kestrel's default.
        /// </summary>
        public static WebApplication Start(params string[] args)
        {
            WebApplication app = WebApplication.CreateBuilder(args).Build();
            app.MapGet("/v2/getdate/1/{year:int}/{month:int}/{day:int}/1/2", (int year, int month, int day) =>
            {
                try
                {
                    return Results.Ok(new SuccessResponse { Message = "Date found", Data = FromAD(new DateTime(year, month, day)) });
                }
                catch (ArgumentException ex)
                {
                    return Results.BadRequest(new ErrorResponse { Message = "No such date", Error = ErrorResponse.ErrorFromException(ex) });
                }
            });
            app.Start();
            return app;
        }

        static TodayApiResponseViewModel FromAD(DateTime ad)
        {
            DateTime ns = ad.AddYears(-879).AddMonths(-10);
            DateTime bs = ad.AddYears(56).AddMonths(8).AddDays(17);
            bool thwa = ns.Day <= 15;
            int tithi = (ns.Day - 1) % 15 + 1;
            return new TodayApiResponseViewModel
            {
                NumericalDateString = $"{ns.Year}/{ns.Month}/{ns.Day}",
                YearString = ns.Year.ToString(),
                MonthName = NSMonths[ns.Month - 1],
                PakshaName = thwa ? "thwa" : "ga",
                DayString = tithi.ToString(),
                DayOfWeekName = ad.DayOfWeek.ToString(),
                DayName = tithi == 15 && !thwa ? "Aunsi" : Tithis[tithi - 1],
                BSYearString = bs.Year.ToString(),
                BSMonthString = BSMonths[bs.Month - 1],
                BSDayString = bs.Day.ToString(),
                ADDateString = ad.ToString("yyyy MMMM d", CultureInfo.InvariantCulture),
            };
        }
    }
}
