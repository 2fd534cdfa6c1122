// Stand-in for the Facebook SDK for Unity (namespace Facebook), a plain sign-in stand-in with no
// network: Init and Login answer at once and log a local player in, /me answers with that player,
// and Feed prints the post that it was given instead of posting it.
using System;
using System.Collections.Generic;

namespace Facebook
{
    public enum HttpMethod { GET }

    public class FBResult
    {
        public string Text { get; }
        public string Error { get; }

        internal FBResult(string text, string error)
        {
            Text = text;
            Error = error;
        }
    }

    public static class FB
    {
        static int posts;

        public static string AppId = "local";
        public static bool IsLoggedIn { get; private set; }
        public static string UserId { get; private set; } = string.Empty;

        public static void Init(Action onInitComplete) => onInitComplete();

        public static void Login(string scope, Action<FBResult> callback)
        {
            IsLoggedIn = true;
            UserId = "1";
            callback(new FBResult("{\"user_id\":\"" + UserId + "\",\"granted\":\"" + scope + "\"}", null));
        }

        public static void API(string query, HttpMethod method, Action<FBResult> callback, Dictionary<string, string> formData)
        {
            bool me = query == "/me" && IsLoggedIn;
            callback(me ? new FBResult("{\"id\":\"" + UserId + "\",\"name\":\"Local player\"}", null) : new FBResult(string.Empty, "not answered here: " + query));
        }

        public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "", Dictionary<string, string[]> properties = null, Action<FBResult> callback = null)
        {
            posts++;
            Console.WriteLine("[facebook] feed post: " + linkName + " | " + linkCaption + " | " + picture);
            callback?.Invoke(new FBResult("{\"id\":\"" + UserId + "_" + posts + "\"}", null));
        }

        public static void Logout()
        {
            IsLoggedIn = false;
            UserId = string.Empty;
        }
    }
}
