/*
 * Loads, checks and stores the streaming client's settings in a per-user registry key, holding
 * them in static fields that every instance shares. The first constructed instance calls
 * InitSettingValue. It reads each group of values, replaces out-of-range ones with defaults,
 * writes defaults for missing ones, then seeds the shared working fields. Resolution, framerate,
 * HDR and ppr resolution are edited in the working fields and reach the registry only through
 * WriteSetting, while CancelSetting restores them. Window geometry is saved through SaveWindow.
 * The flag, region, data collection and sound properties write to the registry as soon as they are
 * set, while the IP address stays in memory.
 */
using Microsoft.Win32;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RemotePlayCommon.android_communication;

namespace RemoteplayUI
{
    public class SettingValue
    {
        /// <summary>
        /// Assigned only by InitSettingValue, so every registry read and write in this class needs
        /// a constructed instance first.
        /// </summary>
        private static RegistryKey rkHkcu;

        private const int DEFAULT_BANDWIDTH_VALUE = 6000;
        private const int DEFAULT_FPS_VALUE = 2;

        private const int DEFAULT_WINDOW_POSITION_X = 0;
        private const int DEFAULT_WINDOW_POSITION_Y = 0;
        /// <summary>
        /// Evaluates to 360 * 16 / 9 = 5760 / 9 = 640, a 16:9 size; a const may refer to one
        /// declared after it.
        /// </summary>
        private const int DEFAULT_WINDOW_WIDTH_SIZE = SettingValue.DEFAULT_WINDOW_HEIGHT_SIZE * 16 / 9;
        private const int DEFAULT_WINDOW_HEIGHT_SIZE = 360;
        private const int DEFAULT_WINDOW_MAX_SIZE = 1;  //true
        private const int DEFAULT_FIRST_LOW_QUALITY_MESSAGE_VALUE = 1;

        private const string DEFAULT_IP_ADDR = "0.0.0.0";

        private const int DEFAULT_RESOLUTION_VALUE = 0;
        private const int DEFAULT_FRAMERATE_VALUE = 0;

        private const int BANDWIDTH_2000 = 2000;
        private const int BANDWIDTH_6000 = 6000;
        private const int BANDWIDTH_10000 = 10000;
        private const int BANDWIDTH_15000 = 15000;

        private const int MIN_SOUND_VOLUME = 0;
        private const int MAX_SOUND_VOLUME = 100;

        /// <summary>
        /// Makes the constructor read the registry once per process; InitSettingValue also sets it
        /// when it finishes.
        /// </summary>
        private static bool isFirstSettingValue;

        /// <summary>
        /// Saved baseline: the values last read from or written to the registry. WriteSetting
        /// updates this group and CancelSetting copies it back into the working fields.
        /// </summary>
        private static int resolutionValue;
        private static int framerateValue;
        private static int enableHdrValue;
        private static int pprResolutionValue;
        private static int firstLowQualityMessage;
        private static int displayedHwKeyboardNotice;

        private static string userRegion;
        private static int dataCollection;
        private static int isSoundVolumeMuted;
        private static int soundVolume;

        private static string ipAddress;

        private static int windowPositionX;
        private static int windowPositionY;
        private static int windowWidthSize;
        private static int windowHeightSize;
        private static int windowMaxSize;

        /// <summary>
        /// Working copies behind the public properties. bandWidthValue, fpsValue and
        /// pprBandWidthValue are derived from the resolution, framerate and ppr resolution held
        /// here.
        /// </summary>
        private static int currentResolutionValue;
        private static int bandWidthValue;
        private static int fpsValue;
        private static int currentFramerateValue;
        private static int currentEnableHdrValue;
        private static int currentPprResolutionValue;
        private static int pprBandWidthValue;

        private static int currentWindowPositionX;
        private static int currentWindowPositionY;
        private static int currentWindowHeightSize;
        private static int currentWindowWidthSize;
        private static int currentWindowMaxSize;

        /// <summary>
        /// Replaced by every constructor call; InitSettingValue uses it for the DPI scale and the
        /// frame size, and with null it falls back to unscaled sizes without a frame allowance.
        /// </summary>
        private static Form form;

        /// <summary>
        /// Held only in memory; InitSettingValue resets it to false.
        /// </summary>
        private static bool isSignIn = false;

        public static bool IsSignIn
        {
            get { return isSignIn; }
            set { isSignIn = value; }
        }
        /// <summary>
        /// A first instance built this way reads the registry with a null form, so window sizes get
        /// no DPI scaling.
        /// </summary>
        public SettingValue() : this(null)
        {

        }

        public SettingValue(Form form)
        {
            // Runs for every instance, even after the registry has already been read.
            SettingValue.form = form;

            // The registry is read only for the first instance, which copies the saved static
            // values into the shared "current" fields. Later instances keep the current fields,
            // so unsaved edits survive until WriteSetting or CancelSetting.
            if (!isFirstSettingValue)
            {
                InitSettingValue();
                isFirstSettingValue = true;

                // Going through the setters refreshes the derived bitrate and fps, and turns the
                // stored window mode into exactly VALUE_MAX or VALUE_NORMAL.
                this.ResolutionValue = SettingValue.resolutionValue;
                this.FramerateValue = SettingValue.framerateValue;
                this.EnableHdrValue = SettingValue.enableHdrValue;
                this.PprResolutionValue = SettingValue.pprResolutionValue;

                this.WindowPositionX = SettingValue.windowPositionX;
                this.WindowPositionY = SettingValue.windowPositionY;
                this.WindowHeightSize = SettingValue.windowHeightSize;
                this.WindowWidthSize = SettingValue.windowWidthSize;
                this.WindowMaxSize = SettingValue.windowMaxSize == (int)WindowModeEnum.VALUE_MAX;
            }

            // These bitrates are recomputed from the current resolution values. The property
            // setters have already set them the same way through the enum comparisons.
            if (PprResolutionValue == (int)PprResolutionValueEnum.VALUE_1920_1080)
            {
                PprBandWidthValue = (int)BITRATE.KBPS_15000;
            }
            else if (PprResolutionValue == (int)PprResolutionValueEnum.VALUE_1280_720)
            {
                PprBandWidthValue = (int)BITRATE.KBPS_10000;
            }
            else if (PprResolutionValue == (int)PprResolutionValueEnum.VALUE_960_540)
            {
                PprBandWidthValue = (int)BITRATE.KBPS_6000;
            }
            else
            {
                PprBandWidthValue = (int)BITRATE.KBPS_2000;
            }

            // Each new instance clears the shared address, so a value set through IpAddressValue
            // lasts only until the next construction.
            SettingValue.ipAddress = "";

            if (FramerateValue == (int)FramerateEnum.VALUE_30)
            {
                FpsValue = (int)FPS.FPS_30;
            }
            else if (FramerateValue == (int)FramerateEnum.VALUE_60)
            {
                FpsValue = (int)FPS.FPS_60;
            }
            else
            {
                FpsValue = (int)FPS.FPS_15;
            }

            // Example: VALUE_1280_720 gives 10000, and any value matching none of the three listed
            // gives 2000.
            if (ResolutionValue == (int)ResolutionRangeEnum.VALUE_1920_1080)
            {
                BandWidthValue = (int)BITRATE.KBPS_15000;
            }
            else if (ResolutionValue == (int)ResolutionRangeEnum.VALUE_1280_720)
            {
                BandWidthValue = (int)BITRATE.KBPS_10000;
            }
            else if (ResolutionValue == (int)ResolutionRangeEnum.VALUE_960_540)
            {
                BandWidthValue = (int)BITRATE.KBPS_6000;
            }
            else
            {
                BandWidthValue = (int)BITRATE.KBPS_2000;
            }
        }

        /// <summary>
        /// Resets the stream, HDR, message, data collection, rest-mode and sound settings to
        /// defaults, in both the baseline fields and the registry. Window geometry, user region,
        /// keyboard notice and account version are left alone. The working fields are not touched,
        /// so ResolutionValue, FramerateValue, EnableHdrValue and PprResolutionValue keep their old
        /// values until CancelSetting copies the new baseline in.
        /// </summary>
        public void clearSettingValue()
        {
            SettingValue.resolutionValue = (int)ResolutionRangeEnum.VALUE_960_540;
            SettingValue.framerateValue = (int)FramerateEnum.VALUE_30;
            SettingValue.enableHdrValue = (int)HdrEnum.VALUE_OFF;
            SettingValue.pprResolutionValue = (int)PprResolutionValueEnum.VALUE_1280_720;

            SettingValue.firstLowQualityMessage = (int)FirstLowQualityMessageEnum.VALUE_ON;
            SettingValue.dataCollection = -1;  //no setting

            SettingValue.enableConsoleInRestMode = 0;
            SettingValue.isSoundVolumeMuted = 0;
            SettingValue.soundVolume = (int)SoundVolumeRangeEnum.VALUE_80;

            SettingValue.rkHkcu.SetValue("ResolutionValue", SettingValue.resolutionValue);
            SettingValue.rkHkcu.SetValue("FramerateValue", SettingValue.framerateValue);
            SettingValue.rkHkcu.SetValue("EnableHdrValue", SettingValue.enableHdrValue);
            SettingValue.rkHkcu.SetValue("PprResolutionValue", SettingValue.pprResolutionValue);

            SettingValue.rkHkcu.SetValue("FirstLowQualityMessage", SettingValue.firstLowQualityMessage);
            SettingValue.rkHkcu.SetValue("DataCollection", SettingValue.dataCollection);

            SettingValue.rkHkcu.SetValue("EnableConsoleInRestModeValue", SettingValue.enableConsoleInRestMode);
            SettingValue.rkHkcu.SetValue("IsSoundVolumeMutedValue", SettingValue.isSoundVolumeMuted);
            SettingValue.rkHkcu.SetValue("SoundVolumeValue", SettingValue.soundVolume);
        }

        public void InitSettingValue()
        {
            // Opens HKEY_CURRENT_USER in the registry view matching the process bitness, so 32-bit
            // and 64-bit builds use separate views.
            RegistryKey key = Environment.Is64BitProcess
            ? RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Registry64)
            : RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, RegistryView.Registry32);

            // CreateSubKey opens the key, or creates it when absent, and returns it writable; the
            // key stays open in the static field for later writes.
            SettingValue.rkHkcu = key.CreateSubKey("SOFTWARE\\Contoso Games\\RemotePlay");

            // GetValue returns null for a missing value, and unboxing null to int throws
            // NullReferenceException. So if any one of these seven is missing, the catch replaces
            // the whole group with defaults.
            try
            {
                SettingValue.resolutionValue = (int)SettingValue.rkHkcu.GetValue("ResolutionValue");
                SettingValue.framerateValue = (int)SettingValue.rkHkcu.GetValue("FramerateValue");
                SettingValue.windowPositionX = (int)SettingValue.rkHkcu.GetValue("WindowPositionX");
                SettingValue.windowPositionY = (int)SettingValue.rkHkcu.GetValue("WindowPositionY");
                SettingValue.windowHeightSize = (int)SettingValue.rkHkcu.GetValue("WindowHeightSize");
                SettingValue.windowWidthSize = (int)SettingValue.rkHkcu.GetValue("WindowWidthSize");
                SettingValue.windowMaxSize = (int)SettingValue.rkHkcu.GetValue("WindowMaxSize");

                // Out-of-range values are fixed one field at a time. A resolution outside
                // VALUE_1920_1080..VALUE_2048_1080 becomes VALUE_960_540, a framerate outside
                // VALUE_30..VALUE_15 becomes VALUE_30, and a window mode outside NORMAL..MAX
                // becomes NORMAL.
                if (SettingValue.resolutionValue < (int)ResolutionRangeEnum.VALUE_1920_1080 ||
                        (int)ResolutionRangeEnum.VALUE_2048_1080 < SettingValue.resolutionValue)
                {
                    SettingValue.resolutionValue = (int)ResolutionRangeEnum.VALUE_960_540;
                }
                if (SettingValue.framerateValue < (int)FramerateEnum.VALUE_30 ||
                        (int)FramerateEnum.VALUE_15 < SettingValue.framerateValue)
                {
                    SettingValue.framerateValue = (int)FramerateEnum.VALUE_30;
                }
                if (SettingValue.windowMaxSize < (int)WindowModeEnum.VALUE_NORMAL ||
                       (int)WindowModeEnum.VALUE_MAX < SettingValue.windowMaxSize)
                {
                    SettingValue.windowMaxSize = (int)WindowModeEnum.VALUE_NORMAL;
                }
                if (form != null) 
                {
                    var graphics = form.CreateGraphics();
                    var horzResolution = graphics.DpiX;
                    var verticalResolution = graphics.DpiY;
                    // 96 DPI is the 100% baseline, so at 144 DPI the scale is 1.5; only the
                    // horizontal DPI is used.
                    var scaling = horzResolution / 96.0f;
                    graphics.Dispose();

                    // If either saved dimension is below the scaled 640 x 360, both are replaced.
                    // At scale 1.5 the minimum is 960 x 540, so a saved 900 x 500 becomes 960 x
                    // 540.
                    if (SettingValue.windowHeightSize < (int)(360 * scaling) ||
                            SettingValue.windowWidthSize < (int)(640 * scaling))
                    {
                        SettingValue.windowHeightSize = (int)(360 * scaling);
                        SettingValue.windowWidthSize = (int)(640 * scaling);
                    }
                }
                else
                {
                    if (SettingValue.windowHeightSize < 360 ||
                            SettingValue.windowWidthSize < 640)
                    {
                        SettingValue.windowHeightSize = 360;
                        SettingValue.windowWidthSize = 640;
                    }

                }

            }
            catch(NullReferenceException ne)
            {
                // First run or incomplete group: default stream choices and a 400 x 225 client
                // area, scaled by DPI when a form is known. At 144 DPI this is 600 x 337, because
                // the cast truncates 337.5.
                SettingValue.resolutionValue = (int)ResolutionRangeEnum.VALUE_960_540;
                SettingValue.framerateValue = (int)FramerateEnum.VALUE_30;
                
                if(form != null) 
                {
                    var graphics = form.CreateGraphics();
                    var horzResolution = graphics.DpiX;
                    var verticalResolution = graphics.DpiY;
                    var scaling = horzResolution / 96.0f;
                    graphics.Dispose();
                    SettingValue.windowHeightSize = (int)(225 * scaling);
                    SettingValue.windowWidthSize = (int)(400 * scaling);
                }
                else
                {
                    SettingValue.windowHeightSize = 225;
                    SettingValue.windowWidthSize = 400;
                }
                SettingValue.windowMaxSize = (int)WindowModeEnum.VALUE_NORMAL;


                // The window is centred on the primary screen.
                var intHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                var intWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

                if (form != null)
                {
                    // Size minus ClientSize is the frame and title bar, so the whole outer window
                    // is centred. On a 1920-wide screen, with a client width of 600 and a 16-pixel
                    // frame, X = (1920 - 616) / 2 = 652.
                    SettingValue.windowPositionX = (intWidth - (SettingValue.windowWidthSize + (form.Size.Width - form.ClientSize.Width))) / 2;
                    SettingValue.windowPositionY = (intHeight - (SettingValue.windowHeightSize + (form.Size.Height - form.ClientSize.Height))) / 2;
                }
                else
                {
                    SettingValue.windowPositionX = (intWidth - SettingValue.windowWidthSize) / 2;
                    SettingValue.windowPositionY = (intHeight - SettingValue.windowHeightSize) / 2;
                }


                // The whole group is written back, so the next start finds every value and takes
                // the try path.
                SettingValue.rkHkcu.SetValue("ResolutionValue", SettingValue.resolutionValue);
                SettingValue.rkHkcu.SetValue("FramerateValue", SettingValue.framerateValue);
                SettingValue.rkHkcu.SetValue("WindowPositionX", SettingValue.windowPositionX);
                SettingValue.rkHkcu.SetValue("WindowPositionY", SettingValue.windowPositionY);
                SettingValue.rkHkcu.SetValue("WindowHeightSize", SettingValue.windowHeightSize);
                SettingValue.rkHkcu.SetValue("WindowWidthSize", SettingValue.windowWidthSize);
                SettingValue.rkHkcu.SetValue("WindowMaxSize", SettingValue.windowMaxSize);

            }

            try
            {
                // The default argument makes a missing value come back as an empty string instead
                // of null.
                SettingValue.userRegion = (string)SettingValue.rkHkcu.GetValue("UserRegion", "");
            }
            catch (NullReferenceException ne)
            {
                SettingValue.userRegion = "";
                SettingValue.rkHkcu.SetValue("UserRegion", SettingValue.userRegion);
            }

            try
            {
                // A missing value goes to the catch, which stores VALUE_ON both here and in the
                // registry.
                SettingValue.dataCollection = (int)SettingValue.rkHkcu.GetValue("DataCollection");
                if (SettingValue.dataCollection < (int)DataCollectionEnum.VALUE_ON &&
                    (int)DataCollectionEnum.VALUE_OFF < SettingValue.dataCollection)
                {
                    SettingValue.rkHkcu.SetValue("DataCollection", (int)DataCollectionEnum.VALUE_ON);  //default On 
                    SettingValue.dataCollection = (int)DataCollectionEnum.VALUE_ON;
                }
            }
            catch (NullReferenceException ne)
            {
                SettingValue.rkHkcu.SetValue("DataCollection", (int)DataCollectionEnum.VALUE_ON);  //default On 
                SettingValue.dataCollection = (int)DataCollectionEnum.VALUE_ON;
            }
            try
            {
                // HDR, ppr resolution and the low-quality message share one catch. If any of the
                // three is missing, all three revert to their defaults and are written back.
                SettingValue.enableHdrValue = (int)SettingValue.rkHkcu.GetValue("EnableHdrValue");
                SettingValue.pprResolutionValue = (int)SettingValue.rkHkcu.GetValue("PprResolutionValue");

                // Anything other than OFF or ON becomes OFF; a ppr resolution outside the same
                // range as the stream resolution becomes VALUE_1280_720.
                if(SettingValue.enableHdrValue != (int)HdrEnum.VALUE_OFF && SettingValue.enableHdrValue != (int)HdrEnum.VALUE_ON)
                {
                    SettingValue.enableHdrValue = (int)HdrEnum.VALUE_OFF;
                }

                if (SettingValue.pprResolutionValue < (int)PprResolutionValueEnum.VALUE_1920_1080 || (int)PprResolutionValueEnum.VALUE_2048_1080 < SettingValue.pprResolutionValue) {
                    SettingValue.pprResolutionValue = (int)PprResolutionValueEnum.VALUE_1280_720;
                }

                if (SettingValue.dataCollection < (int)DataCollectionEnum.VALUE_ON && 5 < SettingValue.dataCollection)
                {
                    SettingValue.rkHkcu.SetValue("DataCollection", -1);
                    SettingValue.dataCollection = -1;
                }

                SettingValue.firstLowQualityMessage = (int)SettingValue.rkHkcu.GetValue("FirstLowQualityMessage");
                // Any value other than OFF or ON becomes ON, so the message is shown.
                if (SettingValue.firstLowQualityMessage != (int)FirstLowQualityMessageEnum.VALUE_OFF && SettingValue.firstLowQualityMessage != (int)FirstLowQualityMessageEnum.VALUE_ON)
                {
                    SettingValue.firstLowQualityMessage = (int)FirstLowQualityMessageEnum.VALUE_ON;
                }
            }
            catch (NullReferenceException ne)
            {
                SettingValue.enableHdrValue = (int)HdrEnum.VALUE_OFF;
                SettingValue.pprResolutionValue = (int)PprResolutionValueEnum.VALUE_1280_720;
                SettingValue.firstLowQualityMessage = (int)FirstLowQualityMessageEnum.VALUE_ON;
                SettingValue.rkHkcu.SetValue("EnableHdrValue", SettingValue.enableHdrValue);
                SettingValue.rkHkcu.SetValue("PprResolutionValue", SettingValue.pprResolutionValue);
                SettingValue.rkHkcu.SetValue("FirstLowQualityMessage", SettingValue.firstLowQualityMessage);
            }

            try
            {
                // Casting null to string does not throw, so a missing version takes the null
                // branch. It becomes "0.0.000" in memory only, with no registry write.
                SettingValue.accountConfirmedVersion = (string)SettingValue.rkHkcu.GetValue("AccountConfirmedVersion");
                if (SettingValue.accountConfirmedVersion == null || SettingValue.accountConfirmedVersion.Length <= 0)
                {
                    SettingValue.accountConfirmedVersion = "0.0.000";
                }
                // A saved resolution of VALUE_2048_1080 or above is moved to the ppr resolution,
                // overriding the ppr value read above, and the stream resolution falls back to
                // VALUE_960_540.
                if (SettingValue.resolutionValue >= (int)ResolutionRangeEnum.VALUE_2048_1080)
                {
                    SettingValue.resolutionValue = (int)ResolutionRangeEnum.VALUE_960_540;
                    SettingValue.pprResolutionValue = (int)PprResolutionValueEnum.VALUE_2048_1080;
                }
            }
            catch (NullReferenceException ne)
            {
                SettingValue.rkHkcu.SetValue("AccountConfirmedVersion", "0.0.000");
                SettingValue.accountConfirmedVersion = "0.0.000";
            }

            try
            {
                // Values other than 0 or 1 become 0; a missing value is written as 0.
                SettingValue.enableConsoleInRestMode = (int)SettingValue.rkHkcu.GetValue("EnableConsoleInRestModeValue");
                if (SettingValue.enableConsoleInRestMode != 0 && SettingValue.enableConsoleInRestMode != 1)
                {
                    SettingValue.enableConsoleInRestMode = 0;
                }
            }
            catch (NullReferenceException ne)
            {
                SettingValue.enableConsoleInRestMode = 0;
                SettingValue.rkHkcu.SetValue("EnableConsoleInRestModeValue", SettingValue.enableConsoleInRestMode);
            }

            try
            {
                // Values other than OFF or ON become OFF; a missing value is written as OFF.
                SettingValue.displayedHwKeyboardNotice = (int)SettingValue.rkHkcu.GetValue("DisplayedHWKeyboardNotice");
                if (SettingValue.displayedHwKeyboardNotice != (int)DisplayedHWKeyboardNotice.VALUE_OFF && SettingValue.displayedHwKeyboardNotice != (int)DisplayedHWKeyboardNotice.VALUE_ON)
                {
                    SettingValue.displayedHwKeyboardNotice = (int)DisplayedHWKeyboardNotice.VALUE_OFF;
                }
            }
            catch (NullReferenceException ne)
            {
                SettingValue.displayedHwKeyboardNotice = (int)DisplayedHWKeyboardNotice.VALUE_OFF;
                SettingValue.rkHkcu.SetValue("DisplayedHWKeyboardNotice", SettingValue.displayedHwKeyboardNotice);
            }

            try
            {
                // A mute flag other than 0 or 1 becomes 0. A volume below MIN_SOUND_VOLUME or
                // above VALUE_80 becomes VALUE_80, and if either value is missing both are reset
                // and written.
                SettingValue.isSoundVolumeMuted = (int)SettingValue.rkHkcu.GetValue("IsSoundVolumeMutedValue");
                if (SettingValue.isSoundVolumeMuted != 0 && SettingValue.isSoundVolumeMuted != 1)
                {
                    SettingValue.isSoundVolumeMuted = 0;
                }
                SettingValue.soundVolume = (int)SettingValue.rkHkcu.GetValue("SoundVolumeValue");
                if(SettingValue.soundVolume < MIN_SOUND_VOLUME || (int)SoundVolumeRangeEnum.VALUE_80 < SettingValue.soundVolume)
                {
                    SettingValue.soundVolume = (int)SoundVolumeRangeEnum.VALUE_80;
                }
            }
            catch (NullReferenceException ne)
            {
                SettingValue.isSoundVolumeMuted = 0;
                SettingValue.soundVolume = (int)SoundVolumeRangeEnum.VALUE_80;
                SettingValue.rkHkcu.SetValue("IsSoundVolumeMutedValue", SettingValue.isSoundVolumeMuted);
                SettingValue.rkHkcu.SetValue("SoundVolumeValue", SettingValue.soundVolume);
            }
            // Assigned directly rather than through the setters, so fps and bitrate are derived
            // just below with the setters' mapping. pprBandWidthValue is left for the constructor
            // to compute.
            currentResolutionValue = SettingValue.resolutionValue;
            currentFramerateValue = SettingValue.framerateValue;
            currentEnableHdrValue = SettingValue.enableHdrValue;
            currentPprResolutionValue = SettingValue.pprResolutionValue;

            this.WindowPositionX = SettingValue.windowPositionX;
            this.WindowPositionY = SettingValue.windowPositionY;
            this.WindowHeightSize = SettingValue.windowHeightSize;
            this.WindowWidthSize = SettingValue.windowWidthSize;
            this.WindowMaxSize = SettingValue.windowMaxSize == (int)WindowModeEnum.VALUE_MAX;

            SettingValue.ipAddress = "";

            if (currentFramerateValue == (int)FramerateEnum.VALUE_30)
            {
                fpsValue = (int)FPS.FPS_30;
            }
            else if (currentFramerateValue == (int)FramerateEnum.VALUE_60)
            {
                fpsValue = (int)FPS.FPS_60;
            }
            else
            {
                fpsValue = (int)FPS.FPS_15;
            }

            if (currentResolutionValue == (int)ResolutionRangeEnum.VALUE_1920_1080)
            {
                bandWidthValue = (int)BITRATE.KBPS_15000;
            }
            else if (currentResolutionValue == (int)ResolutionRangeEnum.VALUE_1280_720)
            {
                bandWidthValue = (int)BITRATE.KBPS_10000;
            }
            else if (currentResolutionValue == (int)ResolutionRangeEnum.VALUE_960_540)
            {
                bandWidthValue = (int)BITRATE.KBPS_6000;
            }
            else
            {
                bandWidthValue = (int)BITRATE.KBPS_2000;
            }

            // Sign-in state does not survive the registry load; it always starts false.
            IsSignIn = false;

            // Also set here, so a direct call to InitSettingValue likewise stops later
            // constructors from reading the registry again.
            isFirstSettingValue = true;
        }

        public void WriteIpAddress(string ipAddr)
        {
            // Do not write
        }

        /// <summary>
        /// Persists only the four edited stream settings, then makes them the baseline that
        /// CancelSetting restores. A registry exception is swallowed, and the baseline is still
        /// updated.
        /// </summary>
        public void WriteSetting()
        {
            try
            {
                SettingValue.rkHkcu.SetValue("ResolutionValue", currentResolutionValue);
                SettingValue.rkHkcu.SetValue("FramerateValue", currentFramerateValue);
                SettingValue.rkHkcu.SetValue("EnableHdrValue", currentEnableHdrValue);
                SettingValue.rkHkcu.SetValue("PprResolutionValue", currentPprResolutionValue);
            }
            catch (Exception e)
            {
            }

            SettingValue.resolutionValue = currentResolutionValue;
            SettingValue.framerateValue = currentFramerateValue;
            SettingValue.enableHdrValue = currentEnableHdrValue;
            SettingValue.pprResolutionValue = currentPprResolutionValue;
        }
        /// <summary>
        /// Drops unsaved edits by copying the baseline back. The resolution and framerate go
        /// through their setters, so the fps and bitrate fields are derived again.
        /// </summary>
        public void CancelSetting()
        {
            this.ResolutionValue = SettingValue.resolutionValue;
            this.FramerateValue = SettingValue.framerateValue;
            currentEnableHdrValue = SettingValue.enableHdrValue;
            currentPprResolutionValue = SettingValue.pprResolutionValue;
        }
        /// <summary>
        /// Writes the working window geometry to the registry and makes it the baseline; SaveWindow
        /// calls it after capturing the form's state.
        /// </summary>
        public void WriteStreamingWindowParam()
        {
            SettingValue.rkHkcu.SetValue("WindowPositionX", this.WindowPositionX);
            SettingValue.rkHkcu.SetValue("WindowPositionY", this.WindowPositionY);
            SettingValue.rkHkcu.SetValue("WindowHeightSize", this.WindowHeightSize);
            SettingValue.rkHkcu.SetValue("WindowWidthSize", this.WindowWidthSize);
            SettingValue.rkHkcu.SetValue("WindowMaxSize", currentWindowMaxSize);

            SettingValue.windowPositionX = this.WindowPositionX;
            SettingValue.windowPositionY = this.WindowPositionY;
            SettingValue.windowHeightSize = this.WindowHeightSize;
            SettingValue.windowWidthSize = this.WindowWidthSize;
            SettingValue.windowMaxSize = currentWindowMaxSize;
        }


        /// <summary>
        /// Setting it also derives bandWidthValue again, with the constructor's mapping,
        /// overwriting any value set through BandWidthValue.
        /// </summary>
        public int ResolutionValue
        {
            get { return currentResolutionValue; }
            set
            {
                currentResolutionValue = value;
                if (currentResolutionValue == (int)ResolutionRangeEnum.VALUE_1920_1080)
                {
                    bandWidthValue = (int)BITRATE.KBPS_15000;
                }
                else if (currentResolutionValue == (int)ResolutionRangeEnum.VALUE_1280_720)
                {
                    bandWidthValue = (int)BITRATE.KBPS_10000;
                }
                else if (currentResolutionValue == (int)ResolutionRangeEnum.VALUE_960_540)
                {
                    bandWidthValue = (int)BITRATE.KBPS_6000;
                }
                else
                {
                    bandWidthValue = (int)BITRATE.KBPS_2000;
                }
            }
        }
        /// <summary>
        /// Direct override of the fps that FramerateValue derives; it holds until FramerateValue is
        /// set again.
        /// </summary>
        public int FpsValue
        {
            get { return fpsValue; }
            set
            {
                fpsValue = value;
            }
        }

        /// <summary>
        /// Direct override of the bitrate that ResolutionValue derives; it holds until
        /// ResolutionValue is set again.
        /// </summary>
        public int BandWidthValue
        {
            get { return bandWidthValue; }
            set { bandWidthValue = value; }
        }

        /// <summary>
        /// Maps VALUE_30 to FPS_30, VALUE_60 to FPS_60 and every other value to FPS_15, before
        /// storing the value.
        /// </summary>
        public int FramerateValue
        {
            get { return currentFramerateValue; }

            set
            {
                if (value == (int)FramerateEnum.VALUE_30)
                {
                    fpsValue = (int)FPS.FPS_30;
                }
                else if (value == (int)FramerateEnum.VALUE_60)
                {
                    fpsValue = (int)FPS.FPS_60;
                }
                else
                {
                    fpsValue = (int)FPS.FPS_15;
                }
                currentFramerateValue = value;
            }
        }

        /// <summary>
        /// No range check on set; only InitSettingValue limits the stored value to OFF or ON.
        /// </summary>
        public int EnableHdrValue
        {
            get { return currentEnableHdrValue; }
            set
            {
                currentEnableHdrValue = value;
            }
        }

        /// <summary>
        /// Derives pprBandWidthValue with the same four-way mapping the stream resolution uses for
        /// bandWidthValue.
        /// </summary>
        public int PprResolutionValue
        {
            get { return currentPprResolutionValue; }

            set
            {
                currentPprResolutionValue = value;
                if (currentPprResolutionValue == (int)PprResolutionValueEnum.VALUE_1920_1080)
                {
                    pprBandWidthValue = (int)BITRATE.KBPS_15000;
                }
                else if (currentPprResolutionValue == (int)PprResolutionValueEnum.VALUE_1280_720)
                {
                    pprBandWidthValue = (int)BITRATE.KBPS_10000;
                }
                else if (currentPprResolutionValue == (int)PprResolutionValueEnum.VALUE_960_540)
                {
                    pprBandWidthValue = (int)BITRATE.KBPS_6000;
                }
                else
                {
                    pprBandWidthValue = (int)BITRATE.KBPS_2000;
                }
            }
        }

        public int PprBandWidthValue
        {
            get { return pprBandWidthValue; }
            set
            {
                pprBandWidthValue = value;
            }
        }

        /// <summary>
        /// Unlike the stream settings, this is written to the registry on every set. The getter
        /// treats any stored value other than VALUE_ON as false.
        /// </summary>
        public Boolean FirstLowQualityMessageValue
        {
            get
            {
                return SettingValue.firstLowQualityMessage == (int)FirstLowQualityMessageEnum.VALUE_ON;


            }
            set
            {
                int intValue;
                if (value == true)
                {
                    intValue = (int)FirstLowQualityMessageEnum.VALUE_ON;
                }
                else
                {
                    intValue = (int)FirstLowQualityMessageEnum.VALUE_OFF;
                }

                SettingValue.firstLowQualityMessage = intValue;

                SettingValue.rkHkcu.SetValue("FirstLowQualityMessage", SettingValue.firstLowQualityMessage);
            }
        }

        private static string accountConfirmedVersion; // account confirmed version 

        /// <summary>
        /// A null value is ignored. Any other string, empty included, is stored and written, and
        /// the two GetBootApp methods parse it.
        /// </summary>
        public string AccountConfirmedVersionValue
        {
            get
            {
                return SettingValue.accountConfirmedVersion;
            }
            set
            {
                if (value != null)
                {
                    SettingValue.rkHkcu.SetValue("AccountConfirmedVersion", value);
                    SettingValue.accountConfirmedVersion = value;
                }

            }
        }

        /// <summary>
        /// Parses the text before the first dot: "2.5.013" gives 2 and "0.0.000" gives 0. With no
        /// dot, IndexOf returns -1, Substring throws and the catch leaves 0.
        /// </summary>
        public int GetBootAppMajorVersion()
        {
            int majorVersion = 0;

            try
            {
                int intTarget  = SettingValue.accountConfirmedVersion.IndexOf('.');
                majorVersion = int.Parse(SettingValue.accountConfirmedVersion.Substring(0, intTarget));

            }
            catch (Exception ex)
            {
            }
            return majorVersion;
        }

        /// <summary>
        /// Takes the first run of three digits and strips its leading zeros: "2.5.013" gives "013",
        /// then 13. For "000" the stripped string is empty, int.Parse throws and the result stays
        /// 0.
        /// </summary>
        public int GetBootAppMinorVersion()
        {
            int minorVersion = 0;

            try
            {
                MatchCollection matches;
                Regex regex = new Regex("[0-9]{3}");
                matches = regex.Matches(SettingValue.accountConfirmedVersion);

                if (matches.Count > 0)
                {
                    minorVersion = int.Parse(Regex.Replace(matches[0].Value, @"^0+", string.Empty));
                }

            }
            catch (Exception ex)
            {
            }
            return minorVersion;
        }

        private static int enableConsoleInRestMode;
        /// <summary>
        /// Written immediately with no range check; InitSettingValue turns stored values other than
        /// 0 or 1 into 0.
        /// </summary>
        public int EnableConsoleInRestModeValue
        {
            get { return SettingValue.enableConsoleInRestMode; }
            set
            {
                SettingValue.enableConsoleInRestMode = value;
                SettingValue.rkHkcu.SetValue("EnableConsoleInRestModeValue", SettingValue.enableConsoleInRestMode);
            }
        }

        /// <summary>
        /// Written on every set; the getter is true only for VALUE_ON.
        /// </summary>
        public bool DisplayedHWKeyboardNoticeValue
        {
            get
            {
                return SettingValue.displayedHwKeyboardNotice == (int)DisplayedHWKeyboardNotice.VALUE_ON;
            }
            set
            {
                int intValue;
                if (value == true)
                {
                    intValue = (int)DisplayedHWKeyboardNotice.VALUE_ON;
                }
                else
                {
                    intValue = (int)DisplayedHWKeyboardNotice.VALUE_OFF;
                }

                SettingValue.displayedHwKeyboardNotice = intValue;

                SettingValue.rkHkcu.SetValue("DisplayedHWKeyboardNotice", SettingValue.displayedHwKeyboardNotice);
            }
        }



        /// <summary>
        /// Kept only in memory; this class never writes it to the registry, and each constructor
        /// clears it.
        /// </summary>
        public string IpAddressValue
        {
            get { return SettingValue.ipAddress; }
            set
            {
                SettingValue.ipAddress = value;
            }
        }

        /// <summary>
        /// Places the form at the saved position and client size, maximised when that was saved.
        /// </summary>
        public void RestoreWindow(Form form)
        {
            // Manual makes the form use Location instead of a position chosen by Windows.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(this.WindowPositionX, this.WindowPositionY);
            form.ClientSize = new System.Drawing.Size(this.WindowWidthSize, this.WindowHeightSize);
            if (this.WindowMaxSize)
            {
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Saves the form's maximised state, and its position and client size when it is neither
        /// maximised nor minimised.
        /// </summary>
        public void SaveWindow(Form form)
        {
            // The other states are skipped so the last normal bounds are kept, which RestoreWindow
            // needs to place the form before maximising it.
            if (form.WindowState == FormWindowState.Normal)
            {
                this.WindowPositionX = form.Location.X;
                this.WindowPositionY = form.Location.Y;
                this.WindowWidthSize = form.ClientSize.Width;
                this.WindowHeightSize = form.ClientSize.Height;
            }
            this.WindowMaxSize = form.WindowState == FormWindowState.Maximized;
            // Persists immediately, independent of WriteSetting.
            WriteStreamingWindowParam();
        }

        public int WindowPositionX
        {
            get
            {
                return currentWindowPositionX;
            }
            set
            {
                currentWindowPositionX = value;
            }
        }

        public int WindowPositionY
        {
            get
            {
                return currentWindowPositionY;
            }
            set
            {
               currentWindowPositionY = value;
            }
        }

        public int WindowHeightSize
        {
            get
            {
                return currentWindowHeightSize;
            }
            set
            {
               currentWindowHeightSize = value;
            }
        }

        public int WindowWidthSize
        {
            get
            {
                return currentWindowWidthSize;
            }
            set
            {
                currentWindowWidthSize = value;
            }
        }
        /// <summary>
        /// The setter stores only VALUE_MAX or VALUE_NORMAL, while the getter treats any value
        /// other than VALUE_NORMAL as maximised.
        /// </summary>
        public bool WindowMaxSize   
        {
            set
            {
                if (value == true)
                {
                    currentWindowMaxSize = (int)WindowModeEnum.VALUE_MAX;
                }
                else
                {
                    currentWindowMaxSize = (int)WindowModeEnum.VALUE_NORMAL;
                }

            }
            get
            {
                return currentWindowMaxSize == (int)WindowModeEnum.VALUE_NORMAL ? false : true;

            }
        }




        /// <summary>
        /// A null value is ignored; other values are written to the registry immediately.
        /// </summary>
        public string UserRegion
        {
            get
            {
                return userRegion;
            }
            set
            {
                if (value != null)
                {
                    SettingValue.rkHkcu.SetValue("UserRegion", value);
                    userRegion = value;
                }

            }
        }
        /// <summary>
        /// Accepts any int and writes it immediately; clearSettingValue uses -1 for the no-choice
        /// state.
        /// </summary>
        public int DataCollectionValue
        {
            get
            {
                return dataCollection;
            }
            set
            {
                dataCollection = value;
                SettingValue.rkHkcu.SetValue("DataCollection", dataCollection);
            }
        }

        /// <summary>
        /// Written immediately with no check; InitSettingValue turns stored values other than 0 or
        /// 1 into 0 the next time it runs.
        /// </summary>
        public int IsSoundVolumeMutedValue
        {
            get
            {
                return isSoundVolumeMuted;
            }
            set
            {
                isSoundVolumeMuted = value;
                SettingValue.rkHkcu.SetValue("IsSoundVolumeMutedValue", isSoundVolumeMuted);
            }
        }

        /// <summary>
        /// Written immediately with no range check; InitSettingValue clamps out-of-range stored
        /// volumes to VALUE_80 the next time it runs.
        /// </summary>
        public int SoundVolumeValue
        {
            get
            {
                return soundVolume;
            }
            set
            {
                soundVolume = value;
                SettingValue.rkHkcu.SetValue("SoundVolumeValue", soundVolume);
            }
        }


    }
}
