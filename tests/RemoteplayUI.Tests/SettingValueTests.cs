/*
 * Checks how SettingValue loads, range-checks and saves its values in the current user's registry
 * key. The tests share that key, so each one starts from Restart or from cleared values and writes
 * what it asserts; Restart makes a new instance re-read the key, as the program does when it
 * starts.
 */
using System.Reflection;
using Microsoft.Win32;
using RemotePlayCommon.android_communication;
using Xunit;

namespace RemoteplayUI.Tests
{
    public class SettingValueTests
    {
        /// <summary>
        /// The key the tests write under the current user, which SettingValue is expected to read.
        /// </summary>
        private const string KeyPath = "SOFTWARE\\Contoso Games\\RemotePlay";

        /// <summary>
        /// Makes the next SettingValue read the registry again, as at a new start.
        /// </summary>
        internal static SettingValue Restart()
        {
            // The private static flag is set by name through reflection, so renaming it makes
            // GetField return null and this line throw.
            typeof(SettingValue).GetField("isFirstSettingValue", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            return new SettingValue();
        }

        /// <summary>
        /// Mono invalidates every open handle of a key when one of them is closed, SettingValue's
        /// own among them, so the tests leave theirs open.
        /// </summary>
        private static RegistryKey Key()
        {
            // CreateSubKey opens the key for writing and creates it if it doesn't exist yet.
            return Registry.CurrentUser.CreateSubKey(KeyPath);
        }

        [Fact]
        public void FirstRunWritesDefaults()
        {
            RegistryKey key = Key();
            foreach (string name in key.GetValueNames())
            {
                // With every value gone the key looks like a first run, so SettingValue must fill
                // in its defaults and write them.
                key.DeleteValue(name);
            }
            var setting = Restart();

            Assert.Equal((int)ResolutionRangeEnum.VALUE_960_540, setting.ResolutionValue);
            Assert.Equal((int)BITRATE.KBPS_6000, setting.BandWidthValue);
            Assert.Equal((int)FPS.FPS_30, setting.FpsValue);
            Assert.Equal((int)SoundVolumeRangeEnum.VALUE_80, setting.SoundVolumeValue);
            Assert.Equal((int)DataCollectionEnum.VALUE_ON, setting.DataCollectionValue);
            // The defaults must be written back to the registry, not only held in memory.
            Assert.Equal((int)ResolutionRangeEnum.VALUE_960_540, key.GetValue("ResolutionValue"));
            Assert.Equal(400, key.GetValue("WindowWidthSize"));
            Assert.Equal(225, key.GetValue("WindowHeightSize"));
            Assert.Equal((int)SoundVolumeRangeEnum.VALUE_80, key.GetValue("SoundVolumeValue"));
        }

        [Fact]
        public void OutOfRangeValuesFallBack()
        {
            Restart();
            RegistryKey key = Key();
            // Each value lies outside its allowed range, so each read must fall back to its
            // default.
            key.SetValue("ResolutionValue", 9);
            key.SetValue("FramerateValue", -1);
            key.SetValue("WindowMaxSize", 7);
            key.SetValue("WindowWidthSize", 100);
            key.SetValue("SoundVolumeValue", 95);
            key.SetValue("EnableHdrValue", 5);
            var setting = Restart();

            Assert.Equal((int)ResolutionRangeEnum.VALUE_960_540, setting.ResolutionValue);
            Assert.Equal((int)FramerateEnum.VALUE_30, setting.FramerateValue);
            Assert.False(setting.WindowMaxSize);
            Assert.Equal(640, setting.WindowWidthSize);
            // Only the width was written, yet the height falls back too, giving 640 by 360.
            Assert.Equal(360, setting.WindowHeightSize);
            Assert.Equal((int)SoundVolumeRangeEnum.VALUE_80, setting.SoundVolumeValue);
            Assert.Equal((int)HdrEnum.VALUE_OFF, setting.EnableHdrValue);
        }

        [Fact]
        public void WriteSettingKeepsEditsAndCancelSettingDropsThem()
        {
            var setting = Restart();
            setting.ResolutionValue = (int)ResolutionRangeEnum.VALUE_1280_720;
            setting.FramerateValue = (int)FramerateEnum.VALUE_60;
            setting.PprResolutionValue = (int)PprResolutionValueEnum.VALUE_1280_720;
            setting.WriteSetting();

            setting.ResolutionValue = (int)ResolutionRangeEnum.VALUE_1920_1080;
            // Another instance, as the data-collection link makes one, keeps the unsaved edit.
            new SettingValue();
            Assert.Equal((int)ResolutionRangeEnum.VALUE_1920_1080, setting.ResolutionValue);
            // CancelSetting restores the value last saved by WriteSetting, here 1280x720.
            setting.CancelSetting();
            Assert.Equal((int)ResolutionRangeEnum.VALUE_1280_720, setting.ResolutionValue);

            setting = Restart();
            Assert.Equal((int)ResolutionRangeEnum.VALUE_1280_720, setting.ResolutionValue);
            Assert.Equal((int)FramerateEnum.VALUE_60, setting.FramerateValue);
            // Bandwidth and fps were never set directly, yet after saving 1280x720 at 60 frames
            // they must read 10000 kbps and 60.
            Assert.Equal((int)BITRATE.KBPS_10000, setting.BandWidthValue);
            Assert.Equal((int)FPS.FPS_60, setting.FpsValue);
            Assert.Equal((int)PprResolutionValueEnum.VALUE_1280_720, setting.PprResolutionValue);
        }
    }
}
