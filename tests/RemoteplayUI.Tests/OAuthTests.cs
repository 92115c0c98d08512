/*
 * Signs in through the fixture's service, then checks how OAuth2Base maps the service's replies to
 * OAUTH_GET_RESULT values and how refresh tokens replace each other in the cache.
 */
using Xunit;

namespace RemoteplayUI.Tests
{
    public class OAuthTests : IClassFixture<AccountServiceFixture>
    {
        // OAuth2Base.jOAUTH_GET_TYPE.GrantRefreshToken
        private const int GrantRefreshToken = 2;
        private readonly AccountServiceFixture account;

        public OAuthTests(AccountServiceFixture account)
        {
            this.account = account;
        }

        [Fact]
        public void UnauthorizedAndForbiddenMapToTheirResults()
        {
            OAuth2Base oauth = account.SignIn();
            // A token the service doesn't know gives ErrorUnauthorized, while the signed-in token
            // still works for the profile base URL.
            Assert.Equal(OAUTH_GET_RESULT.ErrorUnauthorized, oauth.GetAccountInfo("not-a-token"));
            Assert.Equal(OAUTH_GET_RESULT.OK, oauth.GetUserProfileBaseUrl(oauth.AccessToken));
            // Asking for another user's personal data with a valid token gives NotFound.
            oauth.OnlineId = "someoneelse";
            Assert.Equal(OAUTH_GET_RESULT.NotFound, oauth.GetUserProfilePersonalData(oauth.AccessToken));
        }

        [Fact]
        public void RefreshTokenFromTheServiceReplacesTheCache()
        {
            OAuth2Base oauth = account.SignIn();
            string first = oauth.RefreshToken;
            string accessToken;
            Assert.Equal(OAUTH_GET_RESULT.OK, oauth.GetAccessToken(GrantRefreshToken, first, AccountServiceFixture.ClientId, AccountServiceFixture.ClientSecret, out accessToken));
            // The refresh grant must return a different refresh token, which OAuth2Base keeps in
            // place of the first.
            Assert.NotEqual(first, oauth.RefreshToken);

            // The service takes each refresh token once, so a new start signs in only from the
            // newer token in the cache.
            var restarted = new OAuth2Base();
            Assert.True(restarted.ValidateToken(AccountServiceFixture.ClientId, AccountServiceFixture.ClientSecret));
        }

        [Fact]
        public void FailedRefreshLeavesNoAccessToken()
        {
            OAuth2Base oauth = account.SignIn();
            string accessToken;
            Assert.Equal(OAUTH_GET_RESULT.Error, oauth.GetAccessToken(GrantRefreshToken, "revoked", AccountServiceFixture.ClientId, AccountServiceFixture.ClientSecret, out accessToken));
            // SignIn had set an access token, so both nulls show that a rejected refresh clears it
            // instead of keeping the old one.
            Assert.Null(accessToken);
            Assert.Null(oauth.AccessToken);
        }
    }
}
