/*
 * Every test runs on both user pages. Each user's last name joins a prefix, the page name and Tag,
 * so entries from earlier runs or from the other page never match. Options, Selected and IdOf read
 * the user list from the current Html, and Browser.Choose posts a list choice the way the
 * AutoPostBack script does.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace OrderSystem.Tests
{
    /// <summary>
    /// Both user pages have the same form: Users.aspx reads through LINQ to Entities, UsersSP.aspx
    /// through the stored procedures.
    /// </summary>
    public class UserTests
    {
        /// <summary>
        /// One 8-hex-digit tag per run, shared by all tests of the class.
        /// </summary>
        static readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Loads the page fresh and saves the names. The browser it returns shows the page as
        /// rendered after the save.
        /// </summary>
        static async Task<Browser> Create(string page, string first, string last)
        {
            var browser = new Browser();
            await browser.Get(page);
            await browser.Post(("txtFirstName", first), ("txtLastName", last), ("btnSave", "Save"));
            return browser;
        }

        static (string Value, string Text)[] Options(Browser browser)
        {
            // Matches options with or without the selected attribute. Option text is taken as raw
            // HTML and is not decoded.
            return Regex.Matches(browser.Html, "<option (?:selected=\"selected\" )?value=\"([^\"]*)\">([^<]*)</option>")
                .Select(m => (m.Groups[1].Value, m.Groups[2].Value)).ToArray();
        }

        static string Selected(Browser browser)
        {
            // Gives an empty string when no option is selected.
            return Regex.Match(browser.Html, "<option selected=\"selected\" value=\"[^\"]*\">([^<]*)<").Groups[1].Value;
        }

        static string IdOf(Browser browser, string text)
        {
            // Single throws when the text is missing or appears twice, which the tagged last names
            // avoid.
            return Options(browser).Single(o => o.Text == text).Value;
        }

        [Theory]
        [InlineData("Users.aspx")]
        [InlineData("UsersSP.aspx")]
        public async Task SavedUsersAreListedByLastNameAfterCreateNewUser(string page)
        {
            // Zoe is created first, so the "Aa" user coming before the "Zz" user shows ordering by
            // last name rather than by creation.
            await Create(page, "Zoe", "Zz" + page + Tag);
            var browser = await Create(page, "Adam", "Aa" + page + Tag);

            var texts = Options(browser).Select(o => o.Text).ToList();
            // The placeholder entry stays first in the list.
            Assert.Equal("Create New User", texts[0]);
            Assert.True(texts.IndexOf("Aa" + page + Tag + ", Adam") < texts.IndexOf("Zz" + page + Tag + ", Zoe"));
            // After a save the new user stays chosen, and both date labels are filled.
            Assert.Equal("Aa" + page + Tag + ", Adam", Selected(browser));
            Assert.NotEqual("", browser.Field("lblInserted"));
            Assert.NotEqual("", browser.Field("lblUpdated"));
        }

        [Theory]
        [InlineData("Users.aspx")]
        [InlineData("UsersSP.aspx")]
        public async Task ChoosingAUserFillsTheFormAndCreateNewUserClearsIt(string page)
        {
            var created = await Create(page, "Carl", "Choose" + page + Tag);
            // The insert date is read from the creating browser so it can be compared after
            // loading the user in another browser.
            string inserted = created.Field("lblInserted");
            var browser = new Browser();
            await browser.Get(page);

            await browser.Choose("ddlUsers", IdOf(browser, "Choose" + page + Tag + ", Carl"));
            Assert.Equal("Carl", browser.Field("txtFirstName"));
            Assert.Equal("Choose" + page + Tag, browser.Field("txtLastName"));
            Assert.Equal(inserted, browser.Field("lblInserted"));
            // A user that has never been edited shows the same update date as its insert date.
            Assert.Equal(inserted, browser.Field("lblUpdated"));

            // The empty value is the Create New User entry, and choosing it clears every field.
            await browser.Choose("ddlUsers", "");
            Assert.Equal("", browser.Field("txtFirstName"));
            Assert.Equal("", browser.Field("txtLastName"));
            Assert.Equal("", browser.Field("lblInserted"));
            Assert.Equal("", browser.Field("lblUpdated"));
        }

        [Theory]
        [InlineData("Users.aspx")]
        [InlineData("UsersSP.aspx")]
        public async Task SavingAnEditKeepsTheInsertDate(string page)
        {
            var browser = await Create(page, "Eve", "Edit" + page + Tag);
            string inserted = browser.Field("lblInserted");
            // Waiting 1.1 s makes the update time differ from the insert time even at one-second
            // resolution.
            await Task.Delay(1100);

            // Only the first name is set; the last name goes back as rendered, since Post sends
            // every field of the form.
            await browser.Post(("txtFirstName", "Eva"), ("btnSave", "Save"));
            // Reloading and choosing again reads the user back instead of trusting the page
            // returned by the save.
            await browser.Get(page);
            await browser.Choose("ddlUsers", IdOf(browser, "Edit" + page + Tag + ", Eva"));
            Assert.Equal("Eva", browser.Field("txtFirstName"));
            Assert.Equal(inserted, browser.Field("lblInserted"));
            Assert.NotEqual(inserted, browser.Field("lblUpdated"));
            // The old name is gone, so the edit changed the existing entry rather than adding a
            // second one.
            Assert.DoesNotContain(Options(browser), o => o.Text == "Edit" + page + Tag + ", Eve");
        }

        [Theory]
        [InlineData("Users.aspx")]
        [InlineData("UsersSP.aspx")]
        public async Task DeleteRemovesTheChosenUserAndClearsTheForm(string page)
        {
            var browser = await Create(page, "Dan", "Delete" + page + Tag);

            // After Create the new user is still chosen, so Delete acts on it.
            await browser.Post(("btnDelete", "Delete"));
            Assert.DoesNotContain(Options(browser), o => o.Text == "Delete" + page + Tag + ", Dan");
            Assert.Equal("", browser.Field("txtFirstName"));
            Assert.Equal("", browser.Field("lblInserted"));
            // A fresh load shows that the delete persisted beyond the postback page.
            await browser.Get(page);
            Assert.DoesNotContain(Options(browser), o => o.Text == "Delete" + page + Tag + ", Dan");
        }

        [Theory]
        [InlineData("Users.aspx")]
        [InlineData("UsersSP.aspx")]
        public async Task DeleteWithCreateNewUserChosenChangesNothing(string page)
        {
            await Create(page, "Nina", "Nothing" + page + Tag);
            var browser = new Browser();
            // A fresh load has no user chosen, even though Nina is now in the list.
            await browser.Get(page);
            var before = Options(browser);

            // A delete with no user chosen must leave the list unchanged and keep the typed first
            // name.
            await browser.Post(("txtFirstName", "Nina"), ("btnDelete", "Delete"));
            // The two arrays of tuples are compared item by item, so order and text must both
            // match.
            Assert.Equal(before, Options(browser));
            Assert.Equal("Nina", browser.Field("txtFirstName"));
        }
    }
}
