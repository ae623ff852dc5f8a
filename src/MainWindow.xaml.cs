/*
 * Runs the tray icon. At start it registers the program to run at logon, reads the three
 * notification flags from the registry to draw the menu check marks, prepares one balloon and
 * starts a timer that shows it every Period milliseconds. Each time a balloon unloads, a new one
 * is made, so every display loads fresh state from the service. The menu items toggle a flag,
 * write it to the registry and redraw its check mark.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using WpfTray35.Baloon;
using System.Windows.Controls.Primitives;

namespace WpfTray35 
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// These are kept in step with the registry by MenuItem_Click, which flips one flag and
        /// writes it back at once.
        /// </summary>
        bool mbCanNotifyByMessages;
        bool mbCanNotifyByThumbs;
        bool mbCanNotifyByRates;
        /// <summary>
        /// Both values are read once, when the window is built: Period is the timer's first delay
        /// and its repeat interval in milliseconds, and Timeout is passed as each balloon's
        /// timeout.
        /// </summary>
        uint mnPeriod = Properties.Settings.Default.Period;
        uint mnTimeout = Properties.Settings.Default.Timeout;

        Notification mwBaloon;
        /// <summary>
        /// Held in a field so the timer stays referenced and keeps firing.
        /// </summary>
        Timer moTimer;

        // The copy that CreateBitmapSourceFromHBitmap makes outlives the GDI bitmap it reads.
        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);



        /// <summary>
        /// The menu flags are read from the registry to draw the check marks; each balloon reads
        /// them again when it loads.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            RegistryUtil.CheckAutoRun();
            FillTaskBar();
            CreateBalloon();
            // With the default Period of 30000, the first balloon appears 30 s after start and
            // then again every 30 s.
            moTimer = new Timer(ChangeState, null, mnPeriod, mnPeriod);
        }


        private void MainPage_Click(object sender, RoutedEventArgs e)
        {            
            Commands.GotoMainPageCommand cmd = new Commands.GotoMainPageCommand();
            cmd.Execute(null);
        }


        /// <summary>
        /// Replaces the balloon after it leaves the tray, so the next tick shows a new control
        /// whose Loaded event queries the service again.
        /// </summary>
        private void BaloonUnload(object sender, RoutedEventArgs e)
        {
            CreateBalloon();
        }

        private void ChangeState(object oSender)
        {            
            ShowBalloon();
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Senders are matched by reference against the named menu items; a click from any
            // other item changes nothing.
            if (sender == mnMessagesNotify) 
            {
                mbCanNotifyByMessages = !mbCanNotifyByMessages;
                // Stored as 1 or 0, the values that RegistryUtil's readers compare against 1.
                byte Value = mbCanNotifyByMessages ? (byte)1 : (byte)0;
                RegistryUtil.SetNotifyByMessages(Value);
                FillMessagesNotifyMenuItem();
                return;
            }

            if (sender == mnThumbsNotify)
            {
                mbCanNotifyByThumbs = !mbCanNotifyByThumbs;
                byte Value = mbCanNotifyByThumbs ? (byte)1 : (byte)0;
                RegistryUtil.SetNotifyByThumbs(Value);
                FillThumbsNotifyMenuItem();
                return;
            }

            if (sender == mnRatesNotify)
            {
                mbCanNotifyByRates = !mbCanNotifyByRates;
                byte Value = mbCanNotifyByRates ? (byte)1 : (byte)0;
                RegistryUtil.SetNotifyByRates(Value);
                FillRatesNotifyMenuItem();
                return;
            }
        }

        private void FillTaskBar() 
        {
            tbNorrivex.Icon = Properties.Resources.Crown;
            // The flags must be read before the menu items are filled, because each item draws its
            // check mark from them.
            InitRegistry();
            FillMessagesNotifyMenuItem();
            FillThumbsNotifyMenuItem();
            FillRatesNotifyMenuItem();
        }

        private void FillMessagesNotifyMenuItem() 
        {
            // A new 16x16 image is built on every call; with the flag off the source is set to
            // null, which hides the mark.
            IntPtr hBitmap = Properties.Resources.Check.GetHbitmap();
            var bmpSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                    hBitmap, IntPtr.Zero,
                    Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromWidthAndHeight(16, 16));
            DeleteObject(hBitmap);
            imgMessagesNotify.Source = mbCanNotifyByMessages ? bmpSource : null;

        }

        private void FillThumbsNotifyMenuItem()
        {
            IntPtr hBitmap = Properties.Resources.Check.GetHbitmap();
            var bmpSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                    hBitmap, IntPtr.Zero,
                    Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromWidthAndHeight(16, 16));
            DeleteObject(hBitmap);
            imgThumbsNotify.Source = mbCanNotifyByThumbs ? bmpSource : null;

        }

        private void FillRatesNotifyMenuItem()
        {
            IntPtr hBitmap = Properties.Resources.Check.GetHbitmap();
            var bmpSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                    hBitmap, IntPtr.Zero,
                    Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromWidthAndHeight(16, 16));
            DeleteObject(hBitmap);
            imgRatesNotify.Source = mbCanNotifyByRates ? bmpSource : null;

        }

        private void InitRegistry() 
        {
            mbCanNotifyByMessages = RegistryUtil.CanNotifyByMessages();
            mbCanNotifyByThumbs = RegistryUtil.CanNotifyByThumbs();
            mbCanNotifyByRates = RegistryUtil.CanNotifyByRates();
        }

        private void CreateBalloon() 
        {
            // The handler is attached to each new balloon, which keeps the replace-on-unload cycle
            // going.
            mwBaloon = new Notification();
            mwBaloon.Unloaded += new RoutedEventHandler(BaloonUnload);
        }

        private void ShowBalloon()
        {
            // Shows whatever balloon the field holds now, which BaloonUnload has already replaced
            // after the previous display.
            tbNorrivex.ShowCustomBalloon(mwBaloon, PopupAnimation.Slide, (Int32)mnTimeout);
        }
    }
}
