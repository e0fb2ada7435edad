/*
 * Tests the running site from outside over HTTP: Default.aspx must link every sample page, each
 * catalog button must write the expected key and value pairs, and the membership page must create
 * a user, validate it and lock it out after wrong passwords. Click replays a postback and Written
 * pulls out what a page writes ahead of its markup, so each test compares plain strings.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace ASPNet3346.Tests
{
    /// <summary>
    /// Opens the pages and clicks their buttons through the site that test.sh serves, on
    /// 127.0.0.1 at the port in PORT (8080 when it is not set).
    /// </summary>
    public class SiteTests
    {
        static readonly string Site = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080") + "/";

        /// <summary>
        /// As a browser does: GETs the page, then POSTs its hidden fields with the button's name and
        /// value, and gives back what the page writes.
        /// </summary>
        static string Click(string page, string button)
        {
            // A new client for each click keeps no cookies, so the postback carries the page's
            // state only in the hidden fields it read.
            using (WebClient client = new WebClient())
            {
                string form = client.DownloadString(Site + page);
                NameValueCollection fields = new NameValueCollection();
                // The pattern expects type, then name, then an optional id, then value, in that
                // order; inputs written any other way are not posted.
                foreach (Match input in Regex.Matches(form, "<input type=\"(?:hidden|submit)\" name=\"([^\"]*)\" (?:id=\"[^\"]*\" )?value=\"([^\"]*)\""))
                {
                    // input.Value is the whole matched tag, so every hidden field is posted but
                    // only the named submit button, as a browser sends just the button it clicked.
                    if (input.Value.Contains("hidden") || input.Groups[1].Value == button)
                    {
                        // Values are HTML-encoded in the markup and are posted decoded.
                        fields.Add(input.Groups[1].Value, WebUtility.HtmlDecode(input.Groups[2].Value));
                    }
                }

                return Encoding.UTF8.GetString(client.UploadValues(Site + page, fields));
            }
        }

        [Fact]
        public void DefaultLinksEachPageAndEachOpens()
        {
            using (WebClient client = new WebClient())
            {
                string[] links = Regex.Matches(client.DownloadString(Site + "Default.aspx"), "<a href=\"([^\"]*)\"")
                    .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

                Assert.Equal(new[] { "GetACatalog.aspx", "GetAProduct.aspx", "GetCatalogCategories.aspx", "GetChildCategories.aspx", "GetChildProducts.aspx", "UpmMembership.aspx" }, links);
                foreach (string link in links)
                {
                    Assert.Contains("id=\"form1\"", client.DownloadString(Site + link));
                }
            }
        }

        [Theory]
        [InlineData("GetACatalog.aspx", "btnCS2007", "Catalog ID", "Adventure Works Catalog", "IdentifyingProductProperty", "ProductID")]
        [InlineData("GetACatalog.aspx", "btnCS2009", "Catalog ID", "Adventure Works Catalog", "IdentifyingProductProperty", "ProductID")]
        [InlineData("GetAProduct.aspx", "btnCS2007", "Adventure Works CatalogProductID")]
        [InlineData("GetAProduct.aspx", "btnCS2009", "AW200-12")]
        [InlineData("GetCatalogCategories.aspx", "btnCS2007", "CategoryName", "Departments", "CategoryName", "Clearance")]
        [InlineData("GetCatalogCategories.aspx", "btnCS2009", "Root Category ID", "Departments", "Root Category ID", "Clearance")]
        [InlineData("GetCatalogCategories.aspx", "btnRootCategory", "Catalog ID", "Adventure Works Catalog", "IdentifyingProductProperty", "ProductID", "Category ID", "_root_", "Category DisplayName", "_root_")]
        [InlineData("GetChildCategories.aspx", "btnCS2007", "CategoryName", "Boots", "CategoryName", "Tents")]
        [InlineData("GetChildCategories.aspx", "btnCS2009", "DisplayName", "Hiking Boots", "DisplayName", "Tents")]
        [InlineData("GetChildProducts.aspx", "btnCS2007", "DisplayName", "Trailhead Boot", "DisplayName", "Summit Boot")]
        [InlineData("GetChildProducts.aspx", "btnCS2009", "DisplayName", "Trailhead Boot", "DisplayName", "Summit Boot")]
        public void CatalogButtonWritesTheCatalog(string page, string button, params string[] written)
        {
            string output = Click(page, button);

            // Joining with | makes a failure show the whole written sequence at once.
            Assert.Equal(string.Join("|", written), string.Join("|", Written(output)));
        }

        [Fact]
        public void MembershipCreatesAuthenticatesAndLocksOutTheUser()
        {
            // Expects the site to hold no such user yet; the second click writes nothing before
            // the markup, so Written gives an empty array.
            Assert.Equal(new[] { "User Created", "sample.user@shop.example" }, Written(Click("UpmMembership.aspx", "btnCreateUser")));
            Assert.Empty(Written(Click("UpmMembership.aspx", "btnCreateUser")));
            Assert.Equal(new[] { "ValidateUser", "True" }, Written(Click("UpmMembership.aspx", "btnAuthenticate")));

            string[] locked = null;
            // Expects the lockout on the third wrong password and not before; the provider locks
            // an account once its failures within the window reach the maximum.
            for (int attempt = 1; attempt <= 3; attempt++)
            {
                locked = Written(Click("UpmMembership.aspx", "btnTryLock"));
                Assert.Equal(new[] { "ValidateUser", "False", "Is Locked", (attempt == 3).ToString() }, locked.Take(4));
            }

            // Index 5 is the value after the lockout date's key at index 4, written as dd/MMM/yyyy
            // HH:mm:ss in the current culture; it must fall within the last minute.
            DateTime lockedAt = DateTime.ParseExact(locked[5], "dd/MMM/yyyy HH:mm:ss", CultureInfo.CurrentCulture);
            Assert.InRange(lockedAt, DateTime.Now.AddMinutes(-1), DateTime.Now);
            // The same button that validated before now fails, since the provider refuses a
            // locked-out account before it compares the password.
            Assert.Equal(new[] { "ValidateUser", "False" }, Written(Click("UpmMembership.aspx", "btnAuthenticate")));
        }

        /// <summary>
        /// The keys and values that the page writes before its markup, or the text it writes there.
        /// </summary>
        static string[] Written(string output)
        {
            // With no <html> in the output, IndexOf gives -1 and Substring throws, which fails the
            // test.
            string head = output.Substring(0, output.IndexOf("<html>"));
            if (!head.Contains("<b>Key :</b>"))
            {
                return head.Length == 0 ? new string[0] : new[] { head };
            }

            // For example, "<b>Key :</b> Catalog ID&nbsp;<b>Value :</b> Adventure Works
            // Catalog</br>" gives "Catalog ID" and "Adventure Works Catalog"; the lazy match stops
            // at the first &nbsp; or </br>.
            return Regex.Matches(head, @"<b>(?:Key|Value) :</b>(.*?)(?:&nbsp;|</br>)")
                .Cast<Match>().Select(m => m.Groups[1].Value.Trim()).ToArray();
        }
    }
}
