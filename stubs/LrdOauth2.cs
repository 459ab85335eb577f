// Stand-in for the Google sign-in (LrdOauth2Api), a sign-in service that is not rebuilt here. It signs
// nobody in by itself: the account that the host has stored for the preset counts as signed in, and its
// stored "access_token", if any, is sent as a bearer token.
using System.Net;

using Google.Apis.Authentication;
using Newtonsoft.Json.Linq;

namespace LrdOauth2Api {
    public class LrdOauth2 {
        public delegate string GetServiceInfoHanlder(string name);
        public delegate void SetServiceInfoHanlder(string name, string context);

        public event GetServiceInfoHanlder GetServiceInfo;
        public event SetServiceInfoHanlder SetServiceInfo;

        private static IAuthenticator authenticator;

        /// <summary>Signs in with the account stored under the preset <paramref name="id"/>, if the host has one.</summary>
        public void Oauth2(string service, string id) {
            authenticator = null;
            var stored = GetServiceInfo != null ? GetServiceInfo(id) : null;
            if (string.IsNullOrEmpty(stored)) return;
            var account = JObject.Parse(stored);
            if (account["email"] == null) return;
            authenticator = new BearerAuthenticator((string)account["access_token"]);
            if (SetServiceInfo != null) SetServiceInfo(id, stored);
        }

        /// <summary>The signed-in account's authenticator, or null when nobody is signed in.</summary>
        public static IAuthenticator GetGoogleAuthenticator() {
            return authenticator;
        }

        private class BearerAuthenticator : IAuthenticator {
            private readonly string token;

            public BearerAuthenticator(string token) {
                this.token = token;
            }

            public void ApplyAuthentication(HttpWebRequest request) {
                if (!string.IsNullOrEmpty(token)) request.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
            }
        }
    }
}
