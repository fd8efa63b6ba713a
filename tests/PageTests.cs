/*
 * Checks that Default.aspx and About.aspx each render their own content inside the master page's
 * header links, together with the Log In link shown to an anonymous visitor.
 */
using System.Threading.Tasks;
using Xunit;

namespace OrderSystem.Tests
{
    public class PageTests
    {
        [Theory]
        [InlineData("Default.aspx", "Welcome to OrderSystem")]
        [InlineData("About.aspx", "<h2>About</h2>")]
        public async Task PageRendersInsideTheMasterPage(string page, string content)
        {
            string html = await new Browser().Get(page);

            Assert.Contains(content, html);
            // The ctl00_ prefix comes from the master page's naming container.
            Assert.Contains("id=\"ctl00_HeadHomeLink\" href=\"Default.aspx\"", html);
            Assert.Contains("id=\"ctl00_HeadAboutLink\" href=\"About.aspx\"", html);
            Assert.Contains("<a href=\"Account/Login.aspx\">Log In</a>", html);
        }
    }
}
