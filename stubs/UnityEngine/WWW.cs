// Stand-in for the Unity engine (namespace UnityEngine), not a rebuilt Unity: the waits a coroutine
// yields, and WWW, which makes a real HTTP POST of a WWWForm. The request is done when the WWW is
// made, so a coroutine that yields it goes on in the next frame with text and error set.
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));

        public void AddField(string fieldName, int value) => AddField(fieldName, value.ToString());
    }

    public class WWW
    {
        static HttpClient client = new HttpClient { Timeout = System.TimeSpan.FromSeconds(10) };

        public string text = string.Empty;

        // null on success
        public string error;

        public WWW(string url, WWWForm form)
        {
            try
            {
                using HttpResponseMessage answer = client.Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(form.fields) });
                text = new StreamReader(answer.Content.ReadAsStream()).ReadToEnd();
                if (!answer.IsSuccessStatusCode)
                {
                    error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
                }
            }
            catch (System.Exception e)
            {
                error = e.Message;
            }
        }
    }
}
