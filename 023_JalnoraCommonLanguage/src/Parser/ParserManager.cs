/*
 * Parses source text into a structure, validates it and walks it with a swappable tokenizer to
 * produce references, tokens, serialized source or a Prolog string. ParseSource must run first: it
 * resets all previous results, fills the ItemManager with the buffer and parsed structure, and
 * collects parse messages. Validate and Tokenize then work on a wrapper built lazily from that
 * structure and cache the validation result per wrapper. The conversion methods save the current
 * Tokenizer, install their own, tokenize, then put the saved one back. ParserMessages keeps
 * parse-only messages, while Messages is rebuilt from them on every validate or tokenize pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.ComponentModel;
using Jalnora.Common.Language.ComponentModel;
using Jalnora.Common.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Properties;
using StringStorage = Jalnora.Common.Properties.StringStorage;
using ResourceMessages = Jalnora.Common.Language.Resources.Messages;
using Jalnora.Common.Language.Parser.Buffers;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Language.ParserV2;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Language.Parser.Objects.Expressions;
using CaldaTro.Common.Interop;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Services;
using Jalnora.Common.Location;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Common.Language.Parser
{
	/// <summary>
	/// Class that parse a source.
	/// </summary>
	public class ParserManager : IParserEngine2, IParserEngine
	{
		#region "Class variables"
		/// <summary>
		/// Holds the buffer, grammar type, part type, settings and parsed structure; created on
		/// first read through Manager.
		/// </summary>
		private ItemManager m_Manager;
		private IParserTokenizer m_Tokenizer;
		/// <summary>
		/// Wrapper built by the factory from Structure; reset to null whenever Structure is
		/// assigned, so it is rebuilt for each new parse.
		/// </summary>
		private IParserObjectBase m_Structure;
		/// <summary>
		/// Null means the current wrapper has not been validated yet; true or false is the cached
		/// outcome of the last Validate.
		/// </summary>
		private bool? m_IsValidStructure;
		/// <summary>
		/// Messages from the parse step only; Messages starts from a copy of these on each validate
		/// or tokenize pass.
		/// </summary>
		private OutputMessages m_ParserMessages;
		private OutputMessages m_Messages;
		private ParserInfo m_Info;
		#endregion
		#region Constructor
		/// <summary>
		/// Parser manager constructor
		/// </summary>
		public ParserManager()
		{
			// FactoryManager.Factory is static, so constructing any ParserManager replaces the
			// factory seen by all code that reads it.
			Initialize();
		}
		#endregion
		#region Properties
		private ItemManager Manager
		{
			get
			{
				if (m_Manager == null)
				{
					m_Manager = new ItemManager();
				}
				return m_Manager;
			}
			set
			{
				m_Manager = value;
			}
		}
		private ObjectBaseCollection Structure
		{
			get { return Manager.ParsedStructure; }
			// Clearing m_Structure here makes WrappedStructure rebuild from the new collection
			// instead of returning a wrapper of the old one.
			set { Manager.ParsedStructure = value; m_Structure = null; }
		}

		internal IParserObjectBase WrappedStructure
		{
			get
			{
				if (m_Structure == null && Structure != null)
				{
					// Building a new wrapper resets the cached validation result, so a fresh
					// structure is always validated again.
					m_Structure = FactoryManager.Factory.CreateObject(Structure);
					IsValidStructure = null;
				}
				return m_Structure;
			}
		}

		/// <summary>
		/// Check if the structure is validated
		/// </summary>
		public bool IsValidated
		{
			get
			{
				// Both "not yet validated" (null) and "validated with errors" (false) report
				// false.
				return IsValidStructure != null ? IsValidStructure.Value : false;
			}
		}

		private bool? IsValidStructure
		{
			// Before the wrapper exists this reports false, not null, so callers see "not valid"
			// until something reads WrappedStructure.
			get { return m_Structure == null ? false : m_IsValidStructure; }
			set { m_IsValidStructure = value; }
		}

		internal ParserInfo Info
		{
			get { return m_Info; }
			set { m_Info = value; }
		}

		private OutputMessages ParserMessages
		{
			get
			{
				// Lazy creation lets callers clear the collection by assigning null; the next read
				// returns a new empty one.
				if (m_ParserMessages == null)
				{
					m_ParserMessages = new OutputMessages();
				}
				return m_ParserMessages;
			}
			set
			{
				m_ParserMessages = value;
			}
		}

		internal OutputMessages Messages
		{
			get
			{
				// Same lazy pattern as ParserMessages: assigning null then reading yields a fresh
				// empty collection.
				if (m_Messages == null)
				{
					m_Messages = new OutputMessages();
				}
				return m_Messages;
			}
			set
			{
				m_Messages = value;
			}
		}

		#endregion
		#region Private methods


		private void Initialize()
		{
			FactoryManager.Factory = new Factories.GGGFactories();
		}

		//Set the buffer type to parse
		private void SetBufferType(ParserInfo info)
		{
			// An Unknown type is rejected before any state in Manager is changed.
			if (info.Type == ParserType.Unknown)
			{
				throw new GxException(ResourceMessages.FormatSRC0004_UnknownBufferType(info.Type));
			}
			else
			{
				Manager.PartType = info.PartType;
				switch (info.Type)
				{
					case ParserType.ConditionalRule:
						{
							// Conditional rules are parsed with the Rule grammar; Info still keeps
							// ConditionalRule, which GetStructureToValidate uses to wrap the
							// result.
							Manager.Type = ParserType.Rule;
							break;
						}
					default:
						{
							Manager.Type = info.Type;
							break;
						}
				}
			}
		}

		/// <summary>
		/// Renders a token list to text through TokenConverter and StringStorage; returns true on
		/// success, and every failure path throws a GxException wrapping the original error.
		/// </summary>
		private bool Serialize(ParserInfo info, TokenDataList tokensList, ref string source)
		{
			bool result = true;
			try
			{
				TokenConverter converter = new TokenConverter();
				StringStorage s = converter.ConvertTo(null, CultureInfo.InvariantCulture, tokensList, typeof(StringStorage)) as StringStorage;
				source = s.Data;
			}
			catch (Exception err)
			{
				result = false;
				// A part-specific message needs both a part type and a current object; the part's
				// descriptor name is used when found, otherwise the raw part Guid.
				if (info.PartType != Guid.Empty && info.CurrentObject != null)
				{
					KBObjectPartDescriptor partDesc = PackageManager.Manager.GetKBObjectPartDescriptor(info.PartType);
					if (partDesc == null)
					{
						throw new GxException(ResourceMessages.FormatSRC0016_GeneralSerializingObjectPartError(info.CurrentObject.Name, info.PartType), err);
					}
					else
					{
						throw new GxException(ResourceMessages.FormatSRC0016_GeneralSerializingObjectPartError(info.CurrentObject.Name, partDesc.Name), err);
					}
				}
				else
				{
					throw new GxException(ResourceMessages.SRC0017_GeneralSerializingError, err);
				}
			}
			return result;
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Get an IParserBuffer obtained from a string
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public IParserBuffer GetStringBuffer(string text)
		{
			// Used by the string overloads below to feed text to ParseSource.
			return new StringBuffer(text);
		}

		/// <summary>
		/// Parses a formula.
		/// </summary>
		/// <param name="info">Parser info with the context information</param>
		/// <param name="buffer">Buffer to parse</param>
		/// <returns>True: OK / False: Error</returns>
		public bool ParseFormula(ParserInfo info, IParserBuffer buffer)
		{
			// Takes the same path as ParseSource; the grammar comes from info.Type.
			return this.ParseSource(info, buffer);
		}

		/// <summary>
		/// Gets all the references from a sources.
		/// </summary>
		/// <param name="references">Collection where the references are added</param>
		/// <returns>True: OK / False: Error</returns>
		public bool GetReferences(OutputMessages references)
		{
			// Needs a successful Validate on the current structure; otherwise returns false
			// without tokenizing.
			if (IsValidStructure != true)
				return false;

			
			// Saved so the caller's tokenizer can be reinstalled after references are collected.
			IParserTokenizer currentTokenizer = this.Tokenizer;
			ReferenceTokenizer tokenizer = new ReferenceTokenizer(4);
			this.Tokenizer = tokenizer;

			// Tokenize() validates again, but the cached result in IsValidStructure is reused
			// rather than re-running validation.
			this.Tokenize();

			if ((this.Messages == null || !this.Messages.HasErrors))
			{
				// Only OutputReference entries are copied to the caller; other entries in the
				// tokenizer output are dropped when it is cleared.
				foreach (BaseMessage m in tokenizer.Output)
				{
					if (m is OutputReference)
						references.Add(m);
				}

				if (tokenizer.Output != null)
					tokenizer.Output.Clear();
			}
			else
			{
				// Validation or tokenizing errors are raised as a ValidationException carrying the
				// collected messages.
				throw new ValidationException(ResourceMessages.SRC0019_Error, Messages);
			}

			this.Tokenizer = currentTokenizer;
			return true;
		}


		/// <summary>
		/// Parses a source.
		/// </summary>
		/// <param name="info">Parser info with the context information</param>
		/// <param name="buffer">Buffer to parse</param>
		/// <returns>True: OK / False: Error</returns>
		public bool ParseSource(ParserInfo info, IParserBuffer buffer)
		{
			// Both arguments are required; each missing one has its own message.
			if (buffer == null)
			{
				throw new GxException(ResourceMessages.SRC0006_EmptyBuffer);
			}
			if (info == null)
			{
				throw new GxException(ResourceMessages.SRC0007_MissingParserInfo);
			}
			bool result = false;
			// Clears the previous parse result and messages before reading the new buffer.
			ParserMessages = null;
			Messages = null;
			// Dropping the structure also drops the wrapper, so validation status reads false
			// until this new parse is validated.
			Structure = null;
			Manager.Buffer = buffer;

			// Read from the context on every parse, so the setting never carries over from a
			// previous ParserInfo.
			Manager.Settings.Compatibility90 = info.GetContextInfo<bool>("90CompatibilityGrammar");
			Info = info;
			// An empty buffer counts as success with no structure: Validate then returns true and
			// Tokenize returns false because WrappedStructure is null.
			if (buffer.IsEmpty())
			{
				result = true;
			}
			else
			{
				try
				{
					// An Unknown type throws here and is turned into the general parse error by
					// the catch below.
					SetBufferType(info);
					IParserManager itemManager = this.Manager;
					if (itemManager != null)
					{
						if (!info.GetContextInfo<bool>("CardalCompatibilityGrammar"))
						{
							using (CParserEngine engine = new CParserEngine(itemManager))
							{
								// The engine's Parse result is negated: a true from Parse is
								// treated as failure.
								result = !engine.Parse();
								ParserMessages = itemManager.Messages;
								// If the engine failed without reporting anything, an error naming
								// the buffer's next line is added so the failure is never silent.
								if (!result && itemManager.Messages.Count == 0)
								{
									ParserMessages.Add(new OutputError(ResourceMessages.FormatSRC0018_GeneralParsingErrorAt(buffer.GetNextLine())));
								}
								if (ParserMessages.Count >= 0 && info.CurrentObject != null)
								{
									// Errors holding a plain TextPosition are rebound to a
									// SourcePosition carrying the current object and part type;
									// positions that are already SourcePosition are left as they
									// are.
									foreach (Jalnora.Common.Diagnostics.OutputError err in ParserMessages.OfType<Jalnora.Common.Diagnostics.OutputError>())
									{
										if (err.Position is TextPosition)
										{
											if (!(err.Position is SourcePosition))
											{
												err.Position = new SourcePosition(info.CurrentObject, info.PartType, (TextPosition)err.Position);
											}
										}
									}
								}
							}
						}
						else
						{
							using (CParserEngine engine = new CParserEngine(itemManager))
							{
								// Same steps as above: negated Parse result, fallback error on
								// silent failure, and positions rebound to the current object.
								result = !engine.Parse();
								ParserMessages = itemManager.Messages;
								if (!result && itemManager.Messages.Count == 0)
								{
									ParserMessages.Add(new OutputError(ResourceMessages.FormatSRC0018_GeneralParsingErrorAt(buffer.GetNextLine())));
								}
								if (ParserMessages.Count >= 0 && info.CurrentObject != null)
								{
									foreach (Jalnora.Common.Diagnostics.OutputError err in ParserMessages.OfType<Jalnora.Common.Diagnostics.OutputError>())
									{
										if (err.Position is TextPosition)
										{
											if (!(err.Position is SourcePosition))
											{
												err.Position = new SourcePosition(info.CurrentObject, info.PartType, (TextPosition)err.Position);
											}
										}
									}
								}
							}
						}
					}
				}
				catch (Exception)
				{
					// Any exception becomes a single general parse error; its details are not
					// kept.
					ParserMessages.Add(new OutputError(ResourceMessages.SRC0014_GeneralParsingError));
				}
				// Copies the parse messages into Messages so Output shows them even when no
				// validation runs.
				Messages.AddRange(ParserMessages);
				// Fails if Messages holds any error.
				result = result && (Messages == null || !Messages.HasErrors);
			}
			return result;
		}
		/// <summary>
		/// Validates a source.
		/// </summary>
		/// <param name="info">Parser info with the context information</param>
		/// <param name="source">Source to validate</param>
		/// <returns>True: OK / False: Error</returns>
		public bool Validate(ParserInfo info, string source)
		{
			// Short-circuits: validation runs only if the parse succeeded.
			return this.ParseSource(info, GetStringBuffer(source)) && Validate();
		}

		/// <summary>
		/// Validates the result of the parse
		/// </summary>
		/// <returns>True: OK / False: Error</returns>
		public bool Validate()
		{
			using (new KBObject.CompositeCache())
			{
				bool ok = true;
				// Messages is rebuilt from the parse messages, so messages from earlier validate
				// or tokenize calls are discarded.
				Messages = null;
				Messages.AddRange(ParserMessages);
				// With no structure, as after an empty buffer, the result stays true.
				if (Structure != null)
				{
					try
					{
						// Reading WrappedStructure first builds the wrapper, which makes
						// IsValidStructure report the cached value instead of false.
						if (WrappedStructure == null)
						{
							Messages.Add(new OutputError(ResourceMessages.SRC0013_GeneralValidationError));
							ok = false;
						}
						else if (IsValidStructure == null)
						{
							// The part type and context go into ValidationData, whose messages are
							// appended after validation.
							CaldaTro.Language.Parser.ValidationData data = new CaldaTro.Language.Parser.ValidationData(Manager.PartType);
							data.Info = Info;

							ok = GetStructureToValidate().Validate(data);
							// Cached for this wrapper; later calls take the branch below and
							// return the stored result without re-running, so these validation
							// messages are not added again.
							IsValidStructure = ok;
							Messages.AddRange(data.Messages);
						}
						else
						{
							ok = IsValidStructure.Value;
						}
					}
					catch (Exception err)
					{
						// An exception is logged and reported as a general validation error; the
						// cached result stays null, so the next call validates again.
						Messages.Add(new OutputError(ResourceMessages.SRC0013_GeneralValidationError));
						ExceptionManager.LogException(ResourceMessages.SRC0013_GeneralValidationError, err);
						ok = false;
					}
				}

				return ok;
			}
		}

		/// <summary>
		/// Tokenizes a parsed structure.
		/// </summary>
		/// <param name="tokenizer">Tokenizer object</param>
		/// <param name="validate">Validates the source before tokenizing</param>
		/// <param name="info">Parser info with the context information.</param>
		/// <param name="source">Source to tokenize.</param>
		/// <returns>True: OK / False: Error</returns>
		public bool Tokenize(IParserTokenizer tokenizer, bool validate, ParserInfo info, string source)
		{
			OutputMessages messages;
			// Overload for callers that do not need the messages.
			return Tokenize(tokenizer, validate, info, source, out messages);
		}


		/// <summary>
		/// Tokenizes a parsed structure.
		/// </summary>
		/// <param name="tokenizer">Tokenizer object</param>
		/// <param name="validate">Validates the source before tokenizing</param>
		/// <param name="info">Parser info with the context information.</param>
		/// <param name="source">Source to tokenize.</param>
		/// <returns>True: OK / False: Error</returns>
		public bool Tokenize(IParserTokenizer tokenizer, bool validate, ParserInfo info, string source, out OutputMessages messages)
		{
			// The tokenizer stays installed after this call; GetTokens saves and restores the
			// previous one around it.
			Tokenizer = tokenizer;
			// Tokenizing only runs when the parse succeeded.
			bool ok = this.ParseSource(info, GetStringBuffer(source)) && Tokenize(validate);
			// Returns Messages as left by Tokenize, which rebuilt it from the parse messages plus
			// any validation output.
			messages = Messages;
			return ok;
		}

		/// <summary>
		/// Tokenizes a parsed structure.
		/// </summary>
		/// <returns>True: OK / False: Error</returns>
		public bool Tokenize()
		{
			// Always validates before tokenizing.
			return Tokenize(true);
		}

		/// <summary>
		/// Tokenizes a parsed structure.
		/// </summary>
		/// <param name="validateExpression">Validates the structure before tokenizing</param>
		/// <returns>True: OK / False: Error</returns>
		public bool Tokenize(bool validateExpression)
		{
			bool result = false;
			Messages = null;
			try
			{
				// With validateExpression false the structure is tokenized without any validation.
				if (!validateExpression ? true : Validate())
				{
					if (WrappedStructure != null)
					{
						CaldaTro.Language.Parser.ValidationData data = new CaldaTro.Language.Parser.ValidationData(Manager.PartType);
						data.Info = Info;

						// Uses the same structure as validation, so conditional rules are
						// tokenized in their command wrapper; output accumulates in the current
						// Tokenizer.
						GetStructureToValidate().Tokenize(Tokenizer, data);
						result = true;
					}
				}
			}
			catch (Exception)
			{
				// Any exception during validation or tokenizing is reported as a general
				// tokenizing error and the result stays false.
				Messages.Add(new OutputError(ResourceMessages.SRC0015_GeneralTokenizingError));
			}
			return result;
		}


		/// <summary>
		/// Tokenizer object to be used to obtain the tokenized source
		/// </summary>
		public IParserTokenizer Tokenizer
		{
			get
			{
				if (m_Tokenizer == null)
				{
					// A dummy tokenizer is supplied when none was set, so tokenizing always has a
					// target.
					m_Tokenizer = new Jalnora.Architecture.Language.Parser.ParserDummyTokenizer();
				}
				return m_Tokenizer;
			}
			set { m_Tokenizer = value; }
		}

		/// <summary>
		/// Output window
		/// </summary>
		public OutputMessages Output
		{
			get
			{
				// Reading Output creates an empty Messages collection if none exists.
				return Messages;
			}
		}

		/// <summary>
		/// Converts a source written in natural format to a string
		/// </summary>
		/// <param name="info">Parser info with the context information</param>
		/// <param name="source">Source to convert</param>
		/// <returns>The formatted source</returns>
		public string ConvertSourceToString(ParserInfo info, string source)
		{
			if (info == null)
			{
				throw new GxException(ResourceMessages.SRC0007_MissingParserInfo);
			}
			string sourceAsString = source;
			// Only text starting with "<" is treated as serialized tokens; null, empty or other
			// text, such as "a = b", is returned unchanged.
			if ((string.IsNullOrEmpty(source)) || (!source.StartsWith("<")))
			{
				return sourceAsString;
			}
			else
			{
				try
				{
					// Round trip through TokenConverter: ConvertFrom reads the tokens from
					// StringStorage, ConvertTo renders them as a string; the context carries info.
					TypeDescriptorContext context = new TypeDescriptorContext(null, info);
					TokenConverter converter = new TokenConverter();
					
					//Converto as texto
					object tokens = converter.ConvertFrom(context, CultureInfo.InvariantCulture, new StringStorage(source));
					sourceAsString = (string)converter.ConvertTo(context, CultureInfo.InvariantCulture, tokens, typeof(string));
				}
				catch (Exception ex)
				{
					// On a conversion failure the exception is logged and the original source is
					// returned.
					ExceptionManager.LogException(ex);
				}
			}
			return sourceAsString;
		}

		/// <summary>
		/// Converts a string to a source
		/// </summary>
		/// <param name="info">Parser info with the context information</param>
		/// <param name="text">Text to convert</param>
		/// <returns>The resulting source</returns>
		public string ConvertStringToSource(ParserInfo info, string text)
		{
			string sourceAsString = null;
			// A failed parse throws a ValidationException with the parse messages instead of
			// returning null.
			if (this.ParseSource(info, GetStringBuffer(text)))
			{
				IParserTokenizer currentTokenizer = this.Tokenizer;
				// The TokenManager uses the KB of info.Model; its flag is true only for Report and
				// Layout types.
				TokenManager tokenizer = TokenManager.CreateManager(info.Model.KB, info.Type == ParserType.Report || info.Type == ParserType.Layout);
				this.Tokenizer = tokenizer;
				this.Tokenize();

				if ((this.Messages == null || !this.Messages.HasErrors))
				{
					// With no tokens the result is null rather than an empty string.
					if (tokenizer.Tokens != null && tokenizer.Tokens.Count > 0)
					{
						Serialize(info, tokenizer.Tokens, ref sourceAsString);
					}
				}
				else
				{
					throw new ValidationException(ResourceMessages.SRC0019_Error, Messages);
				}
				this.Tokenizer = currentTokenizer;
			}
			else
			{
				throw new ValidationException(ResourceMessages.SRC0019_Error, Messages);
			}

			return sourceAsString;
		}

		/// <summary>
		/// Reuses the last parse instead of parsing again: it needs the stored Info with a Model
		/// and a prior successful Validate, then tokenizes without validating; on any failure it
		/// returns false, and source stays null.
		/// </summary>
		public bool ConvertToSource(out string source)
		{
			source = null;
			if (m_Info == null || m_Info.Model == null)
				return false;

			IParserTokenizer currentTokenizer = Tokenizer;
			TokenManager tokenizer = TokenManager.CreateManager(m_Info.Model.KB, false);
			Tokenizer = tokenizer;

			bool result = IsValidated && this.Tokenize(false);
			if (result)
			{
				if ((this.Messages == null || !this.Messages.HasErrors))
				{
					// With no tokens the result stays true while source stays null.
					if (tokenizer.Tokens != null && tokenizer.Tokens.Count > 0)
						result = Serialize(m_Info, tokenizer.Tokens, ref source);
				}
				else result = false;
			}

			Tokenizer = currentTokenizer;
			return result;
		}

		/// <summary>
		/// The specified identifier might be a prolog or a gp4 structure so we must convert it in order to send rigth structure
		/// </summary>
		/// <param name="info">Information of the structure to convert.</param>
		/// <param name="text">Structure to convert.</param>
		/// <param name="ignorePosition">It indicates whether the linear position is to saved or not.</param>
		public string ConvertSourceToProlog(ParserInfo info, string text, bool ignorePosition)
		{
			// Unlike ConvertStringToSource, a failed parse returns null here instead of throwing.
			string prolog = null;
			if (this.ParseSource(info, GetStringBuffer(text)))
			{
				IParserTokenizer currentTokenizer = this.Tokenizer;
				// The Prolog structure is disposed in the finally block, even when tokenizing
				// throws.
				IReftypeStructureWrapper structure = CalroRaServices.Prolog.CreateInstance();
				try
				{

				CommandTokenizer tokenizer = null;
				// Rule-like types, including conditional rules, use RulesTokenizer; all other
				// types use CommandTokenizer, which receives ignorePosition.
				if (info.Type == ParserType.Report || info.Type == ParserType.Layout || info.Type == ParserType.Formula || info.Type == ParserType.Match || info.Type == ParserType.Condition || info.Type == ParserType.Response || info.Type == ParserType.Password || info.Type == ParserType.ConditionalRule)
				{
					tokenizer = new RulesTokenizer(info, structure);
				}
				else
				{
					tokenizer = new CommandTokenizer(info, structure, ignorePosition);
				}
				this.Tokenizer = tokenizer;		
				this.Tokenize();

				if ((this.Messages == null || !this.Messages.HasErrors))
				{
					if (tokenizer.PrologStructure != null)
					{
						// EndStructure is called before the structure is rendered with
						// ToPrologString.
						tokenizer.EndStructure();
						prolog = tokenizer.PrologStructure.ToPrologString();
					}
				}
				else
				{
					throw new ValidationException(ResourceMessages.SRC0019_Error, Messages);
				}
				}
				finally
				{
					IDisposable dtr = structure as IDisposable;
					if (dtr != null)
					{
						dtr.Dispose();
					}
				}
				this.Tokenizer = currentTokenizer;
			}
			return prolog;
		}

		#endregion

		#region IParserEngine2 Members

		/// <summary>
		/// For conditional rules, the structure becomes the parameter list of a command line with
		/// token 73: a collection is used as is and a single object is put into a new collection.
		/// Other types return the wrapper unchanged. Info must already be set, which ParseSource
		/// does.
		/// </summary>
		private IParserObjectBase GetStructureToValidate()
		{
			if (Info.Type == ParserType.ConditionalRule)
			{
				IParserCommandLine command = FactoryManager.Factory.GetCommandLineFactory().CreateCommandLine(new CommandLine { Token = 73 });
				if (WrappedStructure is IParserObjectBaseCollection)
					command.Parameters = (IParserObjectBaseCollection)WrappedStructure;
				else
				{
					command.Parameters = new BLObjectBaseCollection();
					command.Parameters.Add(WrappedStructure);
				}
				return command;
			}
			return WrappedStructure;
		}

		/// <summary>
		/// Exposes the lazily built wrapper; it is null when nothing has been parsed.
		/// </summary>
		IParserObjectBase IParserEngine2.Structure
		{
			get { return this.WrappedStructure; }
		}

		/// <summary>
		/// As an iterator, nothing runs until enumeration starts, and the saved tokenizer is put
		/// back only when enumeration runs to the end.
		/// </summary>
		public IEnumerable<Architecture.Language.ComponentModel.TokenData> GetTokens(bool needsValidation, ParserInfo info, string source)
		{
			IParserTokenizer currentTokenizer = this.Tokenizer;
			TokenManager tokenizer = new TokenManager();
			if (this.Tokenize(tokenizer, needsValidation, info, source))
			{
				foreach (Architecture.Language.ComponentModel.TokenData tdata in tokenizer.Tokens)
				{
					yield return tdata;
				}
			}
			this.Tokenizer = currentTokenizer;
		}

		#endregion

		#region IParserEngine2 Members

		public TypeConverter TokenConverter
		{
			// Each read returns a new TokenConverter instance.
			get { return new TokenConverter(); }
		}

		#endregion
	}
}
