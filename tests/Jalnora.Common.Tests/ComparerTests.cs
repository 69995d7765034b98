/*
 * Diffs two XML documents with DiffXml using a rules file. The rules file says which elements to
 * compare, which attribute matches old and new items, and which value is compared. The call order
 * is SetRules, then GetNewModelInstance with the old and new documents, then StartComparison; the
 * result is read from HasDifferences and the DiffGram.
 */
using System;
using System.IO;
using System.Xml.XPath;
using Jalnora.Comparer.Core;
using Xunit;

namespace Jalnora.Common.Tests
{
    public class ComparerTests
    {
        /// <summary>
        /// Items under /Root are matched by their id attribute and compared by their text.
        /// </summary>
        private const string Rules =
            "<Model xmlns='http://schemas.vendor.example/comparatorrules/v1.0'>" +
            "<BaseComponents><Component Name='Item' Enabled='true'>" +
            "<XPath>/Root/Item</XPath><Key>@id</Key><Value>.</Value>" +
            "</Component></BaseComponents><Components/></Model>";

        /// <summary>
        /// Parses the given text as an XPath document.
        /// </summary>
        private static XPathDocument Doc(string xml)
        {
            return new XPathDocument(new StringReader(xml));
        }

        [Fact]
        public void DiffMatchesItemsByKeyAndReportsChangedAddedAndDeleted()
        {
            // SetRules takes a path, so the rules are written to a uniquely named temp file, which
            // the finally block deletes.
            string rules = Path.Combine(Path.GetTempPath(), "core1-rules-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(rules, Rules);
            try
            {
                using (DiffXml diff = new DiffXml())
                {
                    diff.SetRules(rules);
                    // Old a=1, b=2, c=3; new b=2, a=9, d=4. b has moved but is unchanged, a
                    // changed from 1 to 9, c is deleted and d is new.
                    diff.GetNewModelInstance(
                        Doc("<Root><Item id='a'>1</Item><Item id='b'>2</Item><Item id='c'>3</Item></Root>"),
                        Doc("<Root><Item id='b'>2</Item><Item id='a'>9</Item><Item id='d'>4</Item></Root>"));
                    diff.StartComparison();

                    Assert.True(diff.HasDifferences);
                    XPathNavigator gram = diff.DiffGram.CreateNavigator();
                    // Exactly one Difference: only a's value changed, and b's new position counts
                    // for nothing because items are matched by key.
                    Assert.Equal(1.0, gram.Evaluate("count(//Difference)"));
                    Assert.Equal("1", gram.SelectSingleNode("//Difference/OldValue").Value);
                    Assert.Equal("9", gram.SelectSingleNode("//Difference/NewValue").Value);
                    // The added and the deleted items appear as components with the actions new
                    // and delete, not as Difference entries.
                    Assert.NotNull(gram.SelectSingleNode("//Component[@Action='new']"));
                    Assert.NotNull(gram.SelectSingleNode("//Component[@Action='delete']"));
                }
            }
            finally
            {
                File.Delete(rules);
            }
        }
    }
}
