/*
 * Stand-in for the Facebook SDK's FB class (Facebook.Unity): a plain sign-in. Init succeeds,
 * log-in signs in a stand-in user with the permissions asked for, log-out ends the session, and
 * an app request is answered with a new request id and its recipients (the given ones, else a
 * stand-in friend). Answers come on the main thread at the next frame, as the SDK's do.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        private const string StandInUserId = "10000000000001";

        private const string StandInFriendId = "10000000000002";

        private static long lastRequestId = 100000000000000;

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            IsInitialized = true;
            Engine.Post(() => onInitComplete());
        }

        /// <summary>
        /// Logs the app-activation event; the stand-in keeps no app events.
        /// </summary>
        public static void ActivateApp()
        {
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            AccessToken.CurrentAccessToken = new AccessToken(StandInUserId, new List<string>(permissions));
            string raw = JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "user_id", StandInUserId },
                { "granted_permissions", AccessToken.CurrentAccessToken.Permissions }
            });
            Engine.Post(() => callback(new FacebookResult(raw)));
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
        {
            lastRequestId++;
            string raw = JsonConvert.SerializeObject(new Dictionary<string, string>
            {
                { "request", lastRequestId.ToString() },
                { "to", to == null ? StandInFriendId : string.Join(",", to) }
            });
            Engine.Post(() => callback(new FacebookResult(raw)));
        }
    }
}
