using RemoteplayUI.Properties;

namespace RemoteplayUI
{
    /// <summary>
    /// Addresses of the account service, from the application settings.
    /// </summary>
    public class NpInfo
    {
        // サインインページ（"&key=value" が後ろに付く）
        public string AuthUrl => Settings.Default.AuthUrl;
        public string SignOutUrl => Settings.Default.SignOutUrl;
        public string CancelUrl => Settings.Default.CancelUrl;

        // トークン取得（POST）
        public string AuthApiUri => Settings.Default.AuthApiUri;

        // アクセストークンが後ろに付く
        public string UseraccountUri => Settings.Default.UseraccountUri;
        public string AccountInfoUrl => Settings.Default.AccountInfoUrl;
        public string GetBaseUrl => Settings.Default.GetBaseUrl;
    }
}
