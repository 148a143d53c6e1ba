/*
 * Carries one day's calendar record from the API. MainWindow.Load fetches a success envelope,
 * turns its Data member back into JSON text and deserializes that text into this type with
 * Newtonsoft.Json. The record mixes raw values (numbers, DateTime stamps) with strings the server
 * has already formatted. By default Newtonsoft matches JSON keys to property names without regard
 * to case, so the lowercase year still binds. A key missing from the JSON leaves the property at
 * its default: null for strings, zero for numbers and DateTime.MinValue for dates.
 */
using System;
using System.Collections.Generic;

namespace NepalSambatToday.ApiResponseViewModel
{
    public class TodayApiResponseViewModel
    {
        public virtual string AllDate { get; set; }
        public virtual int year { get; set; }
        public virtual int Month { get; set; }
        public bool IsAnala { get; set; }
        public virtual bool IsNhala
        {
            set;
            get;
        }
        public virtual int Paksha
        {
            set;
            get;
        }

        public virtual int Day
        {
            set;
            get;
        }

        public virtual int TithiType
        {
            set;
            get;
        }

        public virtual int DayOfWeek
        {
            set;
            get;
        }

        /// <summary>
        /// Raw instants such as AD and the sun and moon times arrive as DateTime values. Their
        /// ...String counterparts carry the server's display text, and Load copies only string
        /// members into TodayViewModel.
        /// </summary>
        public virtual DateTime AD
        {
            set;
            get;
        }

        public virtual  string ADString
        {
            set;
            get;
        }

        public virtual DateTime SunriseTime
        {
            set;
            get;
        }

        public virtual DateTime SunsetTime
        {
            set;
            get;
        }

        public virtual DateTime MoonriseTime
        {
            set;
            get;
        }

        public virtual DateTime MoonsetTime
        {
            set;
            get;
        }

        public virtual double MoonPhaseAngleAtSunrise
        {
            set;
            get;
        }

        public virtual DateTime MoonCrossoverTime
        {
            set;
            get;
        }

        public virtual string AstroDataString
        {
            set;
            get;
        }

        public virtual DateTime LastMoonCrossoverTime
        {
            set;
            get;
        }

        public virtual int SolarMonth
        {
            set;
            get;
        }

        public virtual int Nakshatra
        {
            set;
            get;
        }

        public virtual int SelectedLanguage
        {
            set;
            get;
        }

        /// <summary>
        /// Load places MonthName and PakshaName side by side with no space between them, so any
        /// separator must come from the strings themselves. A null name simply drops out of the
        /// interpolated text.
        /// </summary>
        public virtual string MonthName
        {
            set;
            get;
        }

        public virtual string PakshaName
        {
            set;
            get;
        }

        /// <summary>
        /// DayName is used only in TodayViewModel.DayOfWeekAndDayName. It follows DayOfWeekName and
        /// a comma, with no space.
        /// </summary>
        public virtual string DayName
        {
            set;
            get;
        }

        public virtual string DayOfWeekName
        {
            set;
            get;
        }

        public virtual string NakshatraName
        {
            set;
            get;
        }

        public virtual DateTime NakshatraCrossoverTime
        {
            set;
            get;
        }

        public virtual string YearString
        {
            set;
            get;
        }

        public virtual string MonthString
        {
            set;
            get;
        }

        public virtual string PakshaString
        {
            set;
            get;
        }

        public virtual string DayString
        {
            set;
            get;
        }

        public virtual string DayOfWeekString
        {
            set;
            get;
        }

        public virtual string DateString
        {
            set;
            get;
        }

        public virtual string NSDateString
        {
            set;
            get;
        }

        public virtual string ShortDateString
        {
            set;
            get;
        }

        public virtual string NumericalDateString
        {
            set;
            get;
        }

        public virtual string SunriseTimeString
        {
            set;
            get;
        }

        public virtual string SunsetTimeString
        {
            set;
            get;
        }

        public virtual string MoonriseTimeString
        {
            set;
            get;
        }

        public virtual string MoonsetTimeString
        {
            set;
            get;
        }

        public virtual string MoonCrossoverTill
        {
            set;
            get;
        }

        public virtual string MoonCrossoverTimeTill
        {
            set;
            get;
        }

        public virtual string NakshatraCrossoverTill
        {
            set;
            get;
        }

        public virtual string NakshatraCrossoverTimeTill
        {
            set;
            get;
        }

        public virtual string BSNumericalDateString
        {
            set;
            get;
        }

        /// <summary>
        /// Load joins BSYearString, BSMonthString and BSDayString with single spaces after a fixed
        /// Devanagari prefix to build TodayViewModel.BSDateString.
        /// </summary>
        public virtual string BSYearString
        {
            set;
            get;
        }

        public virtual string BSMonthString
        {
            set;
            get;
        }

        public virtual string BSDayString
        {
            set;
            get;
        }

        public virtual string BSDateString
        {
            set;
            get;
        }
        /// <summary>
        /// ADDateString is used whole, behind its own fixed prefix, unlike the BS date, which Load
        /// assembles from three parts.
        /// </summary>
        public virtual string ADDateString
        {
            set;
            get;
        }
        public virtual string ADMonthString
        {
            set;
            get;
        }
        public virtual string ADNumericalDateString
        {
            set;
            get;
        }
        public virtual string SunSign
        {
            set;
            get;
        }

        public virtual string MoonSign
        {
            set;
            get;
        }

        public bool IsHoliday { get; set; }

        /// <summary>
        /// Both festival lists start empty, so a response without these keys yields empty lists
        /// rather than null.
        /// </summary>
        public List<string> Festivals { get; set; } = new List<string>();

        public List<string> ShortFestivals { get; set; } = new List<string>();

        public virtual string ADYear { get; set; }
    }
}
