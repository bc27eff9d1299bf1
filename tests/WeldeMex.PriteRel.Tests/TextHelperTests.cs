/*
 * Tests the string and web helpers with fixed inputs and exact expected outputs. Covered are
 * query-string editing, JavaScript literal output, compression, regex and string extensions, and
 * safe casts from text and data readers. Also covered are relative update texts, HTML stripping,
 * search normalization, temporary passwords and form validation. Culture-sensitive cases are
 * pinned with CultureScope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WeldeMex.PriteRel.Extensions;
using WeldeMex.PriteRel.Lib;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    public class TextHelperTests
    {
        [Fact]
        public void QueryParametersAreRemovedAndReplaced()
        {
            // The pair is removed together with its own separator, whether it comes first or last.
            Assert.Equal("http://a/p?x=1", UrlProcessor.RemoveQueryParameter("http://a/p?x=1&y=2", "y", "2"));
            Assert.Equal("http://a/p?x=1", UrlProcessor.RemoveQueryParameter("http://a/p?y=2&x=1", "y", "2"));
            // Names match without regard to case, and a query left empty loses its question mark
            // too.
            Assert.Equal("http://a/p", UrlProcessor.RemoveQueryParameter("http://a/p?y=2", "Y", "2"));
            // The value is compared after URL decoding, so a%20b matches a b.
            Assert.Equal("http://a/p?x=1&z=3", UrlProcessor.RemoveQueryParameter("http://a/p?x=1&y=a%20b&z=3", "y", "a b"));
            // Only a whole pair matches, not the end of another name or the start of another value.
            Assert.Equal("http://a/p?xy=2", UrlProcessor.RemoveQueryParameter("http://a/p?xy=2&y=2", "y", "2"));
            // Only the exact y=2 pair is replaced, never y=20.
            Assert.Equal("http://a/p?y=20&y=3", UrlProcessor.ReplaceQueryParameter("http://a/p?y=20&y=2", "y", "2", "3"));
            Assert.Equal("http://a/p?x=1&y=3&z=0", UrlProcessor.ReplaceQueryParameter("http://a/p?x=1&y=2&z=0", "y", "2", "3"));
            // A missing pair is appended, after & when a query exists and after ? when none does.
            Assert.Equal("http://a/p?x=1&y=3", UrlProcessor.ReplaceQueryParameter("http://a/p?x=1", "y", "2", "3"));
            Assert.Equal("http://a/p?y=3", UrlProcessor.ReplaceQueryParameter("http://a/p", "y", "2", "3"));
            // A null new value removes the pair instead of replacing it.
            Assert.Equal("http://a/p?x=1", UrlProcessor.ReplaceQueryParameter("http://a/p?x=1&y=2", "y", "2", null));
            Assert.Throws<ArgumentException>(() => UrlProcessor.RemoveQueryParameter("", "y", "2"));
        }

        [Fact]
        public void JavaScriptLiteralsAreEncoded()
        {
            Assert.Equal("document.name='O\\'Neil \\u003cb\\u003e\\n';\n", JSBuilder.SetVariables("name", "O'Neil <b>\n"));
            string js;
            // Numbers are written with a decimal point under a comma-decimal server culture too.
            using (new CultureScope("de-DE"))
            {
                js = JSBuilder.SetVariables(new Dictionary<string, object>
                {
                    { "on", true }, { "n", 5 }, { "b", (byte)7 }, { "tags", new object[] { "a", 2 } }, { "one", new object[] { 4 } },
                    { "price", 1.5m }, { "flags", new object[] { true, 0.5 } }, { "f", new object[] { 2.5f } },
                    { "ids", new int[] { 1, 2 } }
                });
            }
            // A one-element array is written as an empty Array plus an index assignment, because
            // JavaScript's new Array(4) would create an empty array of length 4. Longer arrays use
            // constructor arguments.
            Assert.Equal("document.on=true;\ndocument.n=5;\ndocument.b=7;\ndocument.tags=new Array('a',2);\n"
                + "document.one=new Array();\ndocument.one[0]=4;\ndocument.price=1.5;\ndocument.flags=new Array(true,0.5);\n"
                + "document.f=new Array();\ndocument.f[0]=2.5;\ndocument.ids=new Array(1,2);\n", js);
            // Types without a JavaScript form, such as DateTime, are refused with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => JSBuilder.SetVariables(new Dictionary<string, object> { { "d", DateTime.Now } }));
        }

        [Fact]
        public void StringCompressionRegexAndCastHelpers()
        {
            var compression = new CompressionHelper();
            // 500 copies of a 12-character string give 6000 characters, and the euro sign checks
            // that non-ASCII text survives the round trip.
            string text = string.Concat(Enumerable.Repeat("prix €12,50 ", 500));
            byte[] packed = compression.Compress(text);
            // With 6000 characters, the packed bytes must number fewer than 600.
            Assert.True(packed.Length < text.Length / 10);
            Assert.Equal(text, compression.Decompress(packed));

            // Three characters are kept and the suffix is appended after them.
            Assert.Equal("abc...", StringHelper.MaxLength("abcdef", 3, "..."));
            Assert.Equal(12.5m, StringHelper.GetDecimalValue("12.5"));
            Assert.Equal(0m, StringHelper.GetDecimalValue(null));
            // Letters are lowercased and spaces, dashes, dots and slashes are dropped.
            Assert.Equal("ab123x", Utils.CleanManufacturerPartNumberString(" AB-12.3 /X"));
            Assert.Equal("abc", Utils.Unquote("'abc'"));
            // The pattern matches without regard to case, and the named group p supplies the
            // result.
            Assert.Equal("42", "Price: 42 EUR".TryMatch(@"price:\s*(?<p>\d+)", "p"));
            // A null input gives an empty string, not null.
            Assert.Equal(string.Empty, ((string)null).TryMatch("x"));
            Assert.Equal(2, "a1b2".TryMatchCollection(@"\d").ToMatchList().Count);
            Assert.Equal("a b", ("a" + Environment.NewLine + "b").SingleLine());

            // The comma is read as a thousands separator, so 1,200 gives 1200. Unparseable text
            // gives the default.
            Assert.Equal(1200, SafeCast.GetValue("1,200", 0));
            Assert.Equal(7, SafeCast.GetValue("seven", 7));
            Assert.Equal("x", SafeCast.GetDBValue(DBNull.Value, "x"));
            // A decimal value with an int default throws ArgumentException instead of converting.
            Assert.Throws<ArgumentException>(() => SafeCast.GetDBValue(1.5m, 0));
            Assert.Equal(3, SafeCast.ParseValue<int>("3"));

            var table = new DataTable();
            table.Columns.Add("qty", typeof(int));
            table.Columns.Add("name", typeof(string));
            table.Rows.Add(4, DBNull.Value);
            using (var reader = table.CreateDataReader())
            {
                reader.Read();
                // DBNull in the name column makes GetDataValue return the default given.
                Assert.Equal(4, reader.GetDataValue<int>("qty"));
                Assert.Equal("none", reader.GetDataValue("name", "none"));
            }
        }

        [Fact]
        public void WebTextHelpers()
        {
            // A fixed now makes the relative texts independent of the clock.
            DateTime now = new DateTime(2024, 3, 5, 12, 0, 0);
            string text, style;
            // Five minutes back returns true with JUST UPDATED. Two hours back returns false and
            // falls into the 3-hours text and style.
            Assert.True(CommonFunctions.GetUpdatedText(now.AddMinutes(-5), now, out text, out style));
            Assert.Equal("JUST UPDATED", text);
            Assert.False(CommonFunctions.GetLastUpdatedText(now.AddHours(-2), now, out text, out style));
            Assert.Equal("3 Hours Ago", text);
            Assert.Equal("Updated_Past3Hours", style);
            // DateTime.MinValue stands for no timestamp.
            Assert.Equal("No Data", CommonFunctions.GetUpdatedText(DateTime.MinValue, now));

            Assert.Equal("Hello world", CommonFunctions.RemoveHTMLTags("<p>Hello <span class=x>world</span></p>"));
            // The limit of 10 cuts at a word boundary, so Hello big is 9 characters.
            Assert.Equal("Hello big", CommonFunctions.RemoveHTMLTags("<p>Hello big world</p>", 10));
            // A bold tag keeps its text; other tags keep their names and lose their attributes,
            // and the word xml is plain text.
            Assert.Equal("Hello big world", CommonFunctions.RemoveHTMLTags("Hello <b>big</b> world"));
            Assert.Equal("<ul><li>xml feed</li></ul>", CommonFunctions.RemoveHTMLTags("<ul><li class=x>xml feed</li></ul>"));
            Assert.Equal("Hello world", CommonFunctions.RemoveBadHTML("<div>Hello <b>world</b></div>"));
            // The limit of 8 keeps one two (7 characters) and appends "...".
            Assert.Equal("one two...", CommonFunctions.RemoveAllHTMLTags("one two three", 8));
            // Input is lowercased, punctuation is dropped and shoes becomes shoe. The words come
            // out as red shoe, followed by # and the number.
            Assert.Equal("red shoe#1", CommonFunctions.GetNormalizedSearchString("Shoes, RED!", 1));
            Assert.True(CommonFunctions.CheckStringForKeys("new Red shoes", "red", "shoes"));
            // Keys match whole words without regard to case, so shoe does not match shoes.
            Assert.False(CommonFunctions.CheckStringForKeys("new Red shoes", "red", "shoe"));
        }

        [Fact]
        public void TemporaryPasswordsAndFormValidation()
        {
            string password = CommonFunctions.GenerateTempPassword(12);
            Assert.Equal(12, password.Length);
            // Every character of the 48-character table can be drawn, the last three included.
            string many = CommonFunctions.GenerateTempPassword(3000);
            Assert.Contains('W', many);
            Assert.Contains('X', many);
            Assert.Contains('Z', many);
            Assert.DoesNotContain('1', many);
            Assert.DoesNotContain('o', many);

            // A generated password passes the password rule, and one containing a space fails it.
            Assert.True(CommonFunctions.Expression.IsValidUserPassword(password));
            Assert.False(CommonFunctions.Expression.IsValidUserPassword("two words"));
            Assert.True(CommonFunctions.Expression.IsValidUserName("jane.doe"));
            Assert.False(CommonFunctions.Expression.IsValidUserName("jane"));
            Assert.True(CommonFunctions.Expression.IsValidEmail("jane.doe@mail.example.com"));
            Assert.False(CommonFunctions.Expression.IsValidEmail("jane.doe@"));
            // This mixed form of letters, digits and a space is accepted as a zip code.
            Assert.True(CommonFunctions.Expression.IsValidZipCode("K1A 90210"));
        }
    }
}
