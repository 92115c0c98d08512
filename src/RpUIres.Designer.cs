using System.Text;

namespace RemoteplayUI
{
    /// <summary>
    /// Strongly typed wrapper over the RemoteplayUI.RpUIres resource table. Every string property
    /// looks up its key at call time, so the text follows the culture in effect when it is read,
    /// not when the class was first touched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal class RpUIres
    {

        /// <summary>
        /// Built lazily on first use of ResourceManager and reused after that. There is no lock, so
        /// two threads racing on first access may each build one; the last assignment wins, and
        /// either instance reads the same resources.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, which makes every lookup use the thread's CurrentUICulture. Setting it
        /// pins all lookups to one culture for the whole process, because the field is static.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The constructor is never needed, since every member is static. The attribute only
        /// silences the analyzer warning about uncalled private code.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RpUIres()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            // The base name "RemoteplayUI.RpUIres" must match the embedded .resources manifest
            // name. If the namespace or file is renamed without updating it, every GetString call
            // throws MissingManifestResourceException.
            get
            {
                // ReferenceEquals is used rather than ==, so the null test cannot be affected by
                // an overloaded operator.
                if (ReferenceEquals(resourceMan, null))
                {
                    // The instance is built in a local and only then published to the field.
                    // Another thread therefore sees either null or a fully built manager.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RemoteplayUI.RpUIres", typeof(RpUIres).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the culture for all lookups through this class. Setting it to null restores
        /// the default behaviour of using CurrentUICulture per thread.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// GetString returns null when the key is missing from both the requested culture and the
        /// neutral fallback. Callers that show the text should allow for a null value.
        /// </summary>
        internal static string DLNASTimeoutFailMsg
        {
            get
            {
                return ResourceManager.GetString("DLNASTimeoutFailMsg", resourceCulture);
            }
        }

        /// <summary>
        /// The font family name is localized, so scripts that need a different face can supply
        /// their own. A missing entry yields null, not a default font.
        /// </summary>
        internal static string FontFamily
        {
            get
            {
                return ResourceManager.GetString("FontFamily", resourceCulture);
            }
        }

        /// <summary>
        /// The three USB connection popup names differ only by target platform suffix: ANDROID, IOS
        /// and PC. A caller that picks one by platform expects all three keys to exist.
        /// </summary>
        internal static string IDS_USB_CONNECTION_POP_NAME_ANDROID
        {
            get
            {
                return ResourceManager.GetString("IDS_USB_CONNECTION_POP_NAME_ANDROID", resourceCulture);
            }
        }

        internal static string IDS_USB_CONNECTION_POP_NAME_IOS
        {
            get
            {
                return ResourceManager.GetString("IDS_USB_CONNECTION_POP_NAME_IOS", resourceCulture);
            }
        }

        internal static string IDS_USB_CONNECTION_POP_NAME_PC
        {
            get
            {
                return ResourceManager.GetString("IDS_USB_CONNECTION_POP_NAME_PC", resourceCulture);
            }
        }

        /// <summary>
        /// IMG_RESOURCE_* entries are read as strings, not images. They hold values per culture
        /// that callers resolve to pictures, so different locales can show different artwork for
        /// the same USB step.
        /// </summary>
        internal static string IMG_RESOURCE_USB_CONNECTION_SUCCESS_ANDROID
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_CONNECTION_SUCCESS_ANDROID", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_CONNECTION_SUCCESS_IOS
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_CONNECTION_SUCCESS_IOS", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_CONNECTION_SUCCESS_PC
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_CONNECTION_SUCCESS_PC", resourceCulture);
            }
        }

        /// <summary>
        /// The USB step groups SUCCESS, RETRIEVE, SETUP, TRANS and USB each come in ANDROID, IOS
        /// and PC variants. Adding a platform means adding a key to every group.
        /// </summary>
        internal static string IMG_RESOURCE_USB_RETRIEVE_ANDROID
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_RETRIEVE_ANDROID", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_RETRIEVE_IOS
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_RETRIEVE_IOS", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_RETRIEVE_PC
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_RETRIEVE_PC", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_SETUP_ANDROID
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_SETUP_ANDROID", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_SETUP_IOS
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_SETUP_IOS", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_SETUP_PC
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_SETUP_PC", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_TRANS_ANDROID
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_TRANS_ANDROID", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_TRANS_IOS
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_TRANS_IOS", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_TRANS_PC
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_TRANS_PC", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_USB_ANDROID
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_USB_ANDROID", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_USB_IOS
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_USB_IOS", resourceCulture);
            }
        }

        internal static string IMG_RESOURCE_USB_USB_PC
        {
            get
            {
                return ResourceManager.GetString("IMG_RESOURCE_USB_USB_PC", resourceCulture);
            }
        }

        internal static string Internet_Error
        {
            get
            {
                return ResourceManager.GetString("Internet_Error", resourceCulture);
            }
        }

        /// <summary>
        /// The IRC_* keys hold status and error texts for connection setup. Only their names tie
        /// them to a stage, and this class attaches no further meaning to them.
        /// </summary>
        internal static string IRC_CP_MTU
        {
            get
            {
                return ResourceManager.GetString("IRC_CP_MTU", resourceCulture);
            }
        }

        internal static string IRC_CP_NOT_STABLE_RET
        {
            get
            {
                return ResourceManager.GetString("IRC_CP_NOT_STABLE_RET", resourceCulture);
            }
        }

        /// <summary>
        /// The DUAL_AP_SUPPORT keys form a family with one text per setup failure cause. A caller
        /// mapping failure codes to texts must keep the key names exactly as spelled here.
        /// </summary>
        internal static string IRC_SETUP_ERROR_DUAL_AP_SUPPORT_CHANNEL_FAILED
        {
            get
            {
                return ResourceManager.GetString("IRC_SETUP_ERROR_DUAL_AP_SUPPORT_CHANNEL_FAILED", resourceCulture);
            }
        }

        internal static string IRC_SETUP_ERROR_DUAL_AP_SUPPORT_WPA2_WITHOUT_PMF
        {
            get
            {
                return ResourceManager.GetString("IRC_SETUP_ERROR_DUAL_AP_SUPPORT_WPA2_WITHOUT_PMF", resourceCulture);
            }
        }

        internal static string IRC_SETUP_ERROR_DUAL_AP_SUPPORT_WPA3_TRANSITION_ENABLED
        {
            get
            {
                return ResourceManager.GetString("IRC_SETUP_ERROR_DUAL_AP_SUPPORT_WPA3_TRANSITION_ENABLED", resourceCulture);
            }
        }

        internal static string IRC_SETUP_ERROR_DUAL_AP_SUPPORT_WPA3_WITHOUT_PMF
        {
            get
            {
                return ResourceManager.GetString("IRC_SETUP_ERROR_DUAL_AP_SUPPORT_WPA3_WITHOUT_PMF", resourceCulture);
            }
        }

        internal static string IRC_SETUP_ERROR_DUAL_AP_SUPPORT_WPA3_WITHOUT_SAE
        {
            get
            {
                return ResourceManager.GetString("IRC_SETUP_ERROR_DUAL_AP_SUPPORT_WPA3_WITHOUT_SAE", resourceCulture);
            }
        }

        /// <summary>
        /// IRC_WIFI_FIFTH_STATUS and IRC_WIFI_FITH_STATUS are two distinct keys. Renaming or
        /// merging either one breaks any caller that uses the other spelling.
        /// </summary>
        internal static string IRC_WIFI_FIFTH_STATUS
        {
            get
            {
                return ResourceManager.GetString("IRC_WIFI_FIFTH_STATUS", resourceCulture);
            }
        }

        internal static string IRC_WIFI_FIND_CP_ERROR
        {
            get
            {
                return ResourceManager.GetString("IRC_WIFI_FIND_CP_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// The spelling differs from IRC_WIFI_FIFTH_STATUS on purpose as a key. Lookups are exact
        /// string matches, so this entry must stay as named.
        /// </summary>
        internal static string IRC_WIFI_FITH_STATUS
        {
            get
            {
                return ResourceManager.GetString("IRC_WIFI_FITH_STATUS", resourceCulture);
            }
        }

        internal static string IRC_WIFI_FOURTH_STATUS
        {
            get
            {
                return ResourceManager.GetString("IRC_WIFI_FOURTH_STATUS", resourceCulture);
            }
        }

        internal static string IRC_WIFI_SECOND_STATUS
        {
            get
            {
                return ResourceManager.GetString("IRC_WIFI_SECOND_STATUS", resourceCulture);
            }
        }

        internal static string IRC_WIFI_TAKING_LONGER_TIME
        {
            get
            {
                return ResourceManager.GetString("IRC_WIFI_TAKING_LONGER_TIME", resourceCulture);
            }
        }

        internal static string IRC_WIFI_THIRD_STATUS
        {
            get
            {
                return ResourceManager.GetString("IRC_WIFI_THIRD_STATUS", resourceCulture);
            }
        }

        internal static string LostRemoteServerConnectionErr
        {
            get
            {
                return ResourceManager.GetString("LostRemoteServerConnectionErr", resourceCulture);
            }
        }

        internal static string PromptStatus
        {
            get
            {
                return ResourceManager.GetString("PromptStatus", resourceCulture);
            }
        }

        internal static string RPKeepAliveTimeoutErr
        {
            get
            {
                return ResourceManager.GetString("RPKeepAliveTimeoutErr", resourceCulture);
            }
        }

        internal static string RPReconnectingErr
        {
            get
            {
                return ResourceManager.GetString("RPReconnectingErr", resourceCulture);
            }
        }

        /// <summary>
        /// The key text keeps its mixed case exactly. ResourceManager lookups are case-sensitive
        /// unless IgnoreCase is set, and it is never set here.
        /// </summary>
        internal static string RPrpUIRestartErr_msg
        {
            get
            {
                return ResourceManager.GetString("RPrpUIRestartErr_msg", resourceCulture);
            }
        }

        /// <summary>
        /// This entry is fetched from localized resources like any other text, so a culture file
        /// may override it.
        /// </summary>
        internal static string SERIAL_NUMBER
        {
            get
            {
                return ResourceManager.GetString("SERIAL_NUMBER", resourceCulture);
            }
        }

        /// <summary>
        /// U04_FAIL_INPUT_LESS_F and U04_FAIL_INPUT_LESS_S are separate keys, and callers choose
        /// between them.
        /// </summary>
        internal static string U04_FAIL_INPUT_LESS_F
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_LESS_F", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_LESS_S
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_LESS_S", resourceCulture);
            }
        }

        /// <summary>
        /// Each U04_FAIL_INPUT_SVC_&lt;id&gt; group follows a five-key pattern: the message, then
        /// _RECO, _SRC_RECO, _SRC_RECO_URL and _URL. A caller that builds key names from the id
        /// relies on all five existing for every id.
        /// </summary>
        internal static string U04_FAIL_INPUT_SVC_130DH158_NONINTEL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_130DH158_NONINTEL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_130DH158_NONINTEL_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_130DH158_NONINTEL_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_130DH158_NONINTEL_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_130DH158_NONINTEL_SRC_RECO", resourceCulture);
            }
        }

        /// <summary>
        /// URL entries are localized too, so each culture can point to its own page. A culture that
        /// omits one falls back to the neutral value.
        /// </summary>
        internal static string U04_FAIL_INPUT_SVC_130DH158_NONINTEL_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_130DH158_NONINTEL_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_130DH158_NONINTEL_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_130DH158_NONINTEL_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_58DH158_NONINTEL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_58DH158_NONINTEL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_58DH158_NONINTEL_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_58DH158_NONINTEL_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_58DH158_NONINTEL_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_58DH158_NONINTEL_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_58DH158_NONINTEL_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_58DH158_NONINTEL_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_58DH158_NONINTEL_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_58DH158_NONINTEL_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ESCRIPT
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ESCRIPT", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ESCRIPT_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ESCRIPT_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ESCRIPT_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ESCRIPT_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ESCRIPT_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ESCRIPT_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ESCRIPT_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ESCRIPT_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF1933
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF1933", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF1933_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF1933_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF1933_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF1933_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF1933_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF1933_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF1933_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF1933_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF30KOT1600
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF30KOT1600", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF30KOT1600_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF30KOT1600_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF30KOT1600_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF30KOT1600_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF30KOT1600_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF30KOT1600_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_HF30KOT1600_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_HF30KOT1600_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_I212
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_I212", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_I212_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_I212_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_I212_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_I212_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_I212_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_I212_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_I212_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_I212_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT347
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT347", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT347_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT347_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT347_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT347_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT347_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT347_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT347_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT347_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT713
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT713", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT713_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT713_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT713_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT713_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT713_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT713_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_KOT713_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_KOT713_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MA
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MA", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MA_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MA_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MA_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MA_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MA_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MA_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MA_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MA_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MD
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MD", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MD_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MD_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MD_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MD_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MD_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MD_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_MD_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_MD_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_WSTQ
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_WSTQ", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_WSTQ_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_WSTQ_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_WSTQ_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_WSTQ_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_WSTQ_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_WSTQ_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_WSTQ_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_WSTQ_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_XV4000_NONINTEL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_XV4000_NONINTEL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_XV4000_NONINTEL_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_XV4000_NONINTEL_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_XV4000_NONINTEL_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_XV4000_NONINTEL_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_XV4000_NONINTEL_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_XV4000_NONINTEL_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_XV4000_NONINTEL_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_XV4000_NONINTEL_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ZS20XX
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ZS20XX", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ZS20XX_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ZS20XX_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ZS20XX_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ZS20XX_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ZS20XX_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ZS20XX_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_FAIL_INPUT_SVC_ZS20XX_URL
        {
            get
            {
                return ResourceManager.GetString("U04_FAIL_INPUT_SVC_ZS20XX_URL", resourceCulture);
            }
        }

        /// <summary>
        /// Each U04_NO_&lt;variant&gt; group has a title, a description, FIRST, SECOND and THIRD
        /// recommendation texts with their sources and links, and an OPERATE_URL. Only SECOND has
        /// an extra _SRC_RECO_2 pair.
        /// </summary>
        internal static string U04_NO_0edN_DECK_TITLE
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_DECK_TITLE", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_DESC
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_DESC", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_FIRST_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_FIRST_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_FIRST_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_FIRST_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_FIRST_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_FIRST_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_OPERATE_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_OPERATE_URL", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_SECOND_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_SECOND_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_SECOND_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_SECOND_SRC_RECO", resourceCulture);
            }
        }

        /// <summary>
        /// This is the second source for the SECOND recommendation, with its own _URL key below. No
        /// other step has a second source.
        /// </summary>
        internal static string U04_NO_0edN_SECOND_SRC_RECO_2
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_SECOND_SRC_RECO_2", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_SECOND_SRC_RECO_2_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_SECOND_SRC_RECO_2_URL", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_THIRD_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_THIRD_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_THIRD_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_THIRD_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0edN_THIRD_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0edN_THIRD_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_DECK_TITLE
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_DECK_TITLE", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_DESC
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_DESC", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_FIRST_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_FIRST_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_FIRST_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_FIRST_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_FIRST_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_FIRST_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_OPERATE_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_OPERATE_URL", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_SECOND_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_SECOND_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_SECOND_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_SECOND_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_SECOND_SRC_RECO_2
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_SECOND_SRC_RECO_2", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_SECOND_SRC_RECO_2_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_SECOND_SRC_RECO_2_URL", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_THIRD_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_THIRD_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_THIRD_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_THIRD_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_0sdS_THIRD_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_0sdS_THIRD_SRC_RECO_URL", resourceCulture);
            }
        }

        /// <summary>
        /// The plain U04_NO group has no DESC key, unlike the other variants. Code that builds the
        /// DESC key by pattern must not apply it to this group.
        /// </summary>
        internal static string U04_NO_DECK_TITLE
        {
            get
            {
                return ResourceManager.GetString("U04_NO_DECK_TITLE", resourceCulture);
            }
        }

        internal static string U04_NO_FIRST_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_FIRST_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_FIRST_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_FIRST_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_FIRST_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_FIRST_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_DECK_TITLE
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_DECK_TITLE", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_DESC
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_DESC", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_FIRST_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_FIRST_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_FIRST_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_FIRST_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_FIRST_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_FIRST_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_OPERATE_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_OPERATE_URL", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_SECOND_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_SECOND_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_SECOND_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_SECOND_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_SECOND_SRC_RECO_2
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_SECOND_SRC_RECO_2", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_SECOND_SRC_RECO_2_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_SECOND_SRC_RECO_2_URL", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_THIRD_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_THIRD_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_THIRD_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_THIRD_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_MAC_THIRD_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_MAC_THIRD_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_OPERATE_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_OPERATE_URL", resourceCulture);
            }
        }

        internal static string U04_NO_SECOND_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_SECOND_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_SECOND_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_SECOND_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_SECOND_SRC_RECO_2
        {
            get
            {
                return ResourceManager.GetString("U04_NO_SECOND_SRC_RECO_2", resourceCulture);
            }
        }

        internal static string U04_NO_SECOND_SRC_RECO_2_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_SECOND_SRC_RECO_2_URL", resourceCulture);
            }
        }

        internal static string U04_NO_THIRD_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_THIRD_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_THIRD_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_THIRD_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_THIRD_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_THIRD_SRC_RECO_URL", resourceCulture);
            }
        }

        /// <summary>
        /// The vpro group has no DECK_TITLE key, unlike the other variants. Code that builds the
        /// title key by pattern must handle its absence.
        /// </summary>
        internal static string U04_NO_vpro_DESC
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_DESC", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_FIRST_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_FIRST_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_FIRST_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_FIRST_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_FIRST_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_FIRST_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_OPERATE_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_OPERATE_URL", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_SECOND_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_SECOND_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_SECOND_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_SECOND_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_SECOND_SRC_RECO_2
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_SECOND_SRC_RECO_2", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_SECOND_SRC_RECO_2_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_SECOND_SRC_RECO_2_URL", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_THIRD_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_THIRD_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_THIRD_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_THIRD_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_vpro_THIRD_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_vpro_THIRD_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x86_DECK_TITLE
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_DECK_TITLE", resourceCulture);
            }
        }

        internal static string U04_NO_x86_DESC
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_DESC", resourceCulture);
            }
        }

        internal static string U04_NO_x86_FIRST_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_FIRST_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x86_FIRST_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_FIRST_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x86_FIRST_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_FIRST_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x86_OPERATE_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_OPERATE_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x86_SECOND_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_SECOND_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x86_SECOND_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_SECOND_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x86_SECOND_SRC_RECO_2
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_SECOND_SRC_RECO_2", resourceCulture);
            }
        }

        internal static string U04_NO_x86_SECOND_SRC_RECO_2_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_SECOND_SRC_RECO_2_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x86_THIRD_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_THIRD_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x86_THIRD_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_THIRD_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x86_THIRD_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x86_THIRD_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x90_DECK_TITLE
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_DECK_TITLE", resourceCulture);
            }
        }

        internal static string U04_NO_x90_DESC
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_DESC", resourceCulture);
            }
        }

        internal static string U04_NO_x90_FIRST_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_FIRST_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x90_FIRST_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_FIRST_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x90_FIRST_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_FIRST_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x90_OPERATE_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_OPERATE_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x90_SECOND_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_SECOND_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x90_SECOND_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_SECOND_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x90_SECOND_SRC_RECO_2
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_SECOND_SRC_RECO_2", resourceCulture);
            }
        }

        internal static string U04_NO_x90_SECOND_SRC_RECO_2_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_SECOND_SRC_RECO_2_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x90_THIRD_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_THIRD_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x90_THIRD_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_THIRD_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x90_THIRD_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x90_THIRD_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_DECK_TITLE
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_DECK_TITLE", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_DESC
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_DESC", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_FIRST_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_FIRST_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_FIRST_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_FIRST_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_FIRST_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_FIRST_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_OPERATE_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_OPERATE_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_SECOND_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_SECOND_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_SECOND_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_SECOND_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_SECOND_SRC_RECO_2
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_SECOND_SRC_RECO_2", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_SECOND_SRC_RECO_2_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_SECOND_SRC_RECO_2_URL", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_THIRD_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_THIRD_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_THIRD_SRC_RECO
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_THIRD_SRC_RECO", resourceCulture);
            }
        }

        internal static string U04_NO_x9X_THIRD_SRC_RECO_URL
        {
            get
            {
                return ResourceManager.GetString("U04_NO_x9X_THIRD_SRC_RECO_URL", resourceCulture);
            }
        }

        internal static string _Z1002_3
        {
            get
            {
                return ResourceManager.GetString("_Z1002_3", resourceCulture);
            }
        }

        internal static string _Z1p05_3
        {
            get
            {
                return ResourceManager.GetString("_Z1p05_3", resourceCulture);
            }
        }

        internal static string _Z2q02_3
        {
            get
            {
                return ResourceManager.GetString("_Z2q02_3", resourceCulture);
            }
        }

        internal static string _Z3b006_3
        {
            get
            {
                return ResourceManager.GetString("_Z3b006_3", resourceCulture);
            }
        }

        internal static string _Z4049_3
        {
            get
            {
                return ResourceManager.GetString("_Z4049_3", resourceCulture);
            }
        }

        internal static string _Z4c04_3
        {
            get
            {
                return ResourceManager.GetString("_Z4c04_3", resourceCulture);
            }
        }

        internal static string _Z4e02_3
        {
            get
            {
                return ResourceManager.GetString("_Z4e02_3", resourceCulture);
            }
        }

        internal static string _Z5a03_3
        {
            get
            {
                return ResourceManager.GetString("_Z5a03_3", resourceCulture);
            }
        }

        internal static string _Z5d04_3
        {
            get
            {
                return ResourceManager.GetString("_Z5d04_3", resourceCulture);
            }
        }

        internal static string _Z5g02_3
        {
            get
            {
                return ResourceManager.GetString("_Z5g02_3", resourceCulture);
            }
        }

        internal static string _Z5h024_3
        {
            get
            {
                return ResourceManager.GetString("_Z5h024_3", resourceCulture);
            }
        }

        internal static string _Z5i034_3
        {
            get
            {
                return ResourceManager.GetString("_Z5i034_3", resourceCulture);
            }
        }

        internal static string _Z5j04_3
        {
            get
            {
                return ResourceManager.GetString("_Z5j04_3", resourceCulture);
            }
        }

        internal static string _Z6002_3
        {
            get
            {
                return ResourceManager.GetString("_Z6002_3", resourceCulture);
            }
        }

        internal static string _Z6203_3
        {
            get
            {
                return ResourceManager.GetString("_Z6203_3", resourceCulture);
            }
        }

        internal static string _Z63054_3
        {
            get
            {
                return ResourceManager.GetString("_Z63054_3", resourceCulture);
            }
        }

        internal static string _Z6513_3
        {
            get
            {
                return ResourceManager.GetString("_Z6513_3", resourceCulture);
            }
        }

        internal static string _Z6a04_3
        {
            get
            {
                return ResourceManager.GetString("_Z6a04_3", resourceCulture);
            }
        }

        internal static string _Z6c04_3
        {
            get
            {
                return ResourceManager.GetString("_Z6c04_3", resourceCulture);
            }
        }

        internal static string _Z6d04_3
        {
            get
            {
                return ResourceManager.GetString("_Z6d04_3", resourceCulture);
            }
        }

        internal static string _Z6g04_3
        {
            get
            {
                return ResourceManager.GetString("_Z6g04_3", resourceCulture);
            }
        }

        internal static string _Z6g34_3
        {
            get
            {
                return ResourceManager.GetString("_Z6g34_3", resourceCulture);
            }
        }

        internal static string _Z6h03_3
        {
            get
            {
                return ResourceManager.GetString("_Z6h03_3", resourceCulture);
            }
        }

        internal static string _Z6h34_3
        {
            get
            {
                return ResourceManager.GetString("_Z6h34_3", resourceCulture);
            }
        }

        internal static string _Z6j03_3
        {
            get
            {
                return ResourceManager.GetString("_Z6j03_3", resourceCulture);
            }
        }

        internal static string _Z6k04_3
        {
            get
            {
                return ResourceManager.GetString("_Z6k04_3", resourceCulture);
            }
        }

        internal static string _Z6t04_3
        {
            get
            {
                return ResourceManager.GetString("_Z6t04_3", resourceCulture);
            }
        }

        internal static string _Z6u04_3
        {
            get
            {
                return ResourceManager.GetString("_Z6u04_3", resourceCulture);
            }
        }

        internal static string _Z7006_3
        {
            get
            {
                return ResourceManager.GetString("_Z7006_3", resourceCulture);
            }
        }

        internal static string _Z7106_3
        {
            get
            {
                return ResourceManager.GetString("_Z7106_3", resourceCulture);
            }
        }

        internal static string bvo
        {
            get
            {
                return ResourceManager.GetString("bvo", resourceCulture);
            }
        }

        internal static string bvs
        {
            get
            {
                return ResourceManager.GetString("bvs", resourceCulture);
            }
        }

        internal static string bwa
        {
            get
            {
                return ResourceManager.GetString("bwa", resourceCulture);
            }
        }

        internal static string bwd
        {
            get
            {
                return ResourceManager.GetString("bwd", resourceCulture);
            }
        }

        internal static string bwo
        {
            get
            {
                return ResourceManager.GetString("bwo", resourceCulture);
            }
        }

        internal static string bxo
        {
            get
            {
                return ResourceManager.GetString("bxo", resourceCulture);
            }
        }

        internal static string bxw
        {
            get
            {
                return ResourceManager.GetString("bxw", resourceCulture);
            }
        }

        internal static string byh
        {
            get
            {
                return ResourceManager.GetString("byh", resourceCulture);
            }
        }

        internal static string byl
        {
            get
            {
                return ResourceManager.GetString("byl", resourceCulture);
            }
        }

        internal static string bym
        {
            get
            {
                return ResourceManager.GetString("bym", resourceCulture);
            }
        }

        internal static string byn
        {
            get
            {
                return ResourceManager.GetString("byn", resourceCulture);
            }
        }

        internal static string byp
        {
            get
            {
                return ResourceManager.GetString("byp", resourceCulture);
            }
        }

        internal static string byq
        {
            get
            {
                return ResourceManager.GetString("byq", resourceCulture);
            }
        }

        internal static string byw
        {
            get
            {
                return ResourceManager.GetString("byw", resourceCulture);
            }
        }

        internal static string bzd
        {
            get
            {
                return ResourceManager.GetString("bzd", resourceCulture);
            }
        }

        internal static string cah
        {
            get
            {
                return ResourceManager.GetString("cah", resourceCulture);
            }
        }

        internal static string CanDeviceNotFoundHintTitle
        {
            get
            {
                return ResourceManager.GetString("CanDeviceNotFoundHintTitle", resourceCulture);
            }
        }

        internal static string car
        {
            get
            {
                return ResourceManager.GetString("car", resourceCulture);
            }
        }

        internal static string cay
        {
            get
            {
                return ResourceManager.GetString("cay", resourceCulture);
            }
        }

        internal static string cba
        {
            get
            {
                return ResourceManager.GetString("cba", resourceCulture);
            }
        }

        internal static string cbh
        {
            get
            {
                return ResourceManager.GetString("cbh", resourceCulture);
            }
        }

        internal static string cbt
        {
            get
            {
                return ResourceManager.GetString("cbt", resourceCulture);
            }
        }

        internal static string cbx
        {
            get
            {
                return ResourceManager.GetString("cbx", resourceCulture);
            }
        }

        internal static string cbz
        {
            get
            {
                return ResourceManager.GetString("cbz", resourceCulture);
            }
        }

        internal static string ccn
        {
            get
            {
                return ResourceManager.GetString("ccn", resourceCulture);
            }
        }

        internal static string ccu
        {
            get
            {
                return ResourceManager.GetString("ccu", resourceCulture);
            }
        }

        internal static string ccx
        {
            get
            {
                return ResourceManager.GetString("ccx", resourceCulture);
            }
        }

        internal static string controller_battery_low
        {
            get
            {
                return ResourceManager.GetString("controller_battery_low", resourceCulture);
            }
        }

        internal static string controller_disconnected
        {
            get
            {
                return ResourceManager.GetString("controller_disconnected", resourceCulture);
            }
        }

        internal static string controller_update_init_pairing_error
        {
            get
            {
                return ResourceManager.GetString("controller_update_init_pairing_error", resourceCulture);
            }
        }

        internal static string controller_update_reconnect_error
        {
            get
            {
                return ResourceManager.GetString("controller_update_reconnect_error", resourceCulture);
            }
        }

        internal static string DefaultCancel
        {
            get
            {
                return ResourceManager.GetString("DefaultCancel", resourceCulture);
            }
        }

        internal static string DuidNotFoundHint2
        {
            get
            {
                return ResourceManager.GetString("DuidNotFoundHint2", resourceCulture);
            }
        }

        internal static string DuidNotFoundHintPs4
        {
            get
            {
                return ResourceManager.GetString("DuidNotFoundHintPs4", resourceCulture);
            }
        }

        internal static string DuidNotFoundHintPs5
        {
            get
            {
                return ResourceManager.GetString("DuidNotFoundHintPs5", resourceCulture);
            }
        }

        internal static string KID_CANCEL
        {
            get
            {
                return ResourceManager.GetString("KID_CANCEL", resourceCulture);
            }
        }

        internal static string KID_QUIT_STREAMING_TITLE
        {
            get
            {
                return ResourceManager.GetString("KID_QUIT_STREAMING_TITLE", resourceCulture);
            }
        }

        internal static string KID_WAIT_MESSAGE
        {
            get
            {
                return ResourceManager.GetString("KID_WAIT_MESSAGE", resourceCulture);
            }
        }

        internal static string mic_enable_in_mic_page
        {
            get
            {
                return ResourceManager.GetString("mic_enable_in_mic_page", resourceCulture);
            }
        }

        internal static string MicStartClientErrorHint
        {
            get
            {
                return ResourceManager.GetString("MicStartClientErrorHint", resourceCulture);
            }
        }

        internal static string SignInOutWebText
        {
            get
            {
                return ResourceManager.GetString("SignInOutWebText", resourceCulture);
            }
        }

        internal static string strDot
        {
            get
            {
                return ResourceManager.GetString("strDot", resourceCulture);
            }
        }

        internal static string strHdr
        {
            get
            {
                return ResourceManager.GetString("strHdr", resourceCulture);
            }
        }

        internal static string strHdrConfirm
        {
            get
            {
                return ResourceManager.GetString("strHdrConfirm", resourceCulture);
            }
        }

        internal static string strHdrLabel
        {
            get
            {
                return ResourceManager.GetString("strHdrLabel", resourceCulture);
            }
        }

        internal static string strPprConfigure
        {
            get
            {
                return ResourceManager.GetString("strPprConfigure", resourceCulture);
            }
        }

        internal static string strPprLabel
        {
            get
            {
                return ResourceManager.GetString("strPprLabel", resourceCulture);
            }
        }

        internal static string strPs5_1080p
        {
            get
            {
                return ResourceManager.GetString("strPs5_1080p", resourceCulture);
            }
        }

        internal static string strPs5_2160p
        {
            get
            {
                return ResourceManager.GetString("strPs5_2160p", resourceCulture);
            }
        }

        internal static string strPs5_720p
        {
            get
            {
                return ResourceManager.GetString("strPs5_720p", resourceCulture);
            }
        }

        internal static string strPs5FrameRate
        {
            get
            {
                return ResourceManager.GetString("strPs5FrameRate", resourceCulture);
            }
        }

        internal static string strPs5FrameRate120
        {
            get
            {
                return ResourceManager.GetString("strPs5FrameRate120", resourceCulture);
            }
        }

        internal static string strPs5FrameRate60
        {
            get
            {
                return ResourceManager.GetString("strPs5FrameRate60", resourceCulture);
            }
        }

        internal static string strPs5FrameRateGuide
        {
            get
            {
                return ResourceManager.GetString("strPs5FrameRateGuide", resourceCulture);
            }
        }

        internal static string strPs5Label
        {
            get
            {
                return ResourceManager.GetString("strPs5Label", resourceCulture);
            }
        }

        internal static string strPs5Resolution
        {
            get
            {
                return ResourceManager.GetString("strPs5Resolution", resourceCulture);
            }
        }

        internal static string strPs5ResolutionGuide1
        {
            get
            {
                return ResourceManager.GetString("strPs5ResolutionGuide1", resourceCulture);
            }
        }

        internal static string strPs5ResolutionGuide2
        {
            get
            {
                return ResourceManager.GetString("strPs5ResolutionGuide2", resourceCulture);
            }
        }

        internal static string strPs5ToShield
        {
            get
            {
                return ResourceManager.GetString("strPs5ToShield", resourceCulture);
            }
        }

        internal static string strShield2019TvSetting
        {
            get
            {
                return ResourceManager.GetString("strShield2019TvSetting", resourceCulture);
            }
        }

        internal static string KID_YES
        {
            get
            {
                return ResourceManager.GetString("KID_YES", resourceCulture);
            }
        }

        internal static string KID_NO
        {
            get
            {
                return ResourceManager.GetString("KID_NO", resourceCulture);
            }
        }

        internal static string KID_RETRY
        {
            get
            {
                return ResourceManager.GetString("KID_RETRY", resourceCulture);
            }
        }

        internal static string KID_BACK
        {
            get
            {
                return ResourceManager.GetString("KID_BACK", resourceCulture);
            }
        }

        internal static string KID_SIGN_IN
        {
            get
            {
                return ResourceManager.GetString("KID_SIGN_IN", resourceCulture);
            }
        }

        internal static string KID_SIGN_OUT
        {
            get
            {
                return ResourceManager.GetString("KID_SIGN_OUT", resourceCulture);
            }
        }

        internal static string KID_SETTINGS
        {
            get
            {
                return ResourceManager.GetString("KID_SETTINGS", resourceCulture);
            }
        }

        internal static string KID_CONNECT
        {
            get
            {
                return ResourceManager.GetString("KID_CONNECT", resourceCulture);
            }
        }

        internal static string KID_CONNECTING
        {
            get
            {
                return ResourceManager.GetString("KID_CONNECTING", resourceCulture);
            }
        }

        internal static class dataCollection
        {
            // The data-collection page left with "back" stores no choice (-1), as
            // SettingValue.DataCollectionValue does for "no choice yet".
            internal const int RESULT_GO_BACK_TO_PREVIOUS_PAGE = -1;
        }
    }
}
