/*
 * Runs a browser sign-in or sign-out inside a dialog and reports the outcome to a waiting caller.
 * The constructor starts WebView2 setup without waiting for it. The navigation handlers are
 * attached only when that setup succeeds, so WaitInitialize should be awaited before SignIn or
 * SignOut. SignIn builds the authorization URL, navigates and shows the form modally. When the
 * page lands on the redirect prefix, ProccessingSignInOutCore reads the query: a code becomes
 * AuthCode with Result 0, and other keys set Result -1. Each way the flow can end sets m_Mre and
 * hides the form, and ProccessingSignInOut blocks on m_Mre and then returns Result.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Collections.Specialized;
using System.ComponentModel;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Runtime.CompilerServices;
namespace RemoteplayUI
{
	public class SignInOutWebView : System.Windows.Forms.Form
	{
		#region メンバ変
		/// <summary>
		/// Prefix that every completed navigation is tested against; both queries send it as
		/// redirect_uri, so the outcome comes back in this page's query string.
		/// </summary>
		private const string RedirectUri = "https://remoteplay.dl.meltanor.net/remoteplay/redirect";
		private const int UrlMonOptionUserAgent = 268435457;
		private const int TimeoutMilliseconds = 15000;
		/// <summary>
		/// Created unsignalled and only reset in the constructor, so once any ending sets it, later
		/// waits return at once; one instance serves one flow.
		/// </summary>
		public ManualResetEvent m_Mre;
		private WebView2 WebView;
		private string authCode;
		private string npSsoInfo;
		private string errorDetail;
		private string seInfo;
		private string userAgent;
		/// <summary>
		/// Starts at -1, is set to 0 when SignIn or SignOut navigates, stays 0 on a code, and
		/// returns to -1 on a failed navigation or on error keys in the redirect.
		/// </summary>
		private int result;
		private NpInfo npInfo;
		private OAuth2Base oAuth2;
		private System.ComponentModel.IContainer components;
		private bool initialized;
		private Task<bool> initializeTask;
		#endregion
		public SignInOutWebView()
		{
			InitializeComponent();
			// Ratio of screen DPI to FormDefaultDpi, used below to scale the minimum size.
			Graphics graphics=this.CreateGraphics();
			float dpiX=graphics.DpiX;
			float dpiScale=dpiX/Constant.FormDefaultDpi;
			graphics.Dispose();
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Text=RpUIres.SignInOutWebText;
			this.npInfo=new NpInfo();
			this.oAuth2=new OAuth2Base();
			this.Result=-1;
			this.initialized=false;
			this.m_Mre=new System.Threading.ManualResetEvent(false);
			this.m_Mre.Reset();
			int length=BinaryConst.Zero;
			System.Text.StringBuilder stringBuilder=new System.Text.StringBuilder(BinaryConst.UrlAgentSize);
			// Fills the buffer of BinaryConst.UrlAgentSize characters with urlmon's session
			// user-agent string, which UserAgent exposes.
			SignInOutWebView.UrlMkGetSessionOption(UrlMonOptionUserAgent, stringBuilder, stringBuilder.Capacity, ref length, BinaryConst.Zero);
			this.userAgent=stringBuilder.ToString();
			// The task is stored, not awaited, so WaitInitialize can await it later.
			this.initializeTask=this.InitializeAsync();
			// Adds the frame thickness (Size minus ClientSize) to the scaled minimum, so the
			// minimum applies to the client area rather than the outer window.
			this.MinimumSize=new System.Drawing.Size((int)(Constant.FormMinimumSize * dpiScale) + Size.Width - base.ClientSize.Width, (int)(Constant.FormMinimumSize * dpiScale) + Size.Height - base.ClientSize.Height);
		}

		public int Result
		{
			get
			{
				return this.result;
			}
			set
			{
				this.result = value;
			}
		}

		/// <summary>
		/// Each pair is appended with a leading "&amp;", so SignOutUrl must already contain a
		/// query. For example, client id "abc" yields "&amp;client_id=abc&amp;redirect_uri=…". This
		/// method does not show the form.
		/// </summary>
		public void SignOut(string strClientId)
		{
			Dictionary<string, string> dictionary=new Dictionary<string, string>();
			string query = "";
			dictionary["client_id"] = strClientId;
			dictionary["redirect_uri"] = RedirectUri;
			foreach (string key in dictionary.Keys)
			{
				query += string.Format("&{0}={1}", key, dictionary[key]);
			}
			string signOutUrl=this.npInfo.SignOutUrl + query;
			this.Result = BinaryConst.Zero;
			this.WebView.Source=new Uri(signOutUrl, UriKind.Absolute);
		}

		public DialogResult SignIn(string strClientId)
		{
			Dictionary<string, string> dictionary=new Dictionary<string, string>();
			string query="";
			// request_locale is language-region of the UI culture, for example en-US gives
			// "en-US". Japanese and "srp" map to "ja-<region>", and Chinese whose parent is zh-CN
			// maps to "zh-hans-<region>".
			CultureInfo cultureInfo = new CultureInfo(CultureInfo.CurrentUICulture.ToString());
			RegionInfo regionInfo=new RegionInfo(CultureInfo.CurrentUICulture.ToString());
			string requestLocale = "";
			if (cultureInfo.TwoLetterISOLanguageName == "srp" || cultureInfo.TwoLetterISOLanguageName == "ja")
			{
				requestLocale = "ja-" + regionInfo.TwoLetterISORegionName;
			}
			else if (cultureInfo.TwoLetterISOLanguageName == "zh" && cultureInfo.Parent.Name == "zh-CN")
			{
				requestLocale = "zh-hans-" + regionInfo.TwoLetterISORegionName;
			}
			else
			{
				requestLocale = cultureInfo.TwoLetterISOLanguageName + "-" + regionInfo.TwoLetterISORegionName;
			}
			string uiVariant = "";
			SettingValue settingValue = new SettingValue();
			// uiVariant stays empty when the stored data-collection value matches none of the four
			// constants.
			if (settingValue.DataCollectionValue == ConfigController.DataCollectionPsnSan || settingValue.DataCollectionValue == ConfigController.DataCollectionPsn)
			{
				uiVariant = "sen";
			}
			else if (settingValue.DataCollectionValue == ConfigController.DataCollectionPjp)
			{
				uiVariant = "jpn";
			}
			else if (settingValue.DataCollectionValue == ConfigController.DataCollectionScej)
			{
				uiVariant = "scej";
			}
			dictionary["service_entity"] = "urn:service-entity:meltanor";
			dictionary["response_type"] = "code";
			dictionary["client_id"] = strClientId;
			dictionary["redirect_uri"] = RedirectUri;
			dictionary["device_id"] = "";
			// device_info becomes "device_model:" followed by the publisher system id, or just
			// "device_model:" when no id is available.
			string deviceId=GetDeviceId().Replace(".", "");
			dictionary["device_info"] = "device_model:" + deviceId;
			dictionary["device_type"] = "PC";
			dictionary["request_locale"] = requestLocale;
			dictionary["scope"] = "capone:report_submission";
			dictionary["service_logo"] = "ps";
			dictionary["layout_type"] = "";
			dictionary["prompt"] = "always";
			dictionary["ui"] = uiVariant;
			dictionary["platform"] = "ay";
			foreach (string key in dictionary.Keys)
			{
				query += string.Format("&{0}={1}", key, dictionary[key]);
			}
			string signInUrl=this.npInfo.AuthUrl + query;
			this.Result = BinaryConst.Zero;
			this.WebView.Source=new Uri(signInUrl, UriKind.Absolute);
			// Hiding the form from any handler ends this modal loop.
			return this.ShowDialog();
		}
		private void BeforeNavigate(object sender, CoreWebView2NavigationStartingEventArgs e)
		{
			string uri=e.Uri;
			// Reaching the sign-out or cancel URL ends the flow as soon as navigation starts, and
			// Result keeps the 0 set by SignIn or SignOut.
			if (uri.ToString() == this.npInfo.SignOutUrl.ToString() || uri.ToString() == this.npInfo.CancelUrl.ToString())
			{
				this.m_Mre.Set();
				this.Hide();
			}
		}
		private void NavigateCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
		{
			// Only a cancelled operation closes the dialog, after a message. Other failures leave
			// it open with Result -1.
			if (!e.IsSuccess)
			{
				this.Result=-1;
				if (e.WebErrorStatus == CoreWebView2WebErrorStatus.OperationCanceled)
				{
					NormalMessage normalMessage=new NormalMessage(RpUIres.DefaultCancel, MESSAGE_DIALOG_SHOW_TYPE.BUTTON_SHOW_OK);
					normalMessage.ShowDialog();
					normalMessage.Dispose();
					this.m_Mre.Set();
					this.Hide();
				}
			}
			else
			{
				string absoluteUri=this.WebView.Source.AbsoluteUri;
				string uriQuery=this.WebView.Source.Query;
				this.ProccessingSignInOutCore(absoluteUri, uriQuery);
			}
		}
		private void WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
		{
		}
		private void NewDocumentEvent(object sender, CoreWebView2SourceChangedEventArgs e)
		{
		}
		/// <summary>
		/// The user closing the window releases any waiter with the current Result.
		/// </summary>
		private void FormClosingEvt(object sender, FormClosingEventArgs e)
		{
			this.m_Mre.Set();
			this.Hide();
		}

		/// <summary>
		/// Every Set happens in UI-thread event handlers, so calling this on the form's thread
		/// would block forever.
		/// </summary>
		public int ProccessingSignInOut()
		{
			this.m_Mre.WaitOne();
			return this.Result;
		}
		public string AuthCode
		{
			get
			{
				return this.authCode;
			}
		}
		public string UserAgent
		{
			get
			{
				return this.userAgent;
			}
		}

		private bool ProccessingSignInOutCore(string uri, string query)
		{
			// Both sides are URL-decoded before the prefix test, so an encoded redirect still
			// matches.
			bool isRedirect=HttpUtility.UrlDecode(uri, Encoding.UTF8).StartsWith(HttpUtility.UrlDecode(RedirectUri));
			if (isRedirect)
			{
				NameValueCollection nameValueCollection=HttpUtility.ParseQueryString(query, Encoding.UTF8);
				// A "code" key ends processing at once with success. The other known keys are
				// stored, set Result -1, and let the loop continue. For example, "?code=xyz" gives
				// AuthCode "xyz" and Result 0, while "?error_detail=e" gives -1. Non-redirect
				// pages return false and leave the flow running.
				foreach (string key in nameValueCollection.Keys)
				{
					if (key == "code")
					{
						this.authCode = nameValueCollection[key];
						this.Result = BinaryConst.Zero;
						this.m_Mre.Set();
						this.Hide();
						return true;
					}
					if (key == "np_sso_info")
					{
						this.npSsoInfo = nameValueCollection[key];
						this.Result = -1;
					}
					else if (key == "se_info")
					{
						this.seInfo = nameValueCollection[key];
						this.Result = -1;
					}
					else if (key == "error_detail")
					{
						this.errorDetail = nameValueCollection[key];
						this.Result = -1;
					}
				}
				this.m_Mre.Set();
				this.Hide();
			}
			return isRedirect;
		}

		/// <summary>
		/// Only a true outcome is cached; after a false one, later calls await the same completed
		/// task and get false again.
		/// </summary>
		public async Task<bool> WaitInitialize()
		{
			if (!this.initialized)
			{
				this.initialized = await this.initializeTask;
			}
			return this.initialized;
		}

		private async Task<bool> InitializeAsync()
		{
			bool result=false;
			// WebView2 keeps its profile in a RemotePlayData folder under local application data.
			string userDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RemotePlayData");
			if (!Directory.Exists(userDataFolder))
			{
				Directory.CreateDirectory(userDataFolder);
			}
			WebView.CoreWebView2InitializationCompleted += this.InitializationCompletedEvt;
			try
			{
				var env = await CoreWebView2Environment
					.CreateAsync(null, userDataFolder, null);
				// Any exception from environment creation or this call skips the handler wiring
				// and returns false.
				await WebView.EnsureCoreWebView2Async(env);
				WebView.NavigationStarting += this.BeforeNavigate;
				WebView.NavigationCompleted += this.NavigateCompleted;
				WebView.WebMessageReceived += this.WebMessageReceived;
				WebView.SourceChanged += this.NewDocumentEvent;
				result = true;
			}
			catch (Exception)
			{
			}
			return result;
		}

		private string GetDeviceId()
		{
			string value="";
			// Returns the GUID string of the publisher-scoped system id, or an empty string when
			// its source is None.
			var device = Windows.System.Profile.SystemIdentification.GetSystemIdForPublisher();
			if (device.Source != Windows.System.Profile.SystemIdentificationSource.None)
			{
				value = Windows.Storage.Streams.DataReader.FromBuffer(device.Id).ReadGuid().ToString();
			}
			return value;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			
			ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(SignInOutWebView));
			WebView=new WebView2();
			((System.ComponentModel.ISupportInitialize)(WebView)).BeginInit();
			base.SuspendLayout();
			WebView.CausesValidation = false;
			WebView.CreationProperties = null;
			WebView.DefaultBackgroundColor = System.Drawing.Color.White;
			WebView.Dock=System.Windows.Forms.DockStyle.Fill;
			WebView.Location=new System.Drawing.Point(0, 0);
			WebView.Name="WebView";
			WebView.Size=new System.Drawing.Size(VisualMetrics.DefaultFormSize, VisualMetrics.DefaultFormSize);
			WebView.TabIndex=BinaryConst.One;
			WebView.ZoomFactor = Constant.WebViewDefaultZoom;
			base.AutoScaleDimensions=new System.Drawing.SizeF(Constant.FormDefaultDpi, Constant.FormDefaultDpi);
			base.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			base.BackColor=System.Drawing.Color.White;
			base.ClientSize=new System.Drawing.Size(VisualMetrics.DefaultFormSize, VisualMetrics.DefaultFormSize);
			base.Controls.Add(this.WebView);
			base.ForeColor=System.Drawing.Color.Black;
			base.Icon=((System.Drawing.Icon)resources.GetObject("$this.Icon"));
			base.MaximizeBox=false;
			base.Name="SignInOutWebView";
			base.StartPosition=System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
			this.Text="SignInOutWebView";
			base.FormClosing += this.FormClosingEvt;
			((System.ComponentModel.ISupportInitialize)(WebView)).EndInit();
			base.ResumeLayout(false);
		}
		[DllImport("urlmon.dll", CharSet = CharSet.Ansi)]
		private static extern int UrlMkSetSessionOption(int dwOption, string pBuffer, int dwBufferLength, int dwReserved);

		[DllImport("urlmon.dll", CharSet = CharSet.Ansi)]
		private static extern int UrlMkGetSessionOption(int dwOption, StringBuilder pBuffer, int dwBufferLength, ref int pdwBufferLengthOut, int dwReserved);

		private void InitializationCompletedEvt(object sender, System.EventArgs e)
		{
			
		}
    }
}
