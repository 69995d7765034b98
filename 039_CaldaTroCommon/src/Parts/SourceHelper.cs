using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// Turns a source part's text into the tokens it is stored as and back, through the language
	/// engine's token converter. Tokens that refer to objects and structure items carry their
	/// guids, so the stored form survives renames; the text form names them.
	/// </summary>
	public static class SourceHelper
	{
		private static TypeDescriptorContext Context(ParserInfo info)
		{
			return new TypeDescriptorContext(null, info);
		}

		private static System.ComponentModel.TypeConverter Converter(IParserEngine engine)
		{
			return (engine ?? CalroRaServices.Language.CreateEngine()).TokenConverter;
		}

		public static ParserInfo GetParserInfo(SourcePart part)
		{
			return new ParserInfo(part);
		}

		/// <summary>
		/// The tokens of a source text; null for no text.
		/// </summary>
		public static object ToTokens(string source, ParserInfo info)
		{
			if (source == null)
				return null;
			return Converter(null).ConvertFrom(Context(info), CultureInfo.InvariantCulture, source);
		}

		/// <summary>
		/// The text of the part's tokens, names written out; empty for no tokens.
		/// </summary>
		public static string ToString(object data, SourcePart part)
		{
			if (data == null)
				return string.Empty;
			return (string)Converter(part.Engine).ConvertTo(Context(GetParserInfo(part)), CultureInfo.InvariantCulture, data, typeof(string));
		}

		/// <summary>
		/// The tokens as text with guids in place of the names they refer to.
		/// </summary>
		public static string ToGuidString(object data, SourcePart part)
		{
			if (data == null)
				return string.Empty;
			return Converter(part.Engine).ConvertTo(Context(GetParserInfo(part)), CultureInfo.InvariantCulture, data, typeof(KMGuidString)).ToString();
		}

		/// <summary>
		/// The tokens as the text an export writes.
		/// </summary>
		public static string ToKMW(object data, SourcePart part)
		{
			if (data == null)
				return string.Empty;
			return Converter(part.Engine).ConvertTo(Context(GetParserInfo(part)), CultureInfo.InvariantCulture, data, typeof(KMString)).ToString();
		}

		/// <summary>
		/// Stores what the part's engine last parsed; data is the tokens stored.
		/// </summary>
		public static byte[] ToByteArray(IParserEngine engine, SourcePart part, out object data)
		{
			System.ComponentModel.TypeConverter converter = Converter(engine);
			TypeDescriptorContext context = Context(GetParserInfo(part));
			data = converter.ConvertFrom(context, CultureInfo.InvariantCulture, engine);
			return ToByteArray(converter, context, data);
		}

		/// <summary>
		/// Stores a source text, tokenized first; data is the tokens stored.
		/// </summary>
		public static byte[] ToByteArray(string source, SourcePart part, out object data)
		{
			ParserInfo info = GetParserInfo(part);
			data = ToTokens(source, info);
			return ToByteArray(Converter(part.Engine), Context(info), data);
		}

		private static byte[] ToByteArray(System.ComponentModel.TypeConverter converter, TypeDescriptorContext context, object data)
		{
			string stored = data == null ? null : converter.ConvertTo(context, CultureInfo.InvariantCulture, data, typeof(StringStorage)).ToString();
			return stored == null ? new byte[0] : Encoding.UTF8.GetBytes(stored);
		}

		/// <summary>
		/// The tokens stored in the part's data; null for no data.
		/// </summary>
		public static object FromStorage(byte[] data, SourcePart part)
		{
			if (data == null || data.Length == 0)
				return null;
			return Converter(part.Engine).ConvertFrom(Context(GetParserInfo(part)), CultureInfo.InvariantCulture, new StringStorage(Encoding.UTF8.GetString(data)));
		}

		/// <summary>
		/// The stored form of a source text kept outside a source part (a condition, an order):
		/// the text with guids in place of the names.
		/// </summary>
		public static string ToStorage(string text, ParserInfo info)
		{
			object tokens = ToTokens(text, info);
			if (tokens == null)
				return string.Empty;
			return Converter(null).ConvertTo(Context(info), CultureInfo.InvariantCulture, tokens, typeof(KMGuidString)).ToString();
		}

		/// <summary>
		/// The text of a stored form that ToStorage wrote, names written out again.
		/// </summary>
		public static string FromStorage(string stored, ParserInfo info)
		{
			object tokens = ToTokens(stored, info);
			if (tokens == null)
				return string.Empty;
			return (string)Converter(null).ConvertTo(Context(info), CultureInfo.InvariantCulture, tokens, typeof(string));
		}
	
		#region Validation

		/// <summary>
		/// Parses and validates the part's source; the engine's messages go to output.
		/// </summary>
		public static bool Validate(IParserEngine engine, SourcePart part, OutputMessages output)
		{
			return Validate(engine, part.Source, GetParserInfo(part), output);
		}

		public static bool Validate(IParserEngine engine, string source, ParserInfo info, OutputMessages output)
		{
			if (engine == null)
				engine = CalroRaServices.Language.CreateEngine();
			bool valid = engine.Validate(info, source ?? string.Empty);
			if (output != null && engine.Output != null)
				output.AddRange(engine.Output);
			return valid;
		}

		public static bool Validate(string source, ParserInfo info, OutputMessages output)
		{
			return Validate(null, source, info, output);
		}

		#endregion

		#region References

		/// <summary>
		/// The objects the part's source refers to. The part's engine is used when it holds a
		/// validated parse; otherwise the source is parsed again.
		/// </summary>
		public static IEnumerable<EntityReference> GetReferences(IParserEngine engine, SourcePart part)
		{
			if (engine == null || !engine.IsValidated)
			{
				engine = CalroRaServices.Language.CreateEngine();
				if (!engine.Validate(GetParserInfo(part), part.Source ?? string.Empty))
					return new EntityReference[0];
			}
			return CollectReferences(engine, part.Model, part.KBObject.Key);
		}

		/// <summary>
		/// The objects a source text refers to, as references from the given entity. A text that
		/// does not validate refers to nothing.
		/// </summary>
		public static IEnumerable<EntityReference> GetReferences(IParserEngine engine, string source, ParserInfo info, KBModel model, EntityKey from)
		{
			if (engine == null)
				engine = CalroRaServices.Language.CreateEngine();
			if (!engine.Validate(info, source ?? string.Empty))
				return new EntityReference[0];
			return CollectReferences(engine, model, from);
		}

		public static IEnumerable<EntityReference> GetReferences(string source, ParserInfo info, KBModel model, EntityKey from)
		{
			return GetReferences(null, source, info, model, from);
		}

		/// <summary>
		/// The entities a source text refers to, each once.
		/// </summary>
		public static IEnumerable<EntityKey> GetReferencedEntities(string source, ParserInfo info, KBModel model)
		{
			HashSet<EntityKey> seen = new HashSet<EntityKey>();
			foreach (EntityReference reference in GetReferences(source, info, model, null))
			{
				if (seen.Add(reference.To))
					yield return reference.To;
			}
		}

		private static IEnumerable<EntityReference> CollectReferences(IParserEngine engine, KBModel model, EntityKey from)
		{
			List<EntityReference> references = new List<EntityReference>();
			OutputMessages found = new OutputMessages();
			if (engine.GetReferences(found))
			{
				foreach (BaseMessage message in found)
				{
					OutputReference reference = message as OutputReference;
					if (reference != null)
						references.Add(new EntityReference(model, from, new EntityKey(reference.ReferencedClass, reference.ReferencedId), reference.ReferenceLinkType));
				}
			}
			return references;
		}

		#endregion

		#region Variables

		/// <summary>
		/// The names of the variables the part's source uses, each once (case ignored), without
		/// the ampersand.
		/// </summary>
		public static IEnumerable<string> GetVariablesNames(SourcePart part)
		{
			return GetVariablesNames(GetParserInfo(part), part.Source);
		}

		public static IEnumerable<string> GetVariablesNames(ParserInfo info, string source)
		{
			List<string> names = new List<string>();
			if (string.IsNullOrEmpty(source))
				return names;

			HashSet<string> seen = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
			IEnumerable<TokenData> tokens = CalroRaServices.Language.CreateEngine().GetTokens(false, info, source);
			if (tokens == null)
				return names;
			foreach (TokenData token in tokens)
			{
				if (token.Token != (int)TokensIds.Variable || string.IsNullOrEmpty(token.Word))
					continue;
				string name = token.Word.TrimStart('&');
				if (seen.Add(name))
					names.Add(name);
			}
			return names;
		}

		#endregion

		#region Subroutines and signatures

		/// <summary>
		/// The tokens of a source with blanks, line ends and comments left out. A fresh engine
		/// tokenizes, so an engine that holds a validated parse keeps it.
		/// </summary>
		private static List<TokenData> SignificantTokens(ParserInfo info, string source)
		{
			List<TokenData> tokens = new List<TokenData>();
			if (string.IsNullOrEmpty(source))
				return tokens;
			IEnumerable<TokenData> all = CalroRaServices.Language.CreateEngine().GetTokens(false, info, source);
			if (all == null)
				return tokens;
			foreach (TokenData token in all)
			{
				if (token.Token == (int)TokensIds.WS || token.Token == (int)TokensIds.TAB || token.Token == (int)TokensIds.EOL
					|| token.Token == (int)TokensIds.EndOfLine || token.Token == (int)TokensIds.Comment || string.IsNullOrEmpty(token.Word))
					continue;
				tokens.Add(token);
			}
			return tokens;
		}

		private static string SubroutineName(string word)
		{
			return word.Trim().Trim('\'', '"');
		}

		/// <summary>
		/// Each subroutine of the part's source is defined once (Sub 'name'), and each one it
		/// calls is defined; a second definition and a call to no definition are errors. The engine
		/// given keeps its parse: the source is tokenized by a fresh one.
		/// </summary>
		public static bool ValidateSubroutines(SourcePart part, IParserEngine engine, ParserInfo info, OutputMessages output)
		{
			HashSet<string> defined = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
			List<string> called = new List<string>();
			bool valid = true;
			List<TokenData> tokens = SignificantTokens(info, part.Source);
			for (int i = 0; i < tokens.Count; i++)
			{
				if (tokens[i].Token != (int)TokensIds.Subroutine)
					continue;
				string name = SubroutineName(tokens[i].Word);
				if (i > 0 && tokens[i - 1].Token == (int)TokensIds.Sub)
				{
					if (!defined.Add(name))
					{
						valid = false;
						if (output != null)
							output.Add(new OutputError(Resources.Messages.FormatSubroutineAlreadyDefined(name, part.KBObject.Name)));
					}
				}
				else
					called.Add(name);
			}
			foreach (string name in new HashSet<string>(called, StringComparer.InvariantCultureIgnoreCase))
			{
				if (!defined.Contains(name))
				{
					valid = false;
					if (output != null)
						output.Add(new OutputError(Resources.Messages.FormatSubroutineNotDefined(name)));
				}
			}
			return valid;
		}

		/// <summary>
		/// The subroutines of the source that take parameters (Sub 'name'(in:&amp;a, out:Att)),
		/// each as a method signature named after it.
		/// </summary>
		public static void GetPublicMethods(SourcePart part, string source, BaseCollection<Signature> methods)
		{
			List<TokenData> tokens = SignificantTokens(GetParserInfo(part), source);
			for (int i = 1; i + 1 < tokens.Count; i++)
			{
				if (tokens[i].Token == (int)TokensIds.Subroutine && tokens[i - 1].Token == (int)TokensIds.Sub && tokens[i + 1].Word == "(")
				{
					RuleDefinition definition = new RuleDefinition(SubroutineName(tokens[i].Word));
					ReadParameters(part.Model, part.KBObject, tokens, i + 1, definition);
					methods.Add(new Signature(part.KBObject, definition));
				}
			}
		}

		/// <summary>
		/// The signatures the rules declare: one for each parm rule, with its parameters.
		/// </summary>
		public static void LoadSignature(RulesPart part, BaseCollection<Signature> signatures)
		{
			foreach (RuleDefinition definition in ParmRules(GetParserInfo(part), part.Model, part.Source))
				signatures.Add(new Signature(part.KBObject, definition));
		}

		/// <summary>
		/// The rule definitions of the parm rules a rules text declares (read with the parser
		/// information given), added to the list. The tokens are read as they come, so it always
		/// succeeds, and there is nothing to report (showErrors).
		/// </summary>
		public static bool LoadSignature(ParserInfo info, string rules, bool showErrors, IList<RuleDefinition> ruleDefinitions)
		{
			foreach (RuleDefinition definition in ParmRules(info, info.Model, rules))
				ruleDefinitions.Add(definition);
			return true;
		}

		/// <summary>
		/// The parm rules of a rules source, each a rule definition with its parameters.
		/// </summary>
		private static IEnumerable<RuleDefinition> ParmRules(ParserInfo info, KBModel model, string rules)
		{
			List<TokenData> tokens = SignificantTokens(info, rules);
			for (int i = 0; i + 1 < tokens.Count; i++)
			{
				if (string.Equals(tokens[i].Word, "parm", StringComparison.InvariantCultureIgnoreCase) && tokens[i + 1].Word == "("
					&& (i == 0 || tokens[i - 1].Word == ";"))
				{
					RuleDefinition definition = new RuleDefinition("parm");
					ReadParameters(model, info.CurrentObject, tokens, i + 1, definition);
					yield return definition;
				}
			}
		}

		/// <summary>
		/// Reads the parameter list that opens at tokens[open] ("("): parameters are separated by
		/// commas, each an optional access (in:, out:, inout:) and a variable (&amp;name, of the type of
		/// the object's variable of that name) or an attribute name.
		/// </summary>
		private static void ReadParameters(KBModel model, KBObject obj, List<TokenData> tokens, int open, RuleDefinition definition)
		{
			int depth = 0;
			System.Text.StringBuilder parameter = new System.Text.StringBuilder();
			for (int i = open; i < tokens.Count; i++)
			{
				string word = tokens[i].Word;
				if (word == "(" && depth++ == 0)
					continue;
				if (word == ")" && --depth == 0 || word == "," && depth == 1)
				{
					AddParameter(model, obj, parameter.ToString(), definition);
					parameter.Length = 0;
					if (depth == 0)
						return;
					continue;
				}
				parameter.Append(word);
			}
		}

		private static void AddParameter(KBModel model, KBObject obj, string text, RuleDefinition definition)
		{
			text = text.Trim();
			if (text.Length == 0)
				return;
			RuleDefinition.ParameterAccess access = RuleDefinition.ParameterAccess.PARM_INOUT;
			int colon = text.IndexOf(':');
			if (colon > 0)
			{
				string prefix = text.Substring(0, colon).Trim().ToLowerInvariant();
				if (prefix == "in")
					access = RuleDefinition.ParameterAccess.PARM_IN;
				else if (prefix == "out")
					access = RuleDefinition.ParameterAccess.PARM_OUT;
				text = text.Substring(colon + 1).Trim();
			}
			VariablesPart variables = text.StartsWith("&") && obj != null ? obj.Parts.Get<VariablesPart>() : null;
			Variable variable = variables != null ? variables.GetVariable(text.Substring(1)) : null;
			if (variable != null)
				definition.AddParameter(variable, access, true);
			else if (text.StartsWith("&"))
				definition.AddParameter(new RuleDefinition.ParameterDefinition(null, access, true, text.Substring(1), false, 0, 0));
			else
				definition.AddParameter(new RuleDefinition.ParameterDefinition(Objects.Attribute.Get(model, text), access, false, text, false, 0, 0));
		}

		#endregion
	}
}
