/*
 * Checks that the static Messages lookup follows the language set last, formats its arguments into
 * the text and answers an unknown key with a fixed text. The language is shared static state, so
 * it stays ENGLISH for later tests.
 */
using Jalnora.ReverseEngineering.Config.Util.Resources;
using Xunit;

namespace Jalnora.Tests
{
    public class ReverseEngineeringMessagesTests
    {
        [Fact]
        public void SwitchingLanguageChangesTheTexts()
        {
            Messages.SetLanguage(Messages.Languages.SPANISH);
            Assert.Equal("Analizando Clientes...", Messages.Get("msganaobj", new object[] { "Clientes" }));

            Messages.SetLanguage(Messages.Languages.ENGLISH);
            Assert.Equal("Analyzing Clientes...", Messages.Get("msganaobj", new object[] { "Clientes" }));
            Assert.Equal("Invalid Message Key", Messages.Get("nosuchkey"));
        }
    }
}
