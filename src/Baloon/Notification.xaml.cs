/*
 * Fills a tray balloon when it loads. It posts the stored user id and auth token to the user-state
 * service and keeps each count only if its category is switched on in the registry. From that one
 * reply it sets the tray icon, the caption and the user photo. The three Fill methods share the
 * count, name and image fields and pick the category by the same priority: messages, then thumbs,
 * then rates, with a crown and a fixed text when every kept count is zero. Clicking the balloon
 * runs the tray's left-click command with the target the icon step chose.
 */
using System;
using System.Threading.Tasks;
using WpfTray35.UserStateServiceReference;
using System.Windows;
using System.Collections.Specialized;
using System.Web;
using System.IO;
using System.Windows.Controls;
using System.Text;
using WpfTray35.Properties;
using System.Windows.Media.Imaging;

namespace WpfTray35.Baloon 
{
    /// <summary>
    /// Interaction logic for Notification.xaml
    /// </summary>
    public partial class Notification : UserControl
    {
        /// <summary>
        /// Counts after the registry filter; the Fill methods only test each one for being greater
        /// than zero.
        /// </summary>
        int mnMessagesCount;
        int mnThumbsCount;
        int mnRatesCount;
        /// <summary>
        /// Name and image link from the last service reply; FillText uses the name as the format
        /// argument and FillImage loads the link.
        /// </summary>
        string msLastUserName = "";
        string msLastUserImage = "";
        public Notification()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var tbAppNotify = Hardcodet.Wpf.TaskbarNotification.TaskbarIcon.GetParentTaskbarIcon(this);
            tbAppNotify.CloseBalloon();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)        
        {
            UserStateServiceClient ws = new UserStateServiceClient();
            try
            {
                // ParseQueryString on an empty string gives an empty collection whose ToString
                // url-encodes the pairs into a user=...&auth=... form body.
                NameValueCollection values = HttpUtility.ParseQueryString(string.Empty);
                values["user"] = Settings.Default.uid;
                values["auth"] = Settings.Default.auth;
                Stream body = new MemoryStream(Encoding.ASCII.GetBytes(values.ToString()));
                // This is a blocking call made from the Loaded event on the UI thread, so the
                // balloon stays blank until the reply arrives or the call fails.
                UserState State = ws.GetUserState(body);
                // A category whose menu flag is off counts as zero, so it is never announced.
                mnMessagesCount = RegistryUtil.CanNotifyByMessages() ? State.MessagesCount : 0;
                mnThumbsCount = RegistryUtil.CanNotifyByThumbs() ? State.ThumbsCount : 0;
                mnRatesCount = RegistryUtil.CanNotifyByRates() ? State.RatesCount : 0;
                msLastUserName = State.UserName;
                msLastUserImage = State.UserImage;
                ws.Close();
                // Example: a reply of 0 messages, 3 thumbs and 2 rates with all flags on picks
                // thumbs, so the balloon shows the Thumb icon, the thumbs link and the thumbs
                // text; with the rates flag off, a reply of 0, 0 and 5 falls through to the crown.
                FillIcon();
                FillText();
                FillImage();
                
            }
            catch (Exception)
            {                
                // Any exception from the call or from the Fill methods ends here; Abort drops the
                // channel without the graceful close, which can itself throw on a faulted channel.
                ws.Abort();
                //close balloon if errors
                var tbAppNotify = Hardcodet.Wpf.TaskbarNotification.TaskbarIcon.GetParentTaskbarIcon(this);
                tbAppNotify.CloseBalloon();
            }
        }

        private async void FillIcon()
        {
            var tbAppNotify = Hardcodet.Wpf.TaskbarNotification.TaskbarIcon.GetParentTaskbarIcon(this);
            System.Drawing.Icon BallonIcon = null;
            // The left-click target is set only when a count is positive; with all counts zero it
            // keeps whatever value it had before.
            if (mnMessagesCount > 0)
            {
                BallonIcon = Properties.Resources.Mail;
                tbAppNotify.LeftClickCommandParameter = Settings.Default.MessagesUrl;
            }
            else if (mnThumbsCount > 0)
            {
                BallonIcon = Properties.Resources.Thumb;
                tbAppNotify.LeftClickCommandParameter = Settings.Default.ThumbsUrl;
            }
            else if (mnRatesCount > 0)
            {
                BallonIcon = Properties.Resources.Star;
                tbAppNotify.LeftClickCommandParameter = Settings.Default.RatesUrl;
            }
            else
            {
                //crown
                BallonIcon = Properties.Resources.Crown;
            }

            // The icon starts on the background and swaps five times at 500 ms intervals, so after
            // 2.5 s it rests on the chosen icon.
            tbAppNotify.Icon = Properties.Resources.Background;
            // Each await frees the UI thread, so the text and photo are filled during the flash.
            await Task.Delay(500);
            tbAppNotify.Icon = BallonIcon;
            await Task.Delay(500);
            tbAppNotify.Icon = Properties.Resources.Background;
            await Task.Delay(500);
            tbAppNotify.Icon = BallonIcon;
            await Task.Delay(500);
            tbAppNotify.Icon = Properties.Resources.Background;
            await Task.Delay(500);
            tbAppNotify.Icon = BallonIcon;
        }
        
        private void FillText() 
        {
            string Text = string.Empty;
            if (mnMessagesCount > 0)
            {
                // The user name is the only argument passed to the resource format string.
                Text = string.Format(Properties.Resources.Messages, msLastUserName);
            }
            else if (mnThumbsCount > 0)
            {
                Text = string.Format(Properties.Resources.Thumbs, msLastUserName);
            }
            else if (mnRatesCount > 0)
            {
                Text = string.Format(Properties.Resources.Rates, msLastUserName);
            }
            else 
            {
                // A fixed literal is shown only when every kept count is zero.
                Text = "ололо!!!";
            }
            lblText.Content = Text;
        }

        private void FillImage()
        {
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            // A null link makes the Uri constructor throw; because this runs inside Loaded's try,
            // the balloon closes even though the icon and text are already set.
            image.UriSource = new Uri(msLastUserImage, UriKind.RelativeOrAbsolute);
            // OnLoad reads the whole image when EndInit runs instead of on demand.
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            imgUser.Source = image;
            
        }

        /// <summary>
        /// Opens the page the tray's left click now points at.
        /// </summary>
        private void UserControl_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var tbAppNotify = Hardcodet.Wpf.TaskbarNotification.TaskbarIcon.GetParentTaskbarIcon(this);
            tbAppNotify.LeftClickCommand.Execute(tbAppNotify.LeftClickCommandParameter);
            tbAppNotify.CloseBalloon();
        }
    }
}
