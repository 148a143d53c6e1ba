/*
 * Holds the display strings the main window binds to. Each setter stores the value in its backing
 * field and raises PropertyChanged with the property's own name so bindings refresh. There is no
 * equality check, so every assignment notifies. Load fills the date strings after a successful
 * request, and the hover handlers swap CopyButtonColor between the theme and hover colors.
 */
namespace NepalSambatToday.ViewModel
{
    public class TodayViewModel : ViewModelBase
    {
        #region ViewModelProperties

        /// <summary>
        /// The backing fields are public, but writing them directly skips PropertyChanged and
        /// leaves bindings stale, so assign through the properties.
        /// </summary>
        public string _NsWebsiteLink;
        public string _copyButtonColor;
        public string _numericalDateString;
        public string _yearMonthPakshaDayDayOfWeekString;
        public string _bsDateString;
        public string _adDateString;
        public string _dayOfWeekAndDayName;
        /// <summary>
        /// The visibility properties hold VisibilityEnum names as strings. The window starts with
        /// InitiatingVisibility Visible and ApiContentVisibility Hidden, and the first successful
        /// Load swaps them.
        /// </summary>
        public string _initiatingVisibility;
        public string _apiContentVisibility;
        public string NsWebsiteLink
        {
            get
            {
                return _NsWebsiteLink;
            }
            set
            {
                _NsWebsiteLink = value;
                // Each literal must match its property name exactly; a mismatch would update the
                // field but no binding.
                OnPropertyChange("NsWebsiteLink");
            }
        }
        public string CopyButtonColor
        {
            get
            {
                return _copyButtonColor;
            }
            set
            {
                _copyButtonColor = value;
                OnPropertyChange("CopyButtonColor");
            }
        }

        public string NumericalDateString
        {
            get
            {
                return _numericalDateString;
            }
            set
            {
                _numericalDateString = value;
                OnPropertyChange("NumericalDateString");
            }
        }
        /// <summary>
        /// The copy button puts this text on the clipboard exactly as Load composed it.
        /// </summary>
        public string YearMonthPakshaDayDayOfWeekString
        {
            get
            {
                return _yearMonthPakshaDayDayOfWeekString;
            }
            set
            {
                _yearMonthPakshaDayDayOfWeekString = value;
                OnPropertyChange("YearMonthPakshaDayDayOfWeekString");
            }
        }
        /// <summary>
        /// BSDateString and ADDateString already carry their Devanagari prefixes from Load, and the
        /// copy buttons use them as they are.
        /// </summary>
        public string BSDateString
        {
            get
            {
                return _bsDateString;
            }
            set
            {
                _bsDateString = value;
                OnPropertyChange("BSDateString");
            }
        }

        public string ADDateString
        {
            get
            {
                return _adDateString;
            }
            set
            {
                _adDateString = value;
                OnPropertyChange("ADDateString");
            }
        }

        public string DayOfWeekAndDayName
        {
            get
            {
                return _dayOfWeekAndDayName;
            }
            set
            {
                _dayOfWeekAndDayName = value;
                OnPropertyChange("DayOfWeekAndDayName");
            }
        }

        public string InitiatingVisibility
        {
            get
            {
                return _initiatingVisibility;
            }
            set
            {
                _initiatingVisibility = value;
                OnPropertyChange("InitiatingVisibility");
            }
        }

        public string ApiContentVisibility
        {
            get
            {
                return _apiContentVisibility;
            }
            set
            {
                _apiContentVisibility = value;
                OnPropertyChange("ApiContentVisibility");
            }
        }
        #endregion
    }
}
