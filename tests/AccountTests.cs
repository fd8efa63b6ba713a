/*
 * Drives the account pages end to end through Browser, which keeps cookies and follows redirects,
 * so after a post both Url and Html describe the page finally landed on. Register makes a user
 * with a fresh random name and the password "secret1" and hands back the browser that is still
 * signed in. LogIn loads the login page first because Post rebuilds its form from the current
 * Html. The tests check where a ReturnUrl may lead, how login and password change behave, and
 * logging out from the header.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace OrderSystem.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// The return URL is escaped into the query so that the register form's action carries it
        /// on to the post.
        /// </summary>
        static async Task<(Browser Browser, string Name)> Register(string returnUrl)
        {
            var browser = new Browser();
            // The first 8 hex digits of a GUID, for example "user3f2a9c1b", keep each test's user
            // apart from users already on the site.
            string name = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            await browser.Get("Account/Register.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl));
            await browser.Post(("UserName", name), ("Password", "secret1"), ("ConfirmPassword", "secret1"),
                               ("Email", name + "@example.com"), ("StepNextButtonButton", "Create User"));
            return (browser, name);
        }

        static async Task<string> LogIn(Browser browser, string name, string password)
        {
            await browser.Get("Account/Login.aspx");
            // On failure this is the login page showing its error text; on success it is the page
            // the redirect led to.
            return await browser.Post(("UserName", name), ("Password", password), ("LoginButton", "Log In"));
        }

        /// <summary>
        /// Both the root-relative and the tilde app-relative form are expected to end on
        /// /About.aspx.
        /// </summary>
        [Theory]
        [InlineData("/About.aspx")]
        [InlineData("~/About.aspx")]
        public async Task RegisterSignsInAndGoesOnToALocalReturnUrl(string returnUrl)
        {
            var (browser, name) = await Register(returnUrl);

            Assert.Equal("/About.aspx", browser.Url.AbsolutePath);
            // Seeing the welcome markup shows that registering also signed the user in.
            Assert.Contains("Welcome <span>" + name + "</span>!", browser.Html);
        }

        /// <summary>
        /// A protocol-relative URL, a slash-backslash variant and an absolute URL all name another
        /// host, and none of them may be followed.
        /// </summary>
        [Theory]
        [InlineData("//elsewhere.example/About.aspx")]
        [InlineData("/\\elsewhere.example/About.aspx")]
        [InlineData("http://elsewhere.example/About.aspx")]
        public async Task RegisterWithAReturnUrlToAnotherHostLandsOnTheSiteRoot(string returnUrl)
        {
            var (browser, name) = await Register(returnUrl);

            Assert.Equal("/", browser.Url.AbsolutePath);
            Assert.Contains(name, browser.Html);
        }

        [Fact]
        public async Task LoginPageRegisterLinkCarriesTheReturnUrl()
        {
            // The encoded return URL must reach the register link unchanged, still encoded.
            string html = await new Browser().Get("Account/Login.aspx?ReturnUrl=%2fAbout.aspx");

            Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fAbout.aspx\"", html);
        }

        [Fact]
        public async Task LoginRefusesAWrongPasswordAndAcceptsTheRightOne()
        {
            // A new browser without the registration cookie makes the login post the only thing
            // that signs the user in.
            var (_, name) = await Register("/");
            var browser = new Browser();

            Assert.Contains("Your login attempt was not successful", await LogIn(browser, name, "wrong1"));
            await LogIn(browser, name, "secret1");
            // With no ReturnUrl, a successful login lands on Default.aspx.
            Assert.Equal("/Default.aspx", browser.Url.AbsolutePath);
            Assert.Contains(name, browser.Html);
        }

        [Fact]
        public async Task ChangePasswordNeedsASignedInUser()
        {
            var browser = new Browser();
            await browser.Get("Account/ChangePassword.aspx");

            // The anonymous request is redirected, and Browser follows that redirect to the login
            // page.
            Assert.Equal("/Account/Login.aspx", browser.Url.AbsolutePath);
        }

        [Fact]
        public async Task ChangePasswordReplacesTheOldPassword()
        {
            var (browser, name) = await Register("/");
            await browser.Get("Account/ChangePassword.aspx");
            await browser.Post(("CurrentPassword", "secret1"), ("NewPassword", "secret2"), ("ConfirmNewPassword", "secret2"),
                               ("ChangePasswordPushButton", "Change Password"));
            // Continue is posted from the success step, which leads to ChangePasswordSuccess.aspx.
            await browser.Post(("ContinuePushButton", "Continue"));
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", browser.Url.AbsolutePath);

            // A separate browser checks both passwords without the cookie of the session that
            // changed them.
            var other = new Browser();
            Assert.Contains("Your login attempt was not successful", await LogIn(other, name, "secret1"));
            Assert.Contains("Welcome <span>" + name, await LogIn(other, name, "secret2"));
        }

        [Fact]
        public async Task LogOutFromTheHeader()
        {
            var (browser, _) = await Register("/");
            // Takes the control name from the HTML-encoded __doPostBack call (&#39; is the encoded
            // quote). Posting it as __EVENTTARGET does what the link's script would.
            string logOut = Regex.Match(browser.Html, "__doPostBack\\(&#39;([^&]*HeadLoginStatus[^&]*)").Groups[1].Value;
            await browser.Post(("__EVENTTARGET", logOut));

            // The header is back to the anonymous Log In link.
            Assert.Contains("<a href=\"Account/Login.aspx\">Log In</a>", browser.Html);
        }
    }
}
