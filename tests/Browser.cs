using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace OrderSystem.Tests
{
    /// <summary>
    /// Talks to the running site as a browser does: keeps its cookies, follows redirects and posts
    /// the page's form back with all its fields, hidden ones included.
    /// </summary>
    public class Browser
    {
        static readonly Uri Root = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8090/");

        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        public Uri Url { get; private set; }

        public string Html { get; private set; }

        public Task<string> Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(Root, path)));
        }

        /// <summary>
        /// Posts the page's form as it stands, with the given fields (named by the end of their
        /// names) set; a button among them is the one pressed.
        /// </summary>
        public Task<string> Post(params (string Name, string Value)[] fields)
        {
            var form = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
            {
                string type = Attribute(input.Value, "type");
                if (type != "submit" && (type != "checkbox" || input.Value.Contains("checked")))
                {
                    form[Attribute(input.Value, "name")] = Attribute(input.Value, "value") ?? "";
                }
            }
            foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
            {
                Match selected = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                form[select.Groups[1].Value] = selected.Success ? selected.Groups[1].Value : "";
            }
            foreach (var field in fields)
            {
                form[FullName(field.Name)] = field.Value;
            }
            string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
            return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = new FormUrlEncodedContent(form) });
        }

        /// <summary>Chooses an item of an AutoPostBack list, as the browser's script posts it.</summary>
        public Task<string> Choose(string list, string value)
        {
            return Post(("__EVENTTARGET", FullName(list)), (list, value));
        }

        public string FullName(string name)
        {
            Match m = Regex.Match(Html, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(name) + ")\"");
            return m.Success ? m.Groups[1].Value : name;
        }

        /// <summary>The text of the label, or the value of the text box, with the given id.</summary>
        public string Field(string id)
        {
            Match label = Regex.Match(Html, "<span id=\"" + id + "\">([^<]*)</span>");
            if (label.Success)
            {
                return WebUtility.HtmlDecode(label.Groups[1].Value);
            }
            return Attribute(Regex.Match(Html, "<input [^>]*id=\"" + id + "\"[^>]*>").Value, "value") ?? "";
        }

        async Task<string> Send(HttpRequestMessage request)
        {
            HttpResponseMessage response = await client.SendAsync(request);
            Url = response.RequestMessage.RequestUri;
            Html = await response.Content.ReadAsStringAsync();
            Assert.True(response.IsSuccessStatusCode, Regex.Match(Html, "<title>(.*?)</title>", RegexOptions.Singleline).Groups[1].Value);
            return Html;
        }

        static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }
}
