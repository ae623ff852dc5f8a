/*
 * Checks that every embedded image resource loads and that each balloon text is a format string
 * that places its argument in the result.
 */
using WpfTray35.Properties;
using Xunit;

namespace WpfTray35.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void TrayIconsCheckMarkAndBalloonTextsLoadFromTheExe()
        {
            Assert.All(new object[] { Resources.Crown, Resources.Mail, Resources.Thumb, Resources.Star, Resources.Background, Resources.Check },
                Assert.NotNull);
            // A text without a {0} slot would drop the name and fail here.
            Assert.Contains("Anna", string.Format(Resources.Messages, "Anna"));
            Assert.Contains("Anna", string.Format(Resources.Thumbs, "Anna"));
            Assert.Contains("Anna", string.Format(Resources.Rates, "Anna"));
        }
    }
}
