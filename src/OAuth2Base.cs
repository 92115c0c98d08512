/*
 * Holds the signed-in user's OAuth 2.0 tokens and account details, and fetches them over HTTP from
 * endpoint URLs supplied by NpInfo. The constructor fixes a cache file under the roaming
 * application-data folder. GetAccessToken trades an authorization code or a refresh token for an
 * access token, and writes any refresh token it receives to that file, encrypted with Rijndael
 * using a key derived from the Windows user name and SystemInfo's MachineGuid. ValidateToken reads
 * the file back, decrypts it and refreshes. The access token then feeds GetAccountInfo or
 * GetUserAccount, GetUserProfileBaseUrl and GetUserProfilePersonalData, which fill the properties.
 * WakeupRemoteConsole needs UserProfileBaseUrl and OnlineId already set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Security.AccessControl;
using System.Security;
using System.Web;
using System.Web.Script.Serialization;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace RemoteplayUI
{
	/// <summary>
	/// OAuth2.0で使用するトークンなどを保持するクラス
	/// </summary>
	public class OAuth2Base
    {
        /// <summary>
        /// Full path of the encrypted refresh-token cache; set only by the constructor and used by
        /// ValidateToken, ClearSettingCache and GetAccessToken.
        /// </summary>
        private string strPath = null;
        private const string strPS4FolderName = "Sony Corporation";
        private const string strAppName = "PS Remote Play";
        private const string strSettingFileName = "setting.cache";
        /// <summary>
        /// Source of every endpoint URL used below; created with the object and never replaced.
        /// </summary>
        private NpInfo npInfo = new NpInfo();
        private string onlineId;
        private string refreshToken;
        /// <summary>
        /// Set and cleared by GetAccessToken; the other request methods take the token as a
        /// parameter rather than reading this field.
        /// </summary>
        private string accesToken;
        private string userProfileBaseUrl;
        private string userRegion;
        private string accountId;
        private string userFirstName;
        private string userLastName;
        private string avatarUrl;
        /// <summary>
        /// These stay at 0 or false until GetAccountInfo or GetUserProfilePersonalData fills them.
        /// </summary>
        private int age;
        private bool plusMember;
        private bool subAccount;
        private string communityDomain;

		/// <summary>
		/// OnLine ID
		/// </summary>
		public string OnlineId
		{
			get { return onlineId; }
			set { onlineId = value; }
		}
		/// <summary>
		/// RefreshToken
		/// </summary>
		public string RefreshToken
		{
			get { return refreshToken; }
			set { refreshToken = value; }
		}

		/// <summary>
		/// AccesToken
		/// </summary>
		public string AccessToken
		{
			get { return accesToken; }
			set { accesToken = value; }
		}

		/// <summary>
		/// ユーザ信報サイトURL
		/// </summary>
		public string UserProfileBaseUrl
		{
			get { return userProfileBaseUrl; }
			set { userProfileBaseUrl = value; }
		}

		/// <summary>
		/// ユーザ国コード
		/// </summary>
		public string UserRegion
		{
			get { return userRegion; }
			set { userRegion = value; }
		}

		/// <summary>
		/// アカウントID
		/// </summary>
		public string AccountId
		{
			get { return accountId; }
			set { accountId = value; }
		}

		/// <summary>
		/// ユーザ氏名
		/// </summary>
		public string UserFirstName
		{
			get { return userFirstName; }
			set { userFirstName = value; }
		}

		/// <summary>
		/// ユーザ氏名
		/// </summary>
		public string UserLastName
		{
			get { return userLastName; }
			set { userLastName = value; }
		}

		/// <summary>
		/// ユーザのアバター画像URL
		/// </summary>
		public string AvatarUrl
		{
			get { return avatarUrl; }
			set { avatarUrl = value; }
		}

		/// <summary>
		/// ユーザの年齢
		/// </summary>
		public int Age
		{
			get { return age; }
			set { age = value; }
		}

		/// <summary>
		/// PlusMember
		/// </summary>
		public bool PlusMember
		{
			get { return plusMember; }
			set { plusMember = value; }
		}

		/// <summary>
		/// サブアカウント
		/// </summary>
		public bool SubAccount
		{
			get { return subAccount; }
			set { subAccount = value; }
		}

		/// <summary>
		/// Filled only by GetAccountInfo, from the communityDomain key.
		/// </summary>
		public string CommunityDomain
		{
			get { return communityDomain; }
			set { communityDomain = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OAuth2Base()
		{
			//初期化を行う。
			this.AccessToken = null;
			// The cache folder is created up front so that the file writes in ValidateToken and
			// GetAccessToken find their directory; CreateDirectory also creates the intermediate
			// folders and does nothing when they already exist.
			this.RefreshToken = null;
			this.OnlineId = null;
			this.UserProfileBaseUrl = null;
			this.AccountId = null;

			//キャッシュファイルのパスを取得する。
			this.strPath = String.Format("{0}\\{1}\\{2}\\{3}",
								Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
								strPS4FolderName,
								strAppName,
								strSettingFileName
								);
			//キャッシュファイルのフォルダがなければ作成する。
			Directory.CreateDirectory(Path.GetDirectoryName(this.strPath));
		}

		/// <summary>
		/// アクセストークンの有効性を確認し、RefleshTokenを保存する
		/// (コンストラクタを通した場合はコールしない事を推奨)
		/// </summary>
		/// <returns></returns>
		public bool ValidateToken(string strClientId, string strClientSecret)
		{
			//キャッシュファイルが存在しない場合はFALSEを返す
			if (!System.IO.File.Exists(strPath))
			{
				// A missing cache file is created empty and false is returned at once; on the next
				// call the empty file also ends in false through the path below.
				using (System.IO.StreamWriter sw = System.IO.File.CreateText(strPath))
				{
					return false;
				}
			}

			// Any exception from here on is swallowed and gives false, whether it comes from bad
			// Base64, a failed decryption, or reading and parsing the reply in GetAccessToken.
			try
			{
				//暗号化されたファイルを戻し復号化する。
				using (StreamReader sr = new StreamReader(strPath))
				{
					string strReadSrc = sr.ReadToEnd();
					this.RefreshToken = Decrypt(strReadSrc);
					sr.Close();
				}

				if (this.RefreshToken != null)
				{
					//トークンの整合性を確認する。
					string strAccessToken;
					// The return code is not used; success is judged by AccessToken, which
					// GetAccessToken sets from the reply or clears on a WebException. If the reply
					// carries a new refresh token, the cache is rewritten.
					GetAccessToken((int)jOAUTH_GET_TYPE.GrantRefreshToken, this.RefreshToken, strClientId, strClientSecret, out strAccessToken);

					if (this.AccessToken != null)
					{
						return true;
					}
				}
			}
			catch (Exception)
			{
			}

			return false;
		}

		/// <summary>
		/// キャッシュを削除する
		/// </summary>
		public void ClearSettingCache()
		{
			// Only the file is removed; tokens already held in memory stay until they are
			// replaced. The read-only attribute is cleared first because FileInfo.Delete refuses
			// read-only files.
			FileInfo fi = new FileInfo(this.strPath);
			if (fi.Exists)
			{
				if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					fi.Attributes = FileAttributes.Normal;
				fi.Delete();
			}
		}

		/// <summary>
		/// アクセストークンの取得
		/// </summary>
		/// <param name="iGrantType"></param>
		/// <param name="strAuthCode"></param>
		/// <param name="strClientId"></param>
		/// <param name="strClientSecret"></param>
		/// <param name="outAccessToken"></param>
		/// <returns></returns>
		public OAUTH_GET_RESULT GetAccessToken(int iGrantType, string strAuthCode, string strClientId, string strClientSecret, out string outAccessToken)
		{
			string strUrl = npInfo.AuthApiUri;
			OAUTH_GET_RESULT sc_ret = OAUTH_GET_RESULT.OK;

			//Basic認証、パスワードをBase64エンコード
			string strCodeBase64Src = strClientId + ":" + strClientSecret;
			// Example: client id "abc" and secret "xyz" give "abc:xyz", encoded as "YWJjOnh5eg==".
			// That string is both the Basic credential and, for the code grant, the device_id.
			string strCodeBase64 = Convert.ToBase64String(Encoding.GetEncoding("utf-8").GetBytes(strCodeBase64Src));

			//送信処理を実施
			Dictionary<string, string> nvc = new Dictionary<string, string>();
			// Only grant types 1 and 2 add fields; any other value leaves the dictionary empty, so
			// the body is an empty string with Content-Length 0.
			if (iGrantType == (int)jOAUTH_GET_TYPE.GrantAuthorizationCode)
			{
				nvc["grant_type"] = "authorization_code";
				nvc["code"] = strAuthCode;
				nvc["scope"] = "psn:clientapp";
				nvc["device_id"] = strCodeBase64;

				// GetUuid returns an empty string when no system id is available, which yields
				// "uuid": "". The JSON text is built by concatenation and URL-encoded along with
				// the other values.
				string strUuid = GetUuid().Replace("{", "");
				nvc["device_info"] = "{\"widthPixel\":1920, \"heightPixel\":1080, \"model\":\"node-typescript-oauth2-flow\", \"uuid\": \"" + strUuid + "\"}";
			}
			else if (iGrantType == (int)jOAUTH_GET_TYPE.GrantRefreshToken)
			{
				nvc["grant_type"] = "refresh_token";
				nvc["refresh_token"] = strAuthCode;
				nvc["scope"] = "psn:clientapp";
			}

			//Dictionaryを文字列に変換
			string strPostSrc = "";
			// Values are URL-encoded, and every pair, including the first, starts with '&'.
			foreach (string key in nvc.Keys)
			{
				// Example: a refresh grant with token "t1" yields
				// "&grant_type=refresh_token&refresh_token=t1&scope=psn%3aclientapp", with the
				// pairs in the dictionary's enumeration order.
				strPostSrc += String.Format("&{0}={1}", key, HttpUtility.UrlEncode(nvc[key]));
			}

			//文字列をbyte型配列に変換
			byte[] bSendSrc = Encoding.ASCII.GetBytes(strPostSrc);

			//WebRequestの作成
			HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(strUrl);
			wr.Method = "POST";
			wr.ContentType = "application/x-www-form-urlencoded";

			//ポスト先のURIの長さを指定
			wr.ContentLength = bSendSrc.Length;

			//認証パスワードを送信
			wr.Headers.Add(HttpRequestHeader.Authorization, "Basic " + strCodeBase64);
			// ContentLength was set to the byte count, so exactly those bytes are written; the
			// stream is closed before GetResponse waits for the reply.
			Stream reqStrm = wr.GetRequestStream();
			reqStrm.Write(bSendSrc, 0, bSendSrc.Length);
			reqStrm.Close();

			//HttpWebResponse
			HttpWebResponse response = null;
			// Only WebException is caught; exceptions from reading or parsing the reply leave the
			// method, and ValidateToken's catch relies on that.
			try
			{
				response = (HttpWebResponse)wr.GetResponse();

				//HTTPレスポンス
				Stream resStrm = response.GetResponseStream();

				//応答データを読み出すStreamReaderを作成
				StreamReader srReadData = new StreamReader(resStrm, Encoding.UTF8);
				string strResSrc = srReadData.ReadToEnd();

				//Jsonを解析する。
				DataContractJsonSerializerSettings settings = new DataContractJsonSerializerSettings();
				settings.UseSimpleDictionaryFormat = true;
				DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(Dictionary<string, string>), settings);

				using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(strResSrc)))
				{
					Dictionary<string, string> data = (Dictionary<string, string>)ds.ReadObject(ms);
					foreach (var obj in data)
					{
						// Only access_token and refresh_token are taken; other keys are ignored. A
						// reply without access_token leaves any earlier AccessToken in place, and
						// outAccessToken returns that value.
						if (obj.Key == "access_token")
						{
							this.AccessToken = data[obj.Key];
						}
						else if (obj.Key == "refresh_token")
						{
							this.RefreshToken = data[obj.Key];
							// Each new refresh token replaces the cache contents. A new file is
							// written by File.CreateText without a byte-order mark, while an
							// existing one is overwritten using Encoding.UTF8, which writes a
							// mark. ValidateToken's StreamReader detects the mark, so both forms
							// read back as the same Base64 text.
							if (!System.IO.File.Exists(strPath))
							{
								using (StreamWriter sw = System.IO.File.CreateText(strPath))
								{
									string strEnc = Encrypt(this.RefreshToken);
									sw.Write(strEnc);
									sw.Close();
								}
							}
							else
							{
								using (StreamWriter sw = new StreamWriter(strPath, false, Encoding.UTF8))
								{
									string strEnc = Encrypt(this.RefreshToken);
									sw.Write(strEnc);
									sw.Close();
								}
							}
						}
					}
				}

				//クローズ
				srReadData.Close();
				resStrm.Close();

				outAccessToken = this.AccessToken;
			}
			catch (WebException ex)
			{
				// No response (for example a connection failure) gives Error, 401 gives
				// ErrorUnauthorized, 403 gives NotFound, and anything else gives Error. The other
				// request methods repeat this mapping.
				HttpWebResponse res = (HttpWebResponse)ex.Response;
				if (res == null)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.Error;
				}
				else if (res.StatusCode == HttpStatusCode.Unauthorized)
				{
					//トークンの期限または取得失敗
					sc_ret = OAUTH_GET_RESULT.ErrorUnauthorized;
				}
				else if (res.StatusCode == HttpStatusCode.Forbidden)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.NotFound;
				}
				else
				{
					//その他
					sc_ret = OAUTH_GET_RESULT.Error;
				}

				// Clearing AccessToken on every HTTP failure is what lets ValidateToken treat a
				// null token as a failed refresh.
				this.AccessToken = null;
				outAccessToken = null;
			}
			finally
			{
				// Runs on both paths so the connection is released even when the status mapping
				// above was taken.
				if (response != null)
					response.Close();
			}

			return sc_ret;
		}

		/// <summary>
		/// アカウント情報を取得する
		/// </summary>
		/// <param name="strAccessToken"></param>
		/// <param name="strClientId"></param>
		/// <param name="strClientSecret"></param>
		/// <returns></returns>
		public OAUTH_GET_RESULT GetUserAccount(string strAccessToken, string strClientId, string strClientSecret)
        {
			OAUTH_GET_RESULT sc_ret = OAUTH_GET_RESULT.OK;

			//送信先
			string strUrl = npInfo.UseraccountUri;

			//Basic認証、パスワードをBase64エンコード
			string strPass = "";
			// The client credentials go in a Basic header, while the access token is appended
			// directly to UseraccountUri, so that URI must end exactly where the token belongs.
			string strCodeBase64Src = strClientId + ":" + strClientSecret;
			strPass = Convert.ToBase64String(Encoding.GetEncoding("utf-8").GetBytes(strCodeBase64Src));

			HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(strUrl + strAccessToken);
			wr.Headers.Add(HttpRequestHeader.Authorization, "Basic " + strPass);

			HttpWebResponse response = null;

			//応答の解析
			try
			{
				response = (HttpWebResponse)wr.GetResponse();

				//HTTPレスポンス
				Stream resStrm = response.GetResponseStream();

				//応答データを読み出すStreamReaderを作成
				StreamReader srReadData = new StreamReader(resStrm, Encoding.UTF8);
				string strResSrc = srReadData.ReadToEnd();

				//Jsonを解析する。
				DataContractJsonSerializerSettings settings = new DataContractJsonSerializerSettings();
				settings.UseSimpleDictionaryFormat = true;
				DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(Dictionary<string, object>), settings);

				using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(strResSrc)))
				{
					Dictionary<string, object> data = (Dictionary<string, object>)ds.ReadObject(ms);
					foreach (var obj in data)
					{
						// Values arrive as boxed objects and are stored through ToString. An
						// "error" key in a successful reply sets Error but the loop keeps reading,
						// so fields beside it are still stored. The key here is countryCode,
						// whereas GetAccountInfo reads country_code.
						if (obj.Key == "onlineId") { this.OnlineId = obj.Value.ToString(); }
						else if (obj.Key == "accountId") { this.AccountId = obj.Value.ToString(); }
						else if (obj.Key == "error") { sc_ret = OAUTH_GET_RESULT.Error; }
						else if (obj.Key == "countryCode") { this.UserRegion = obj.Value.ToString(); }
					}
				}

				//クローズ
				srReadData.Close();
				resStrm.Close();
			}
			catch (WebException ex)
			{
				HttpWebResponse res = (HttpWebResponse)ex.Response;
				if (res == null)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.Error;
				}
				else if (res.StatusCode == HttpStatusCode.Unauthorized)
				{
					//トークンの期限または取得失敗
					sc_ret = OAUTH_GET_RESULT.ErrorUnauthorized;
				}
				else if (res.StatusCode == HttpStatusCode.Forbidden)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.NotFound;
				}
				else
				{
					//その他
					sc_ret = OAUTH_GET_RESULT.Error;
				}
			}
			finally
			{
				if (response != null)
					response.Close();
			}

			return sc_ret;
        }

		/// <summary>
		/// アカウント情報を取得する
		/// </summary>
		/// <param name="strAccessToken"></param>
		/// <returns></returns>
		public OAUTH_GET_RESULT GetAccountInfo(string strAccessToken)
		{
			OAUTH_GET_RESULT sc_ret = OAUTH_GET_RESULT.OK;

			HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(npInfo.AccountInfoUrl);
			// Unlike GetUserAccount, this call authenticates with the access token as a Bearer
			// header against a fixed URL.
			wr.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + strAccessToken);

			HttpWebResponse response = null;

			//応答の解析
			try
			{
				response = (HttpWebResponse)wr.GetResponse();

				//HTTPレスポンス
				Stream resStrm = response.GetResponseStream();

				//応答データを読み出すStreamReaderを作成
				StreamReader srReadData = new StreamReader(resStrm, Encoding.UTF8);
				string strResSrc = srReadData.ReadToEnd();

				//Jsonを解析する。
				DataContractJsonSerializerSettings settings = new DataContractJsonSerializerSettings();
				settings.UseSimpleDictionaryFormat = true;
				DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(Dictionary<string, object>), settings);

				using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(strResSrc)))
				{
					Dictionary<string, object> data = (Dictionary<string, object>)ds.ReadObject(ms);
					foreach (var obj in data)
					{
						// age and sub_account are unboxed directly, so the deserialized value must
						// be exactly int or bool or an InvalidCastException leaves the method.
						// country_code is upper-cased, for example "jp" becomes "JP". OnlineId and
						// AccountId overwrite whatever GetUserAccount stored.
						if (obj.Key == "age") { this.Age = (int)obj.Value; }
						else if (obj.Key == "sub_account") { this.SubAccount = (bool)obj.Value; }
						else if (obj.Key == "onlineId") { this.OnlineId = obj.Value.ToString(); }
						else if (obj.Key == "accountId") { this.AccountId = obj.Value.ToString(); }
						else if (obj.Key == "error") { sc_ret = OAUTH_GET_RESULT.Error; }
						else if (obj.Key == "country_code") { this.UserRegion = obj.Value.ToString().ToUpper(); }
						else if (obj.Key == "communityDomain") { this.CommunityDomain = obj.Value.ToString(); }
					}
				}

				//クローズ
				srReadData.Close();
				resStrm.Close();
			}
			catch (WebException ex)
			{
				HttpWebResponse res = (HttpWebResponse)ex.Response;
				if (res == null)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.Error;
				}
				else
				if (res.StatusCode == HttpStatusCode.Unauthorized)
				{
					//トークンの期限または取得失敗
					sc_ret = OAUTH_GET_RESULT.ErrorUnauthorized;
				}
				else if (res.StatusCode == HttpStatusCode.Forbidden)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.NotFound;
				}
				else
				{
					//その他
					sc_ret = OAUTH_GET_RESULT.Error;
				}
			}
			finally
			{
				if (response != null)
					response.Close();
			}

			return sc_ret;
		}

		/// <summary>
		/// ユーザ情報関連URLを取得する
		/// </summary>
		/// <param name="strAccessToken"></param>
		/// <returns></returns>
		public OAUTH_GET_RESULT GetUserProfileBaseUrl(string strAccessToken)
		{
			OAUTH_GET_RESULT sc_ret = OAUTH_GET_RESULT.OK;

			HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(npInfo.GetBaseUrl);
			wr.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + strAccessToken);

			HttpWebResponse response = null;

			//応答の解析
			try
			{
				response = (HttpWebResponse)wr.GetResponse();

				//HTTPレスポンス
				Stream resStrm = response.GetResponseStream();

				//応答データを読み出すStreamReaderを作成
				StreamReader srReadData = new StreamReader(resStrm, Encoding.UTF8);
				string strResSrc = srReadData.ReadToEnd();

				//Jsonを解析する。
				DataContractJsonSerializerSettings settings = new DataContractJsonSerializerSettings();
				settings.UseSimpleDictionaryFormat = true;
				DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(Dictionary<string, string>), settings);

				using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(strResSrc)))
				{
					Dictionary<string, string> data = (Dictionary<string, string>)ds.ReadObject(ms);
					foreach (var obj in data)
					{
						// Only profileBaseUrl is kept; when it is absent, UserProfileBaseUrl keeps
						// its earlier value, and both WakeupRemoteConsole and
						// GetUserProfilePersonalData build their URLs from it.
						if (obj.Key == "profileBaseUrl") { this.UserProfileBaseUrl = obj.Value.ToString(); }
					}
				}

				//クローズ
				srReadData.Close();
				resStrm.Close();
			}
			catch (WebException ex)
			{
				HttpWebResponse res = (HttpWebResponse)ex.Response;
				if (res == null)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.Error;
				}
				else if (res.StatusCode == HttpStatusCode.Unauthorized)
				{
					//トークンの期限または取得失敗
					sc_ret = OAUTH_GET_RESULT.ErrorUnauthorized;
				}
				else if (res.StatusCode == HttpStatusCode.Forbidden)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.NotFound;
				}
				else
				{
					//その他
					sc_ret = OAUTH_GET_RESULT.Error;
				}
			}
			finally
			{
				if (response != null)
					response.Close();
			}

			return sc_ret;
		}

        /// <summary>
        /// Posts a profile update carrying a room id and two extended data strings.
        /// UserProfileBaseUrl and OnlineId form the URL, so they must be set first; a null in
        /// either becomes an empty segment. No Authorization header is added. There is no catch, so
        /// a WebException from GetResponse reaches the caller; otherwise the result is always 0.
        /// </summary>
        public int WakeupRemoteConsole(string strRoomId, string strData1, string strData2)
        {
            // URI
            string strUrl = $"{UserProfileBaseUrl}/api/v1/users/{OnlineId}/profile2/set";

            // 送信データを作る
            dynamic sendData = new Dictionary<string, object>();
            dynamic psnProfile = new Dictionary<string, string>();
            // Serialized, the nesting gives
            // {"Status":"PSXCOMMONINFO","psnProfile":{"RoomId":…,"StatusData":…,"ExtendedData1":…,"ExtendedData2":…}};
            // being typed dynamic does not change how the dictionaries are indexed.
            sendData["Status"] = "PSXCOMMONINFO";
            psnProfile["RoomId"] = strRoomId;
            psnProfile["StatusData"] = "338520198288_338520198288";
            psnProfile["ExtendedData1"] = strData1;
            psnProfile["ExtendedData2"] = strData2;
            sendData["psnProfile"] = psnProfile;

            byte[] bSendData = null;
            // The body is the dictionary as JSON text, sent under a form content type.
            bSendData = Encoding.ASCII.GetBytes(new JavaScriptSerializer().Serialize(sendData));

            // WebRequestの作成
            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(strUrl);

            // 送信先のHTTPメソッドの指定
            wr.Method = "POST";

			//ContentTypeを「application/x-www-form-urlencoded」にする
			wr.ContentType = "application/x-www-form-urlencoded";

			//POST送信先のURIの長さを指定
			wr.ContentLength = bSendData.Length;

			// 送信データを投げる
			Stream reqStrm = wr.GetRequestStream();
            reqStrm.Write(bSendData, 0, bSendData.Length);
            reqStrm.Close();

            // HTTPレスポンス
            Stream resStrm = ((HttpWebResponse)wr.GetResponse()).GetResponseStream();

			//応答データを読み出すStreamReaderを作成
			StreamReader srReadData = new StreamReader(resStrm, Encoding.UTF8);
			// The reply body is read in full and not used; closing the reader also closes the
			// response stream.
			string strResSrc = srReadData.ReadToEnd();
			srReadData.Close();

            return 0;
        }

		/// <summary>
		/// ユーザフィードバック情報関連URLを取得する
		/// </summary>
		/// <param name="strAccessToken"></param>
		/// <returns></returns>
		public OAUTH_GET_RESULT GetUserProfilePersonalData(string strAccessToken)
		{
			OAUTH_GET_RESULT sc_ret = OAUTH_GET_RESULT.OK;
			// Resetting AccessUrl's counterpart AvatarUrl first lets the fallback below tell
			// whether personalDetail supplied a picture; a failed request leaves it null.
			AvatarUrl = null;

			// Example: base "{base}" and online id "u1" give
			// "{base}/v1/users/u1/profile2?fields=personalData".
			HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(String.Format("{0}/v1/users/{1}/profile2?fields=personalData", UserProfileBaseUrl, OnlineId));
			wr.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + strAccessToken);

			HttpWebResponse response = null;

			//応答の解析
			try
			{
				response = (HttpWebResponse)wr.GetResponse();

				//HTTPレスポンス
				using (Stream resStrm = response.GetResponseStream())
				{
					//個人名
					try
					{
						GensenData jsonObject;
						DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(GensenData));
						// The reply is parsed straight from the response stream. A body that does
						// not fit GensenData throws a SerializationException, which passes through
						// the inner finally after the stream is closed and is not caught by the
						// outer catch, since that takes only WebException.
						jsonObject = (GensenData)serializer.ReadObject(resStrm);

						String strFirstName = "";
						String strLastName = "";

						try
						{
							// A reply without personalDetail makes these reads throw
							// NullReferenceException, which is swallowed, so both names end up as
							// empty strings rather than null.
							strFirstName = jsonObject.personalDetail.firstName;
							strLastName = jsonObject.personalDetail.lastName;
						}
						catch
						{ }

						//アバター画像URL
						try
						{
							AvatarUrl = jsonObject.personalDetail.profilePictureUrl;
						}
						catch
						{ }
						finally
						{
							// Without a personalDetail picture, the top-level avatarUrl is used.
							if (AvatarUrl == null)
							{
								AvatarUrl = jsonObject.avatarUrl;
							}
						}

						UserFirstName = strFirstName;
						UserLastName = strLastName;

						// plus is an int and only 1 counts as membership; a reply without plus
						// leaves 0, which gives false.
						PlusMember = (jsonObject.plus == 1);
					}
					finally
					{
						resStrm.Close();
					}
				}
			}
			catch (WebException ex)
			{
				HttpWebResponse res = (HttpWebResponse)ex.Response;
				if (res == null)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.Error;
				}
				else if (res.StatusCode == HttpStatusCode.Unauthorized)
				{
					//トークンの期限または取得失敗
					sc_ret = OAUTH_GET_RESULT.ErrorUnauthorized;
				}
				else if (res.StatusCode == HttpStatusCode.Forbidden)
				{
					//取得失敗
					sc_ret = OAUTH_GET_RESULT.NotFound;
				}
				else
				{
					//その他
					sc_ret = OAUTH_GET_RESULT.Error;
				}
			}
			finally
			{
				if (response != null)
					response.Close();
			}

			return sc_ret;
		}

		#region フィードバックのデータ逆とは処理用
		/// <summary>
		/// Data contract for the personal-data reply. Each DataMember uses its property name as the
		/// JSON key, so the lower-camel names must match the reply exactly. Members missing from
		/// the JSON keep their defaults, null or 0.
		/// </summary>
		[DataContract]
		class GensenData
		{
			private string avatar;
			private PersonalData personal;
			private int plusValue;

			[DataMember]
			public string avatarUrl
			{
				get { return this.avatar; }
				set { this.avatar = value; }
			}

			[DataMember]
			public PersonalData personalDetail
			{
				get { return this.personal; }
				set { this.personal = value; }
			}

			[DataMember]
			public int plus
			{
				get { return this.plusValue; }
				set { this.plusValue = value; }
			}
		}

		/// <summary>
		/// Shape of the nested personalDetail object; GetUserProfilePersonalData reads firstName,
		/// lastName and profilePictureUrl from it.
		/// </summary>
		[DataContract]
		class PersonalData
		{
			private string firstNameStr;
			private string middleNameStr;
			private string lastNameStr;
			private string imgUrlStr;

			[DataMember] // 省略した場合は、プロパティ名が使用される。
			public string firstName
			{
				get { return this.firstNameStr; }
				set { this.firstNameStr = value; }
			}

			[DataMember] // 省略した場合は、プロパティ名が使用される。
			public string middleName
			{
				get { return this.middleNameStr; }
				set { this.middleNameStr = value; }
			}

			[DataMember] // 省略した場合は、プロパティ名が使用される。
			public string lastName
			{
				get { return this.lastNameStr; }
				set { this.lastNameStr = value; }
			}

			[DataMember] // 省略した場合は、プロパティ名が使用される。
			public string profilePictureUrl
			{
				get { return this.imgUrlStr; }
				set { this.imgUrlStr = value; }
			}
		}

		#endregion

		/// <summary>
		/// トークン取得種別
		/// </summary>
		private enum jOAUTH_GET_TYPE : int
		{
			/// <summary>
			/// GetAccessToken is public but takes these as int while the enum is private, so
			/// outside callers pass 1 or 2 directly; only those two values produce a request body.
			/// </summary>
			GrantAuthorizationCode = 1,
			GrantRefreshToken = 2,
			GrantPassword = 3,
			GrantClientCredentials = 4,
		}

		/// <summary>
		/// データを暗号化する
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		private static string Encrypt(string src)
        {
			// RijndaelManagedのインスタンス作成
			RijndaelManaged crypt = new RijndaelManaged();

			//共有キーと初期ベクトルを作る
			byte[] byShareKey;
			byte[] byIV;
			// The key and IV are derived anew on each call from the same inputs, so only a process
			// running as the same Windows user with the same MachineGuid can decrypt. With
			// RijndaelManaged's default 256-bit key and 128-bit block, this asks for 32 key bytes
			// and then 16 IV bytes.
			GenerateKeyFromName(crypt.KeySize, out byShareKey, crypt.BlockSize, out byIV);

			// 共通鍵と初期ベクトル
			crypt.Key = byShareKey;
			crypt.IV = byIV;

			// バイナリ系列に変換
			byte[] byOrgData = System.Text.Encoding.UTF8.GetBytes(src);

            // 暗号化子
            ICryptoTransform encryptor = crypt.CreateEncryptor();
            // Default CBC mode with PKCS7 padding; Base64 makes the result writable as text.
            // Example: a 20-byte token pads to 32 bytes of ciphertext, which is 44 Base64
            // characters.
            byte[] byCryptData = encryptor.TransformFinalBlock(byOrgData, 0, byOrgData.Length);
            encryptor.Dispose();

            return Convert.ToBase64String(byCryptData);
        }

        /// <summary>
        /// ファイルを復号化する
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private static string Decrypt(string src)
        {
			// RijndaelManagedのインスタンス作成
			RijndaelManaged crypt = new RijndaelManaged();

			//共有キーと初期ベクトルを作る
			byte[] byShareKey;
			byte[] byIV;
			// This must produce exactly the key and IV that Encrypt used, which holds because both
			// call GenerateKeyFromName with the same default sizes.
			GenerateKeyFromName(crypt.KeySize, out byShareKey, crypt.BlockSize, out byIV);

			// 共通鍵と初期ベクトル
			crypt.Key = byShareKey;
			crypt.IV = byIV;

			// Base64デコード
			byte[] byCryptData = System.Convert.FromBase64String(src);

            // 複合化子
            ICryptoTransform decryptor = crypt.CreateDecryptor();
            // FromBase64String above throws FormatException on non-Base64 text. A wrong key or
            // altered data normally fails the padding check here and throws
            // CryptographicException; ValidateToken turns either into false.
            byte[] byOrgData = decryptor.TransformFinalBlock(byCryptData, 0, byCryptData.Length);
            decryptor.Dispose();

            return System.Text.Encoding.UTF8.GetString(byOrgData);
        }

        /// <summary>
        /// 共有キーと初期ベクトルを作る処理
        /// </summary>
        /// <param name="keySize"></param>
        /// <param name="key"></param>
        /// <param name="ivSize"></param>
        /// <param name="iv"></param>
        private static void GenerateKeyFromName(int keySize, out byte[] key, int ivSize, out byte[] iv)
        {
			// パスフレーズとソルトを作る処理
			SystemInfo sInfo = new SystemInfo();

			//ユーザ名は簡易的に自分を作る
			byte[] byUserName = System.Text.Encoding.Unicode.GetBytes(System.Environment.UserName);
			// The UTF-16 user name is repeated until the salt is at least 8 bytes, as
			// Rfc2898DeriveBytes requires. Example: "bob" is 6 bytes, and 8/6+1 = 2 copies give 12
			// bytes; a 5-character name is 10 bytes, and 8/10+1 = 1 copy gives 10. An empty user
			// name divides by zero.
			byte[] key_src = new byte[(8 / byUserName.Length + 1) * byUserName.Length];

			//8バイト以上になるようにする
			for (int i = 0; i < 8 / byUserName.Length + 1; ++i)
			{
				// Each pass copies the full name at the next offset, so the buffer is filled
				// exactly. The finished salt is paired with MachineGuid as the password at 77
				// iterations, and the IV is taken from the bytes that follow the key in the same
				// derived stream.
				byUserName.CopyTo(key_src, i * byUserName.Length);
			}

			//暗号化子
			Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(sInfo.MachineGuid, key_src)
			{
				IterationCount = 77
			};

			//keyの作成
			key = deriveBytes.GetBytes(keySize / 8);

			//初期ベクトルの作成
			iv = deriveBytes.GetBytes(ivSize / 8);
        }

		/// <summary>
		/// device_info用のuuidを返却する
		/// </summary>
		/// <returns></returns>
		string GetUuid()
		{
			// The empty string is returned when the system provides no id, leaving the uuid field
			// in device_info empty.
			string strUuid = "";

			Windows.System.Profile.SystemIdentificationInfo systemId = Windows.System.Profile.SystemIdentification.GetSystemIdForPublisher();
			if (systemId.Source != Windows.System.Profile.SystemIdentificationSource.None)
			{
				// The first 16 bytes of the id buffer are read as a Guid, and ToString formats it
				// in hyphenated form without braces.
				Guid uuid = Windows.Storage.Streams.DataReader.FromBuffer(systemId.Id).ReadGuid();
				strUuid = uuid.ToString();
			}

			return strUuid;
		}
	}
}
