/*
 * Shows today's date in several calendars. Load builds the request URL from configuration and
 * today's date, fetches the envelope, deserializes its Data and copies formatted strings into
 * TodayViewModel, which is the DataContext that the bindings read. Load runs on window load, on
 * the refresh button and whenever the local date changes. The other handlers copy those strings,
 * open the website, minimize on double-click, drag the window and fade it to 0.7 opacity while the
 * mouse is away.
 */
using NepalSambatToday.ApiResponseViewModel;
using NepalSambatToday.Config;
using NepalSambatToday.Constants;
using NepalSambatToday.Enum;
using NepalSambatToday.Helper;
using NepalSambatToday.Response;
using NepalSambatToday.ViewModel;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Windows.Threading;

namespace NepalSambatToday
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Properties

        public IAppConfig _appConfig;
        public TodayViewModel TodayViewModel { get; set; }

        #endregion

        #region Globals
        /// <summary>
        /// The field keeps the timer referenced for the window's lifetime; an unreferenced
        /// System.Threading.Timer can be collected and stop firing.
        /// </summary>
        System.Threading.Timer _timer = null;
        private DateTime _oldDatetime;
        private DateTime _currentDatetime;
        #endregion

        public MainWindow()
        {
            InitializeComponent();
            _appConfig = new AppConfig();
            TodayViewModel = new TodayViewModel();
            TodayViewModel.InitiatingVisibility = VisibilityEnum.Visible.ToString();
            TodayViewModel.ApiContentVisibility = VisibilityEnum.Hidden.ToString();
            // Fires at once and then every second on a thread-pool thread.
            _timer = new System.Threading.Timer(TimerCallback, null, 0, 1000);
            copiedPopup.Visibility = Visibility.Collapsed;
        }

        private void TimerCallback(Object o)
        {
            // _currentDatetime starts at DateTime.MinValue, so the first tick always sees a new
            // date and calls Load, on top of the call from Window_Loaded. Later ticks call Load
            // only when the date rolls over, for example from 23:59:59 to 00:00:00.
            _oldDatetime = _currentDatetime;
            _currentDatetime = DateTime.Now;

            if (_oldDatetime.Date != _currentDatetime.Date)
            {
                Load();
            }

        }

        public async void Load()
        {
            // The invariant culture keeps '/' as the date separator whatever the user's locale, so
            // the path becomes base/v2/getdate/1/yyyy/MM/dd/1/2.
            string todayDate = DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            Uri apiUrl = ConstructUrl.ConstructAPIUrl(_appConfig.ApiBaseUrl, $"{ApiConstants.SpecifiedDateStart}/{todayDate}/{ApiConstants.SpecifiedDateEnd}");
            SuccessResponse response = await HttpRequestHelper<SuccessResponse>.MakeHttpRequest(apiUrl, null, HttpMethod.Get);
            // Null covers both transport and parse failures. On any failure the view model keeps
            // its earlier text and visibility, so the initiating content stays shown until a call
            // succeeds.
            if (response == null || !response.Status)
            {
                Log.Error("Error occured while calling Today api");
                return;
            }
            // Data is typed as object, so Newtonsoft holds it as a JSON token. It is written back
            // to text and parsed again into the concrete type.
            var todayObj = JsonConvert.DeserializeObject<TodayApiResponseViewModel>(response.Data.ToString());
            if (todayObj == null)
            {
                Log.Error("Null response from Today api");
                return;
            }

            TodayViewModel.NumericalDateString = todayObj.NumericalDateString;
            TodayViewModel.YearMonthPakshaDayDayOfWeekString = $"{todayObj.YearString} {todayObj.MonthName}{todayObj.PakshaName} {todayObj.DayString}, {todayObj.DayOfWeekName}";
            TodayViewModel.BSDateString = $"विक्रम संवत् {todayObj.BSYearString} {todayObj.BSMonthString} {todayObj.BSDayString}";
            TodayViewModel.ADDateString = $"ईस्वी संवत् {todayObj.ADDateString}";
            TodayViewModel.DayOfWeekAndDayName = $"{todayObj.DayOfWeekName},{todayObj.DayName}";
            TodayViewModel.InitiatingVisibility = VisibilityEnum.Hidden.ToString();
            TodayViewModel.ApiContentVisibility = VisibilityEnum.Visible.ToString();
            TodayViewModel.NsWebsiteLink = _appConfig.NSWebsiteLink;
            TodayViewModel.CopyButtonColor = ColorConstants.ThemeColor;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
            // Setting DataContext after Load starts still works: bindings read the current values
            // when they attach, and later assignments raise PropertyChanged.
            this.DataContext = TodayViewModel;
            var workingArea = SystemParameters.WorkArea;

            // Width and Height are the declared sizes, so the window sits flush against the
            // bottom-right corner of the work area, which excludes the taskbar.
            this.Left = workingArea.Right - this.Width;
            this.Top = workingArea.Bottom - this.Height;
        }

        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            Load();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute lets the URL open in the default handler; .NET Core leaves it false
            // otherwise.
            Process.Start(new ProcessStartInfo
            {
                FileName = e.Uri.AbsoluteUri,
                UseShellExecute = true
            });
            e.Handled = true;
        }

        private void BtnCopyTithi_Click(object sender, RoutedEventArgs e)
        {
            // Only this copy button shows copiedPopup; the BS and AD buttons copy without
            // feedback.
            System.Windows.Clipboard.SetText(TodayViewModel.YearMonthPakshaDayDayOfWeekString);
            copiedPopup.Visibility = Visibility.Visible;
        }
        private void BtnCopyBSDate_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Clipboard.SetText(TodayViewModel.BSDateString);
        }

        private void BtnCopyADDate_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Clipboard.SetText(TodayViewModel.ADDateString);
        }
        private void BtnGoToPriraTro_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = _appConfig.NSWebsiteLink,
                UseShellExecute = true
            });
            e.Handled = true;
        }

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A left double-click minimizes. The event is not marked handled, so it still bubbles
            // to Window_MouseDown.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                if (e.ClickCount == 2)
                {
                    MinimizeWindow();
                }
            }
        }

        private void TextBlock_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                if (e.ClickCount == 2)
                {
                    MinimizeWindow();
                }
            }
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                if (e.ClickCount == 2)
                {
                    MinimizeWindow();
                }
            }
        }

        private void MinimizeWindow()
        {
            // ShowInTaskbar is on only around the state change, so the window is left without a
            // taskbar button. A left click on the tray icon restores it.
            ShowInTaskbar = true;
            WindowState = WindowState.Minimized;
            ShowInTaskbar = false;
        }

        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                if (e.ClickCount == 2)
                {
                    WindowState = WindowState.Minimized;

                }
            }

        }

        private void copiedPopup_Opened(object sender, EventArgs e)
        {
            Opacity = 1;
            StartCloseTimer();
        }

        private void StartCloseTimer()
        {

            // one time timer is enough
            var timer = new DispatcherTimer();
            // DispatcherTimer ticks on the UI thread, so TimerTick can touch controls directly.
            // Each call creates a separate timer.
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += TimerTick;
            timer.Start();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            var timer = (DispatcherTimer)sender;
            timer.Stop();
            timer.Tick -= TimerTick;

            copiedPopup.Visibility = Visibility.Collapsed;
            // Reapplies the hover rule from Window_MouseEnter and Window_MouseLeave: 1 while the
            // mouse is over the window, 0.7 otherwise.
            if (IsMouseOver)
            {
                Opacity = 1;
            }
            else
            {
                Opacity = 0.7;
            }
        }

        private void Window_MouseEnter(object sender, MouseEventArgs e)
        {
            Opacity = 1;
        }

        private void Window_MouseLeave(object sender, MouseEventArgs e)
        {
            Opacity = 0.7;
        }

        private void Border_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Opacity = 1;
            // A closing timer starts only while copiedPopup is visible, so a change to hidden
            // starts none.
            if (copiedPopup.Visibility == Visibility.Visible)
            {
                StartCloseTimer();
            }
        }

        private void GoToWebsiteBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            var bc = new BrushConverter();
            // BrushConverter parses both the named hover color and the hex theme color. Hovering
            // also enlarges the icon from 28 to 30, and MouseLeave undoes both.
            GoToWebsiteBorder.Background = (Brush)bc.ConvertFrom(ColorConstants.ButtonHoverColor);
            ImageGoToPriraTro.Height = 30;
            ImageGoToPriraTro.Width = 30;

        }

        private void GoToWebsiteBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            var bc = new BrushConverter();
            GoToWebsiteBorder.Background = (Brush)bc.ConvertFrom(ColorConstants.ThemeColor);
            ImageGoToPriraTro.Height = 28;
            ImageGoToPriraTro.Width = 28;
        }

        private void BtnCopyTithi_MouseEnter(object sender, MouseEventArgs e)
        {
            CopyImage.Height = 15;
            CopyImage.Width = 15;
            // Hovering enlarges the copy icon from 13 to 15 and switches the bound color string to
            // the hover color; MouseLeave restores both.
            TodayViewModel.CopyButtonColor = ColorConstants.ButtonHoverColor;
        }

        private void BtnCopyTithi_MouseLeave(object sender, MouseEventArgs e)
        {
            CopyImage.Height = 13;
            CopyImage.Width = 13;
            TodayViewModel.CopyButtonColor = ColorConstants.ThemeColor;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        private void BorderClosePopup_MouseDown(object sender, MouseButtonEventArgs e)
        {
            copiedPopup.Visibility = Visibility.Collapsed;
        }
    }
}
