/*
 * Exercises RegistryUtil against the real current-user hive: each fact starts from a deleted
 * settings key, then checks flag round-trips, the defaults written on first read, the platform
 * code and the Run entry.
 */
using System.Diagnostics;
using Microsoft.Win32;
using Xunit;

namespace WpfTray35.Tests
{
    // One class, because xunit runs classes in parallel and these tests share the registry.
    public class RegistryUtilTests
    {
        const string PATH = @"software\Eltario\NorrivexTray";

        public RegistryUtilTests()
        {
            // xunit builds a new instance for each fact, so this wipes the key before every one;
            // passing false keeps an already missing key from throwing.
            Registry.CurrentUser.DeleteSubKeyTree(PATH, false);
        }

        [Fact]
        public void NotifyFlagsReadBackWhatTheMenuStores()
        {
            // Writing 0 and then 1 shows that each setter both clears and sets its flag, rather
            // than the defaults merely happening to match.
            foreach (byte Value in new byte[] { 0, 1 })
            {
                RegistryUtil.SetNotifyByMessages(Value);
                RegistryUtil.SetNotifyByThumbs(Value);
                RegistryUtil.SetNotifyByRates(Value);
                Assert.Equal(Value == 1, RegistryUtil.CanNotifyByMessages());
                Assert.Equal(Value == 1, RegistryUtil.CanNotifyByThumbs());
                Assert.Equal(Value == 1, RegistryUtil.CanNotifyByRates());
            }
        }

        [Fact]
        public void FirstReadCreatesAndStoresTheDefaults()
        {
            Assert.True(RegistryUtil.CanNotifyByMessages());
            Assert.True(RegistryUtil.CanNotifyByThumbs());
            Assert.False(RegistryUtil.CanNotifyByRates());
            // Equal against boxed ints passes only if the defaults were stored as DWORD values,
            // not as strings.
            using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(PATH))
            {
                Assert.Equal(1, Key.GetValue("messages"));
                Assert.Equal(1, Key.GetValue("thumbs"));
                Assert.Equal(0, Key.GetValue("rates"));
            }
        }

        [Fact]
        public void StoredValueOtherThanOneOrNotANumberReadsOff()
        {
            using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(PATH))
            {
                // Only an exact 1 reads as on: DWORD 2 and the string "yes" must both read false
                // without throwing.
                Key.SetValue("messages", 2, RegistryValueKind.DWord);
                Key.SetValue("thumbs", "yes", RegistryValueKind.String);
            }
            Assert.False(RegistryUtil.CanNotifyByMessages());
            Assert.False(RegistryUtil.CanNotifyByThumbs());
        }

        [Fact]
        public void PlatformCodeDefaultsToStAndReadsAStoredCode()
        {
            Assert.Equal("st", RegistryUtil.GetPlatformCode());
            using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(PATH))
            {
                Key.SetValue("platform", "vk");
            }
            Assert.Equal("vk", RegistryUtil.GetPlatformCode());
        }

        [Fact]
        public void CheckAutoRunWritesTheQuotedPathOfTheProcess()
        {
            // The entry names the test host's own executable, and nothing here removes it
            // afterwards.
            RegistryUtil.CheckAutoRun();
            using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"software\Microsoft\Windows\CurrentVersion\Run"))
            {
                Assert.Equal("\"" + Process.GetCurrentProcess().MainModule.FileName + "\"", Key.GetValue("Norrivex"));
            }
        }
    }
}
