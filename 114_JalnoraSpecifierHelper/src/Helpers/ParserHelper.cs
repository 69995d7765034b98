/*
 * Answers parser and Prolog requests about knowledge-base objects, keeping static cursor state for
 * objects with several sources (panels). i_nextsection steps through the current object's panels.
 * The other i_ methods, the panel accessors, GetParserInfo and ParseSource then read the panel it
 * points at, so a successful i_nextsection must come first. ParseSource builds a parser engine,
 * parses either text or a part, and tokenizes with a tokenizer supplied by the caller. Attribute
 * and variable value ranges are rewritten as comparison expressions and parsed through the same
 * path into a Prolog structure.
 */
using System.Collections.Generic;
using System.Text;
using System;
using System.Collections;
using System.Linq;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Jalnora.Common.Language.ComponentModel;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Interop;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parser;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using CaldaTro.Common.Types;
using Jalnora.Specifier.Helper.Requests;
using Jalnora.Specifier.Helper.ToProlog;
using Jalnora.Udm.Framework;

namespace Jalnora.Specifier.Helper.Helpers
{
	public class ParserHelper
	{
		#region Using ParserInfo

		/// <summary>
		/// Returns 1 and the current panel's identifier in outFiles when it moves to another panel.
		/// It returns 0 when the object is missing, has no panels, or its panels are used up. A new
		/// object (one not Equals to the remembered one) restarts at its first panel, while
		/// repeated calls with the same object continue where the last call stopped.
		/// </summary>
		public static int i_nextsection(int modelId, int objClass, int objId, out IEnumerable<string> outFiles)
		{
			outFiles = null;

			KBObject obj = Interop.GetObject(modelId, objClass, objId);
			if(obj == null)
			{
				return 0;
			}

			if(!obj.Equals(s_currentMultiSource_Object))
			{
				s_currentMultiSource_Object = obj;

				var multiSrcObj = obj as IMultiSourceObject;
				if(multiSrcObj == null)
				{
					s_currentMultiSource_SourcesEnum = null;
					return 0;
				}

				s_currentMultiSource_SourcesEnum = multiSrcObj.GetPanels().GetEnumerator();
			}
			if(s_currentMultiSource_SourcesEnum == null)
			{
				return 0;
			}

			// Next operation on a different source => reset enumerator
			s_currentMultiSource_DataInfoEnum = null;

			// On exhaustion the remembered object is cleared, so the next call with the same
			// object starts again from its first panel.
			if(!s_currentMultiSource_SourcesEnum.MoveNext())
			{
				s_currentMultiSource_Object = null;
				s_currentMultiSource_SourcesEnum = null;
				return 0;
			}

			var multiSourceObj = obj as IMultiSourceObject;
			outFiles = multiSourceObj.GetIdentifier(s_currentMultiSource_SourcesEnum.Current);

			return 1;
		}

		/// <summary>
		/// Returns null when no object is remembered; otherwise it returns the controls of the
		/// panel that the last i_nextsection moved to.
		/// </summary>
		public static IEnumerable<IGxControl> GetCurrentPanelRootControl()
		{
			if(s_currentMultiSource_Object == null)
			{
				return null;
			}

			return ((IMultiSourceObject)s_currentMultiSource_Object).GetPanelControls(s_currentMultiSource_SourcesEnum.Current);
		}

		public static KBObject GetCurrentPanelObject()
		{
			return s_currentMultiSource_Object;
		}

		/// <summary>
		/// Returns null when no object is remembered; otherwise it returns the same identifier
		/// i_nextsection gave for the current panel.
		/// </summary>
		public static string[] GetCurrentPanelIdentifier()
		{
			if(s_currentMultiSource_Object == null)
			{
				return null;
			}

			return ((IMultiSourceObject)s_currentMultiSource_Object).GetIdentifier(s_currentMultiSource_SourcesEnum.Current);
		}

		/// <summary>
		/// Each call asserts the Prolog facts of one data item of the current panel and returns 1.
		/// Once the items run out it returns 0 and drops the cursor, so the next call starts over.
		/// i_nextsection also drops the cursor, so each panel starts from its first data item.
		/// </summary>
		public static int i_assertdatainfo(int modelId, int objClass, int objId)
		{
			KBObject obj = Interop.GetObject(modelId, objClass, objId);
			var multiSrcObj = obj as IMultiSourceObject;
			if(multiSrcObj == null)
			{
				return 0;
			}

			if(s_currentMultiSource_DataInfoEnum == null)
			{
				s_currentMultiSource_DataInfoEnum = multiSrcObj.GetDataEnum(s_currentMultiSource_SourcesEnum.Current).GetEnumerator();
				if(s_currentMultiSource_DataInfoEnum == null)
				{
					return 0;
				}
			}

			if(!s_currentMultiSource_DataInfoEnum.MoveNext())
			{
				s_currentMultiSource_DataInfoEnum = null;
				return 0;
			}

			IEnumerable<string> outFiles = multiSrcObj.GetDataInfo(s_currentMultiSource_SourcesEnum.Current, s_currentMultiSource_DataInfoEnum.Current);
			if(outFiles != null)
			{
				foreach(var outFile in outFiles)
					Global.Prolog.Assert(outFile);
			}
			return 1;
		}

		/// <summary>
		/// First asserts the structures the object references, then the variables of the current
		/// panel. One dependenciesUsed list is shared by both steps, so the second step receives
		/// the keys the first step collected.
		/// </summary>
		public static int i_assertvariables(int modelId, int objClass, int objId)
		{
			KBObject obj = Interop.GetObject(modelId, objClass, objId);
			var multiSrcObj = obj as IMultiSourceObject;
			if(multiSrcObj == null)
			{
				return 0;
			}

			List<EntityKey> dependenciesUsed = new List<EntityKey>();
			StructureSpec.AssertReferencedStructures(obj, dependenciesUsed);

			IEnumerable<Variable> variables = multiSrcObj.GetVariablesSpec(s_currentMultiSource_SourcesEnum.Current);
			if(variables != null)
			{
				VariablesSpec.AssertVariables(variables, dependenciesUsed);
			}
			return 1;
		}

		/// <summary>
		/// Returns 1 only when the current panel of a multi-source object has a source.
		/// </summary>
		public static int i_has_sd_events(int modelId, int objClass, int objId)
		{
			KBObject obj = Interop.GetObject(modelId, objClass, objId);
			var multiSrcObj = obj as IMultiSourceObject;
			if(multiSrcObj == null)
			{
				return 0;
			}

			if(!multiSrcObj.HasSource(s_currentMultiSource_SourcesEnum.Current))
			{
				return 0;
			}

			return 1;
		}

		/// <summary>
		/// Picks the parser info in three ways. A dashboard asks its single source. A multi-source
		/// object, or a null object, uses the remembered panel object and its current panel. Any
		/// other object gets new parser info for the first part that has the given type and is a
		/// source. Exceptions are logged and null is returned.
		/// </summary>
		public static ParserInfo GetParserInfo(KBObject currentObj, Guid partGuid)
		{
			ParserInfo parserInfo = null;
			try
			{
				// Dashboards have graphic events which are parsed as commands. Query viewer and Web panel do not.
				if(currentObj != null && currentObj.Key.Type == ObjClass.Dashboard)
					parserInfo = ((ISingleSourceObject)currentObj).GetParserInfo(partGuid);

				// Multi-Source objects (Panel, Report, Info Advisor and Query Viewer) parse the source parts separately
				else if(currentObj is IMultiSourceObject || currentObj == null)
					parserInfo = ((IMultiSourceObject)s_currentMultiSource_Object).GetParserInfo(s_currentMultiSource_SourcesEnum.Current, partGuid);

				else
				{
					KBObjectPartCollection parts = currentObj.Parts;
					foreach(KBObjectPart part in parts)
					{
						ISource source = part as ISource;
						if(part.Type == partGuid && source != null)
						{
							parserInfo = new ParserInfo(currentObj, partGuid);
							break;
						}
					}
				}
			}
			catch(Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
			return parserInfo;
		}

		/// <summary>
		/// A non-dashboard multi-source object parses the text of its current panel. Other objects
		/// look up the part by type. A parseable part runs its own validation and tokenizes only
		/// when that succeeds, because the &amp;&amp; short-circuits. A plain source part parses
		/// its text. When the part is absent, or is neither kind, the result is false.
		/// </summary>
		public static bool ParseSource(ParserInfo info, IParserTokenizer tokenizer, OutputMessages output)
		{
			bool ok = false;

			// Special case, since we need the same ParserInfo for all the panel sources and this class has only one panel  
			// source, but there are many labels, so we reparse the whole Structure and AssertLabels on each tokenization
			if(info.CurrentObject is IMultiSourceObject && info.CurrentObject.Key.Type != ObjClass.Dashboard)
			{
				string source = ((IMultiSourceObject)info.CurrentObject).GetSource(s_currentMultiSource_SourcesEnum.Current, info.PartType);
				ok = ParseSource(info, source, tokenizer, output);
			}
			else
			{
				KBObjectPart part;
				if(info.CurrentObject.Parts.TryGetValue(info.PartType, out part))
				{
					if(part is IParseablePart)
					{
						IParserEngine engine = CalroRaServices.Language.CreateEngine();
						ok = ((IParseablePart)part).ExecParseValidation(engine, info, output) && TokenizePart(engine, tokenizer, output);
					}
					else if(part is ISource)
					{
						ok = ParseSource(info, ((ISource)part).Source, tokenizer, output);
					}
				}
			}
			return ok;
		}

		/// <summary>
		/// Any exception is logged and yields false.
		/// </summary>
		public static bool ParseSource(ParserInfo info, string source, IParserTokenizer tokenizer, OutputMessages output)
		{
			bool ok = false;
			try
			{
				IParserEngine engine = CalroRaServices.Language.CreateEngine();
				engine.ParseSource(info, engine.GetStringBuffer(source));
				ok = TokenizePart(engine, tokenizer, output);
			}
			catch(Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
			return ok;
		}

		/// <summary>
		/// Swaps in the caller's tokenizer for one run and restores the engine's original tokenizer
		/// in finally, so the engine is unchanged even after an exception. Success requires engine
		/// output with no errors. Messages are copied into output even when they contain errors.
		/// </summary>
		private static bool TokenizePart(IParserEngine engine, IParserTokenizer tokenizer, OutputMessages output)
		{
			bool ok = false;
			var originalTokenizer = engine.Tokenizer;
			try
			{
				engine.Tokenizer = tokenizer;
				engine.Tokenize();
				ok = (engine.Output != null && !engine.Output.HasErrors);
				if(engine.Output != null)
				{
					output.AddRange(engine.Output);
				}
			}
			catch(Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
			finally
			{
				engine.Tokenizer = originalTokenizer;
			}
			return ok;
		}

		/// <summary>
		/// Returns false when the attribute is not found; otherwise it parses the attribute's
		/// "AttValueRange" property.
		/// </summary>
		public static bool GetAttributeValueRange(int modelId, int attriId, IReftypeStructureWrapper prologStructure)
		{
			// Model loaded ?
			CaldaTro.Common.Objects.Attribute att = Interop.GetAttribute(modelId, attriId);
			if(att == null)
			{
				return false;
			}

			return ParseValueRange(att, att.Type, att.Name, att.GetPropertyValue<string>("AttValueRange"), prologStructure);
		}

		/// <summary>
		/// Fails when the object, its Variables part, or a usable range for the expression cannot
		/// be found.
		/// </summary>
		public static bool GetVariableValueRange(int modelId, int objClass, int objId, string varExp, IReftypeStructureWrapper prologStructure)
		{
			// Model loaded ?
			KBObject obj = Interop.GetObject(modelId, objClass, objId);
			if(obj == null)
			{
				return false;
			}

			// "Variables" part
			KBObjectPart varPart;
			if(!obj.Parts.TryGetValue(PartType.Variables, out varPart))
			{
				return false;
			}

			// VR exp & data type
			string vrExp;
			eDBType type;
			if(!GetVariableExpValueRange(varPart as VariablesPart, varExp, out vrExp, out type))
			{
				return false;
			}

			// Parse
			return ParseValueRange(obj, type, varExp, vrExp, prologStructure);
		}

		/// <summary>
		/// An empty or null range puts the atom "[]" into the structure. A non-empty range is
		/// turned into a boolean expression over vrObject and parsed as a value-range command into
		/// prologStructure. EndStructure runs only after a successful parse.
		/// </summary>
		public static bool ParseValueRange(KBObject currentObj, eDBType type, string vrObject, string vrValues, IReftypeStructureWrapper prologStructure)
		{
			bool ok = false;
			try
			{
				if(!string.IsNullOrEmpty(vrValues))
				{
					// The text is split on single spaces, and only the tokens 'True' and 'False'
					// (quotes included, any case) lose their quotes. For example, "'True' 'false'"
					// becomes "True false".
					if(type == eDBType.BOOLEAN)
					{
						char[] spaceSeparator = { ' ' };
						string[] formattedVrValues = vrValues.Split(spaceSeparator).Select(item => 
							(item.Equals("'True'", StringComparison.InvariantCultureIgnoreCase) || item.Equals("'False'", StringComparison.InvariantCultureIgnoreCase)) ? item.Trim(new char[] { '\'' }) : item
						).ToArray();
						vrValues = string.Join(" ", formattedVrValues);
					}

					// Value range => "X" or "X" or "X" ... => "object = X" or "object = X" or "object = X" ...
					List<string> tokens = ValueRangeHelper.Parse(vrValues);

					StringBuilder formatBuilder = new StringBuilder();
					formatBuilder.Append(GetValueRangeFormat(tokens));

					// The format string holds literal {0} placeholders, and each one is replaced
					// by the object name here.
					string field = string.Format(formatBuilder.ToString(), vrObject);

					// Value range => mini command => parse => fill arguments structure
					ParserInfo info = new ParserInfo(currentObj, ParserType.ValueRange);
					CommandTokenizer tokenizer = new CommandTokenizer(info, prologStructure, true);
					OutputMessages output = new OutputMessages();
					ok = ParseSource(info, field, tokenizer, output);
					if(ok)
					{
						tokenizer.EndStructure();
					}
				}
				else
				{
					ok = prologStructure.PutAtom("[]");
				}
			}
			catch(Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
			return ok;
		}

		/// <summary>
		/// Cretes a specific expression to parse the value range token list.
		/// </summary>
		/// <param name="tokens">The token list.</param>
		/// <returns>The specific expression to parse the value range token list.</returns>
		private static string GetValueRangeFormat(IList<string> tokens)
		{
			// Builds one clause per range item, joined by " or ", with a literal {0} standing for
			// the object. Doubled braces survive this inner Format as {0}. For example, tokens
			// "1", ":", "5", "9" go as follows: at i=0 the next token is ':' and a third token
			// exists, giving "({0} >= 1 and {0} <= 5)" and i=2. The loop then moves to i=3 and
			// adds " or {0} = 9".
			StringBuilder formatBuilder = new StringBuilder();
			for(int i = 0; i < tokens.Count; i++)
			{
				if(formatBuilder.Length > 0)
				{
					formatBuilder.Append(" or ");
				}

				// {0}: no lower bound
				if(tokens[i][0] == ':')
				{
					if(i + 1 < tokens.Count)
					{
						// Appends the upper bound that follows the ':' token, and then skips
						// that bound.
						formatBuilder.Append(string.Format("{{0}} <= {0}", tokens[i + 1]));
						i++;
					}
				}

				// Bounded range
				else if(i + 1 < tokens.Count && tokens[i + 1][0] == ':')
				{
					// A value followed by ':' with no token after it gives a lower bound only, and
					// i++ skips the ':'.
					if(i + 2 < tokens.Count)
					{
						formatBuilder.Append(string.Format("({{0}} >= {0} and {{0}} <= {1})", tokens[i], tokens[i + 2]));
						i += 2;
					}

					// {N}: no upper bound
					else
					{
						formatBuilder.Append(string.Format("{{0}} >= {0}", tokens[i]));
						i++;
					}
				}

				// {N} -> Exact value
				else
				{
					formatBuilder.Append(string.Format("{{0}} = {0}", tokens[i]));
				}
			}
			return formatBuilder.ToString();
		}

		/// <summary>
		/// Gets a variable expression information for value range analysis.
		/// </summary>
		/// <param name="part">The variables part where the variable being analyzed is defined.</param>
		/// <param name="varExp">The variable expression.</param>
		/// <param name="valueRangeExp">The returned value range expression.</param>
		/// <param name="type">The returned variable type.</param>
		/// <returns><c>true</c> if value range analysis could be performed, <c>false</c>, otherwise.</returns>
		private static bool GetVariableExpValueRange(VariablesPart part, string varExp, out string valueRangeExp, out eDBType type)
		{
			// Variables and null objects can't have value ranges
			int pos = varExp.IndexOf('.');
			string varPureName = (pos > 0) ? varExp.Substring(0, pos) : varExp;
			valueRangeExp = null;
			type = eDBType.CHARACTER;
			Variable var = part.GetVariable(varPureName);
			if(var == null || var.IsCollection)
			{
				return false;
			}
			type = var.Type;

			// Property containing the ValueRange: The variable itself or another object in the structure.
			PropertiesObject propObj = null;
			// Without a dot the variable's own properties are used. With a dot the whole
			// expression is resolved through the language manager, and only an object that extends
			// properties with a PropertiesObject has a range.
			if(pos == -1)
			{
				propObj = var;
			}
			else
			{
				ParserInfo info = new ParserInfo(var.KBObject, ParserType.StructureType);
				Jalnora.Architecture.Datatypes.ITypedObjectInfo typedObject = DataTypeProvider.GetProvider(var.Model).LanguageManager.ResolveClass(info, varExp);
				if(typedObject is IExtendsProperties)
				{
					propObj = ((IExtendsProperties)typedObject).GetPropertiesExtender() as PropertiesObject;
				}
			}
			if(propObj == null)
			{
				return false;
			}

			// The property may be empty and true is still returned; ParseValueRange then puts
			// "[]".
			valueRangeExp = propObj.GetPropertyValue<string>("AttValueRange");
			return true;
		}

		#endregion
		#region Static private variables

		/// <summary>
		/// To load Multi-Source items. These Keep tracking of the current item for the next request.
		/// </summary>
		private static KBObject s_currentMultiSource_Object;
		/// <summary>
		/// Panel cursor set by i_nextsection. It is null when the object has no panels or after its
		/// panels are used up.
		/// </summary>
		private static IEnumerator s_currentMultiSource_SourcesEnum;
		/// <summary>
		/// Data-item cursor for i_assertdatainfo. It is cleared on every panel move and once its
		/// items are used up.
		/// </summary>
		private static IEnumerator s_currentMultiSource_DataInfoEnum;

		#endregion
	}
}
