// Stand-in for the account (sign-in) service that src/OAuth2Base.cs and src/SignInOutWebView.cs
// talk to, for running and testing the client on a machine without it. It serves the paths set in
// src/App.config on http://127.0.0.1:<port>/ for one account, this machine's user: the sign-in page
// hands out a one-time code at once, /token trades codes and refresh tokens (rotated) for fresh
// tokens, and the account and profile requests need a current access token (the avatar does not).
// Usage: AccountService.exe <port> <clientId> <clientSecret> [stateFile]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace AccountServiceStandIn
{
    public class AccountService
    {
        const int Age = 30;
        static readonly RNGCryptoServiceProvider Rng = new RNGCryptoServiceProvider();

        readonly int port;
        readonly string clientId, clientSecret, stateFile, onlineId, firstName, lastName, country;
        string accountId;
        readonly HashSet<string> codes = new HashSet<string>();
        readonly HashSet<string> accessTokens = new HashSet<string>();
        readonly List<string> refreshTokens = new List<string>();  // oldest first; only these are current
        byte[] avatarPng;
        HttpListener listener;
        Thread thread;

        public AccountService(int port, string clientId, string clientSecret, string stateFile)
        {
            this.port = port;
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            this.stateFile = stateFile;
            string user = Environment.UserName ?? "";
            onlineId = new string(user.Where(ch => ch < 128 && char.IsLetterOrDigit(ch)).ToArray());
            if (onlineId.Length == 0) onlineId = "user";
            string[] parts = new string(user.Select(ch => char.IsLetterOrDigit(ch) ? ch : ' ').ToArray()).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            firstName = Capitalize(parts.Length > 0 ? parts[0] : onlineId);
            lastName = parts.Length > 1 ? Capitalize(parts[parts.Length - 1]) : "";
            country = Country();
            accountId = BitConverter.ToUInt64(RandomBytes(8), 0).ToString(CultureInfo.InvariantCulture);
        }

        string Root => "http://127.0.0.1:" + port;

        public void Start()
        {
            if (listener != null) throw new InvalidOperationException("Already started.");
            LoadState();
            SaveState();
            if (avatarPng == null) avatarPng = DrawAvatar(onlineId);
            var l = new HttpListener();
            l.Prefixes.Add(Root + "/");
            l.Start();
            listener = l;
            thread = new Thread(() => Serve(l)) { IsBackground = true, Name = "AccountService " + port };
            thread.Start();
        }

        public void Stop()
        {
            HttpListener l = listener;
            if (l == null) return;
            listener = null;
            l.Stop();  // Mono's Close alone leaves IsListening true
            l.Close();
            thread.Join();
            thread = null;
        }

        static void Main(string[] args)
        {
            if (args.Length < 3 || args.Length > 4 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: AccountService <port> <clientId> <clientSecret> [stateFile]");
                Environment.Exit(2);
                return;
            }
            var service = new AccountService(port, args[1], args[2], args.Length > 3 ? args[3] : null);
            service.Start();
            Console.WriteLine("Account service stand-in for " + service.onlineId + " on " + service.Root + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        // Requests are handled one at a time on this thread, so the state needs no lock.
        void Serve(HttpListener l)
        {
            while (l.IsListening)
            {
                HttpListenerContext c;
                try { c = l.GetContext(); }
                catch (Exception) { continue; }  // Stop closed the listener, or a broken connection
                try { Handle(c); }
                catch (Exception) { try { Send(c, 500, Obj("error", "server_error")); } catch (Exception) { } }
            }
        }

        void Handle(HttpListenerContext c)
        {
            HttpListenerRequest req = c.Request;
            string raw = req.RawUrl;
            int q = raw.IndexOf('?');
            string path = q < 0 ? raw : raw.Substring(0, q);
            Dictionary<string, string> query = Pairs(q < 0 ? "" : raw.Substring(q + 1));
            string[] seg = path.Split('/');  // "/profile/v1/users/<id>/profile2" gives 6 parts
            bool profile = seg.Length == 6 && seg[1] == "profile" && seg[2] == "v1" && seg[3] == "users" && seg[5] == "profile2";
            string[] known = { "/authorize", "/token", "/useraccount", "/accountinfo", "/profilebase", "/avatar.png", "/signout", "/cancel" };
            if (!profile && !known.Contains(path)) { Send(c, 404, Obj("error", "not_found")); return; }

            if (path == "/authorize")
            {
                string redirect = Get(query, "redirect_uri");
                if (Get(query, "client_id") != clientId || Get(query, "response_type") != "code" || !Uri.IsWellFormedUriString(redirect, UriKind.Absolute))
                { Send(c, 400, Obj("error", "invalid_request")); return; }
                string code = NewToken();
                codes.Add(code);
                // Only code is appended to the redirect, so a state parameter sent by the client
                // is dropped, whereas OAuth 2.0 has the server return it unchanged. The issued
                // code has no lifetime and is not bound to redirect_uri, while the standard wants
                // short-lived codes and a matching redirect_uri at the token request.
                c.Response.AddHeader("Location", redirect + (redirect.Contains("?") ? "&" : "?") + "code=" + code);
                Send(c, 302, "text/html", new byte[0]);
            }
            else if (path == "/token")
            {
                if (!ClientOk(req)) { Send(c, 401, Obj("error", "invalid_client")); return; }
                string body;
                using (var reader = new StreamReader(req.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                Dictionary<string, string> form = Pairs(body);
                string grant = Get(form, "grant_type");
                // A code is traded only with this client's Base64 credentials as device_id and a JSON object as device_info.
                if (grant == "authorization_code" && (Get(form, "device_id") != Convert.ToBase64String(Encoding.UTF8.GetBytes(clientId + ":" + clientSecret)) || !JsonObject(Get(form, "device_info"))))
                { Send(c, 400, Obj("error", "invalid_request")); return; }
                // Any grant_type other than authorization_code or refresh_token falls through to
                // invalid_grant here; OAuth 2.0 names that case unsupported_grant_type.
                bool ok = grant == "authorization_code" ? codes.Remove(Get(form, "code") ?? "")
                        : grant == "refresh_token" && refreshTokens.Remove(Get(form, "refresh_token") ?? "");
                if (!ok) { Send(c, 400, Obj("error", "invalid_grant")); return; }
                string access = NewToken(), refresh = NewToken();
                accessTokens.Add(access);
                refreshTokens.Add(refresh);
                SaveState();
                // expires_in goes out as the JSON string "3600" because Obj quotes strings, while
                // OAuth 2.0 sends numeric values as JSON numbers. Nothing removes an access token
                // from accessTokens, so it stays valid past that hour until the process ends.
                // Access tokens are not written to the state file, so a restart invalidates them
                // while refresh tokens survive.
                Send(c, 200, Obj("access_token", access, "refresh_token", refresh, "token_type", "bearer",
                    "expires_in", "3600", "scope", Get(form, "scope") ?? ""));
            }
            else if (path == "/useraccount")
            {
                if (!ClientOk(req)) Send(c, 401, Obj("error", "invalid_client"));
                else if (!AccessOk(Get(query, "access_token"))) Send(c, 401, Obj("error", "invalid_token"));
                else Send(c, 200, Obj("onlineId", onlineId, "accountId", accountId, "countryCode", country));
            }
            else if (path == "/avatar.png") Send(c, 200, "image/png", avatarPng);
            else if (path == "/signout" && Uri.IsWellFormedUriString(Get(query, "redirect_uri"), UriKind.Absolute))
            {
                // Signed out: back to the client's redirect address, as after a sign-in.
                c.Response.AddHeader("Location", Get(query, "redirect_uri"));
                Send(c, 302, "text/html", new byte[0]);
            }
            else if (path == "/signout" || path == "/cancel")
            {
                string title = path == "/cancel" ? "Sign-in canceled" : "Signed out";
                Send(c, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<!DOCTYPE html><html><head><title>" + title + "</title></head><body><p>" + title + ".</p></body></html>"));
            }
            else if (!AccessOk(Bearer(req))) Send(c, 401, Obj("error", "invalid_token"));
            else if (path == "/accountinfo")
                Send(c, 200, Obj("age", Age, "sub_account", false, "onlineId", onlineId, "accountId", accountId,
                    "country_code", country.ToLowerInvariant(), "communityDomain", "127.0.0.1"));
            else if (path == "/profilebase") Send(c, 200, Obj("profileBaseUrl", Root + "/profile"));
            else if (!string.Equals(Uri.UnescapeDataString(seg[4]), onlineId, StringComparison.OrdinalIgnoreCase)) Send(c, 403, Obj("error", "forbidden"));
            else Send(c, 200, Obj("avatarUrl", Root + "/avatar.png", "personalDetail", new object[] {
                    "firstName", firstName, "lastName", lastName, "profilePictureUrl", Root + "/avatar.png" }, "plus", 1));
        }

        bool ClientOk(HttpListenerRequest req)
        {
            string h = req.Headers["Authorization"] ?? "";
            if (!h.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return false;
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(h.Substring(6).Trim())) == clientId + ":" + clientSecret; }
            catch (FormatException) { return false; }
        }

        static string Bearer(HttpListenerRequest req)
        {
            string h = req.Headers["Authorization"] ?? "";
            return h.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? h.Substring(7).Trim() : null;
        }

        bool AccessOk(string token) => token != null && accessTokens.Contains(token);

        // State file: "account <id>" and one "refresh <token>" line per current refresh token.
        void LoadState()
        {
            if (stateFile == null || !File.Exists(stateFile)) return;
            refreshTokens.Clear();
            foreach (string line in File.ReadAllLines(stateFile))
            {
                if (line.StartsWith("account ")) accountId = line.Substring(8).Trim();
                else if (line.StartsWith("refresh ")) refreshTokens.Add(line.Substring(8).Trim());
            }
        }

        void SaveState()
        {
            if (stateFile == null) return;
            string tmp = stateFile + ".tmp";
            File.WriteAllLines(tmp, new[] { "account " + accountId }.Concat(refreshTokens.Select(t => "refresh " + t)));
            if (File.Exists(stateFile)) File.Replace(tmp, stateFile, null); else File.Move(tmp, stateFile);
        }

        static void Send(HttpListenerContext c, int status, string json)
        {
            Send(c, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json));
        }

        static void Send(HttpListenerContext c, int status, string type, byte[] body)
        {
            c.Response.StatusCode = status;
            c.Response.ContentType = type;
            c.Response.ContentLength64 = body.Length;
            c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        }

        // The client joins pairs with '&' and does not URL-encode them; encoded pairs decode too.
        static Dictionary<string, string> Pairs(string s)
        {
            var d = new Dictionary<string, string>();
            foreach (string p in s.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int e = p.IndexOf('=');
                d[Unescape(e < 0 ? p : p.Substring(0, e))] = e < 0 ? "" : Unescape(p.Substring(e + 1));
            }
            return d;
        }

        // Form encoding: '+' stands for a space.
        static string Unescape(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

        static bool JsonObject(string s)
        {
            try { return (string)XElement.Load(JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(s ?? ""), XmlDictionaryReaderQuotas.Max)).Attribute("type") == "object"; }
            catch (Exception) { return false; }
        }

        static string Get(Dictionary<string, string> d, string key) => d.TryGetValue(key, out string v) ? v : null;

        // Builds a JSON object from name/value pairs: strings, bools, numbers and nested pair arrays.
        static string Obj(params object[] kv)
        {
            var sb = new StringBuilder("{");
            for (int i = 0; i + 1 < kv.Length; i += 2)
            {
                object v = kv[i + 1];
                sb.Append(i == 0 ? "" : ",").Append(Quote((string)kv[i])).Append(':')
                  .Append(v is string s ? Quote(s) : v is bool b ? (b ? "true" : "false") : v is object[] o ? Obj(o) : Convert.ToString(v, CultureInfo.InvariantCulture));
            }
            return sb.Append('}').ToString();
        }

        static string Quote(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (char ch in s)
                sb.Append(ch == '"' || ch == '\\' ? "\\" + ch : ch < ' ' ? "\\u" + ((int)ch).ToString("x4") : ch.ToString());
            return sb.Append('"').ToString();
        }

        static byte[] RandomBytes(int n) { var b = new byte[n]; Rng.GetBytes(b); return b; }

        static string NewToken() => BitConverter.ToString(RandomBytes(32)).Replace("-", "").ToLowerInvariant();

        static string Capitalize(string s) => s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1);

        static string Country()
        {
            try
            {
                string r = RegionInfo.CurrentRegion.TwoLetterISORegionName;
                if (r.Length == 2 && r.All(ch => ch >= 'A' && ch <= 'Z' || ch >= 'a' && ch <= 'z') && r.ToUpperInvariant() != "IV") return r.ToUpperInvariant();
            }
            catch (Exception) { }
            return "US";
        }

        static byte[] DrawAvatar(string name)
        {
            using (var bmp = new Bitmap(128, 128, PixelFormat.Format32bppArgb))
            using (var g = Graphics.FromImage(bmp))
            using (var circle = new SolidBrush(Color.SteelBlue))
            using (var font = new Font(FontFamily.GenericSansSerif, 64, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (var png = new MemoryStream())
            {
                g.Clear(Color.Transparent);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillEllipse(circle, 4, 4, 120, 120);
                g.DrawString(name.Substring(0, 1).ToUpperInvariant(), font, Brushes.White, new RectangleF(0, 0, 128, 128), format);
                bmp.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
