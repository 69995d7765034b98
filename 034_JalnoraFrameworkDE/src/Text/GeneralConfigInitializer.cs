using Jalnora.Architecture.UI.Framework.Language;

namespace Jalnora.FrameworkDE.Text
{
	/// <summary>
	/// Initializes the general configuration, which belongs to no language: it keeps the basic
	/// defaults the config is built with and adds no tokens, outlining, replacements or styles.
	/// </summary>
	public class GeneralConfigInitializer : ILanguageConfigInitializer
	{
		public void InitializeBasicConfig(IBasicLanguageConfig basicConfig)
		{
		}

		public void InitializeForceInNewLine(IForceInNewLineConfig forceInNewLineConfig)
		{
		}

		public void InitializeIndentAmountModifier(IIndentAmountModifierConfig indentAmountModifierConfig)
		{
		}

		public void InitializeOutlining(IOutliningConfig outliningConfig)
		{
		}

		public void InitializeAutoReplaceWord(IAutoReplaceWordConfig autoReplaceWordConfig)
		{
		}

		public void InitializeHighlightingStyle(IHighlightingStyleConfig highlightingStyleConfig)
		{
		}
	}
}
