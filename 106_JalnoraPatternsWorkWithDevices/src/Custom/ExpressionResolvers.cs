/*
 * Finds and translates the string literals in an expression of a panel element. The text is parsed
 * as a condition with the element's parser info. If it validates, the AST built with the panel's
 * variables is scanned for string constants, skipping non-translatable ones and results that are
 * empty or not quoted. GetTransationFor looks up each distinct quoted literal in the translation
 * cache and replaces it in the expression, keeping its opening quote character.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.UI.Framework.Helpers;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Interfaces.Translation;
using CaldaTro.Common.Objects.Translations;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using CaldaTro.Common.AST;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Helpers;
using CaldaTro.Common.Services;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class ExpressionResolvers : IResolver, ITranslationResolver
	{
		#region ITranslationResolver Members

		/// <summary>
		/// Obtain all literals found in the panel element.
		/// </summary>
		public IEnumerable<string> GetTexts(PatternInstanceElement panelElement, string messageText)
		{
			return GetTexts(panelElement, messageText, false);
		}

		/// <summary>
		/// Obtain all literals found in the panel element.
		/// </summary>
		/// <param name="keepQuotes">important to be true if the string is to be replaced in the text expression. Quotes should be kept</param>
		private static IEnumerable<string> GetTexts(PatternInstanceElement panelElement, string messageText, bool keepQuotes)
		{
			ParserInfo parserInfo = WorkWithDevicesSources.GetParserInfoForElement(panelElement, ParserType.Condition);

			IParserEngine2 engine = CalroRaServices.Language.CreateEngine() as IParserEngine2;
			// When validation fails nothing is yielded, so GetTransationFor returns the text
			// unchanged.
			bool distinct = engine.Validate(parserInfo, messageText);
			if (distinct)
			{
				CaldaTro.Common.Parts.VariablesPart part = WorkWithDevicesSources.GetVariablesPartForPanel(panelElement);
				AbstractNode node = ASTNodeFactory.Create(engine.Structure, panelElement.InstancePart, part, parserInfo);

				foreach (StringConstantNode item in node.GetAll<IParserStringConstant>())
				{
					//ignore 
					if (item.Node is IParserStringConstantNoTranslatable)
						continue;

					string strText = GetStringText(item, keepQuotes);
					if (string.IsNullOrEmpty(strText))
						continue;

					yield return strText;
				}
			}
		}

		/// <summary>
		/// Normalized to not contain the quotes
		/// </summary>
		private static string GetStringText(AbstractNode stringNode, bool keepQuotes)
		{
			string text = NameHelper.GetName(stringNode.Node);
			// Only text with a quote at both ends counts as a literal; the two quote characters
			// need not match. Anything else gives null, which GetTexts skips.
			if ((text != null) && (text.Length >= 2) && 
				(text[0] == '\"' || text[0] == '\'') && 
				(text[text.Length - 1] == '\"' || text[text.Length - 1] == '\''))
			{
				if (!keepQuotes)
					text = text.Substring(1, text.Length - 2).Trim();
				return text;
			}

			return null;
		}

		public string GetTransationFor(PatternInstanceElement panelElement, int languageId, string messageText)
		{
			Dictionary<string, string> textsToReplace = new Dictionary<string, string>();

			foreach (string originalText in GetTexts(panelElement, messageText, true))
			{
				if(!textsToReplace.ContainsKey(originalText))
				{
					// Keys keep their quotes, so Substring(1, Length - 2) strips them for the
					// lookup: "'Hello'" is looked up as Hello.
					string translation = TranslationCache.GetTranslationFor(panelElement.Instance.KB, languageId, originalText.Substring(1, originalText.Length - 2), true);
					if (translation != null)
					{
						// The translation is wrapped in the literal's opening quote, so a
						// translation "Hola" for "'Hello'" becomes "'Hola'".
						textsToReplace.Add(originalText, string.Format("{1}{0}{1}", translation, originalText[0]));
					}
				}
			}

			//Replace text
			foreach (var textToReplace in textsToReplace)
			{
				// Replace changes every occurrence, so a literal that appears twice in the
				// expression is translated in both places, although the dictionary holds it once.
				messageText = messageText.Replace(textToReplace.Key, textToReplace.Value);
			}

			return messageText;
		}

		#endregion

	
		/// <summary>
		/// The resolver depends on no other property.
		/// </summary>
		public string[] GetDependencies()
		{
			return new string[0];
		}
	}

}
