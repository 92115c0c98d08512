using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using AccountServiceStandIn;

namespace RemoteplayUI.Tests
{
    /// <summary>
    /// Runs the account service stand-in on a free port and points the program's settings at it.
    /// </summary>
    public sealed class AccountServiceFixture : IDisposable
    {
        public const string ClientId = "test-client";
        // The '~' gives a '+' in the Base64 device_id, which the token request must form-encode.
        public const string ClientSecret = "test-secret~";
        private readonly AccountService service;

        public AccountServiceFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            service = new AccountService(port, ClientId, ClientSecret, null);
            service.Start();

            string root = "http://127.0.0.1:" + port;
            var settings = (ApplicationSettingsBase)typeof(RemotePlayWindows).Assembly
                .GetType("RemoteplayUI.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["AuthUrl"] = root + "/authorize?";
            settings["AuthApiUri"] = root + "/token";
            settings["UseraccountUri"] = root + "/useraccount?access_token=";
            settings["AccountInfoUrl"] = root + "/accountinfo";
            settings["GetBaseUrl"] = root + "/profilebase";
            settings["ClientId"] = ClientId;
            settings["ClientSecret"] = ClientSecret;
            AuthUrl = root + "/authorize?";
        }

        public string AuthUrl { get; }

        /// <summary>
        /// Signs in as the sign-in page would: asks for an authorization code and trades it for
        /// tokens through OAuth2Base, which caches the refresh token.
        /// </summary>
        public OAuth2Base SignIn()
        {
            var request = (HttpWebRequest)WebRequest.Create(AuthUrl + "&client_id=" + ClientId + "&response_type=code&redirect_uri=https://localhost/redirect");
            request.AllowAutoRedirect = false;
            string location;
            using (var response = request.GetResponse())
            {
                location = response.Headers["Location"];
            }
            string code = location.Substring(location.IndexOf("code=") + 5);
            var oauth = new OAuth2Base();
            string accessToken;
            // 1: OAuth2Base.jOAUTH_GET_TYPE.GrantAuthorizationCode
            Xunit.Assert.Equal(OAUTH_GET_RESULT.OK, oauth.GetAccessToken(1, code, ClientId, ClientSecret, out accessToken));
            return oauth;
        }

        public void Dispose()
        {
            service.Stop();
        }
    }
}
