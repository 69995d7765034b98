/*
 * Checks a set of helper utilities: a large dictionary, relative paths, applying an XSL file,
 * encrypting and decrypting a password, and wildcard matching.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.Xsl;
using Jalnora.Common.Security.Data;
using Xunit;

namespace Jalnora.Common.Tests
{
    public class HelpersTests
    {
        /// <summary>
        /// Joins the parts with the platform separator; a leading "" makes the path start with the
        /// separator, as in P("", "a") giving "/a" on Unix.
        /// </summary>
        private static string P(params string[] parts)
        {
            return string.Join(Path.DirectorySeparatorChar.ToString(), parts);
        }

        [Fact]
        public void BigDictionaryForAMillionEntriesTakesItsFirstItem()
        {
            // The constructor takes the expected number of entries.
            Jalnora.Common.Collections.BigDictionary<int, int> dictionary = new Jalnora.Common.Collections.BigDictionary<int, int>(1000000);
            dictionary.Add(1, 2);
            Assert.Equal(2, dictionary[1]);
        }

        [Fact]
        public void RelativePathClimbsToTheCommonFolder()
        {
            // From "/a/b" to "/a/c/d.txt" the common folder is "/a", so the path climbs once out
            // of b and then enters c: "../c/d.txt".
            Assert.Equal(P("..", "c", "d.txt"), PathHelper.RelativePathTo(P("", "a", "b"), P("", "a", "c", "d.txt")));
        }

        [Fact]
        public void RelativePathRejectsPathsWithNothingInCommon()
        {
            // "x/a" and "y/b" share no leading folder, so there is no relative path and the call
            // throws.
            Assert.Throws<ArgumentException>(() => PathHelper.RelativePathTo(P("x", "a"), P("y", "b")));
        }

        [Fact]
        public void XslTransformsANavigatorAndMissingFileKeepsTheValue()
        {
            string xsl = Path.Combine(Path.GetTempPath(), "core1-test-" + Guid.NewGuid().ToString("N") + ".xsl");
            File.WriteAllText(xsl,
                "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                "<xsl:output method='text'/><xsl:template match='/'>Hello <xsl:value-of select='/n'/></xsl:template></xsl:stylesheet>");
            try
            {
                XPathNavigator nav = new XPathDocument(new StringReader("<n>World</n>")).CreateNavigator();
                Assert.Equal("Hello World", XslUtils.ApplyXsl(xsl, nav));
                // A stylesheet path that does not exist gives the navigator's own value "World"
                // instead of an error.
                Assert.Equal("World", XslUtils.ApplyXsl(xsl + ".missing", nav));
            }
            finally
            {
                File.Delete(xsl);
            }
        }

        [Fact]
        public void EncryptedPasswordWithAccentsDecryptsToTheSameText()
        {
            // The text contains a non-ASCII letter, and both calls are given true.
            Assert.Equal("Contrase\u00f1a", Decrypter.Decrypt(Encrypter.Encrypt("Contrase\u00f1a", true), true));
        }

        [Fact]
        public void WildcardSearchTakesBracketsAndDotsLiterally()
        {
            // "(" is matched literally and "*" matches the rest, so "Customer(1)" matches.
            Assert.True(StringPatternHelper.MatchPattern("Customer(1)", "", "Customer(*"));
            // The dot is literal too, so "X" in "CustomerX1" does not match it.
            Assert.False(StringPatternHelper.MatchPattern("CustomerX1", "", "Customer.*"));
        }
    }
}
