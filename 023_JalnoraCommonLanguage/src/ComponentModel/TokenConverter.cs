/*
 * Converts parsed token lists to and from three forms: XML stored in a StringStorage, source text
 * to be tokenized, and a ParserManager whose tokenizer is temporarily redirected. Going the other
 * way, ConvertTo either serializes the list back to XML or rebuilds readable text (or Guid text)
 * one token at a time. The rebuild uses the model carried by the ParserInfo found in
 * context.Instance. ConvertFrom reads the same ParserInfo for the string and ParserManager inputs.
 * While building text, a module-name prefix is held in the instance property ContextText and is
 * written before the next emitted token by AppendTextWithContext.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Language.Parser;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;
using attr = CaldaTro.Common.Objects.Attribute;
using Jalnora.Common.Helpers.Structure;
using System.Text;

namespace Jalnora.Common.Language.ComponentModel
{
	internal class TokenConverter : TypeConverter
	{
		public TokenConverter()
			: base()
		{
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// These three types are exactly the ones ConvertFrom branches on; any other value type
			// that reaches ConvertFrom falls through to the final UnsupportedType exception.
			return sourceType == typeof(StringStorage)
				|| sourceType == typeof(string)
				|| sourceType == typeof(ParserManager);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string)
				|| destinationType == typeof(KMString)
				|| destinationType == typeof(StringStorage)
				|| destinationType == typeof(KMGuidString);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value == null)
				return null;

			object result = null;

			if (value is StringStorage)
			{
				try
				{
					// A failure while reading the XML is logged and replaced by a generic
					// GxException, so callers never receive the original parse exception.
					result = XmlSerializer<TokenDataList>.DeserializeFromString(new TokenDataListSerializer(), value.ToString());
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
					throw new GxException(Messages.SRC0009_CannotDeserializeTokens);
				}
			}
			else if (value is string)
			{
				IParserEngine parser = (CalroRaServices.Language).CreateEngine();
				ParserInfo info = null;

				if (context != null && context.Instance is ParserInfo)
					info = (ParserInfo)context.Instance;

				// Only Event and SourceEvent parser types create the manager with the flag set;
				// the ParserManager branch below always passes false.
				TokenManager manager = TokenManager.CreateManager(info.Model.KB, info.Type == ParserType.Event || info.Type == ParserType.SourceEvent);
				OutputMessages messages;

				if (parser.Tokenize(manager, true, info, (string)value, out messages))
				{
					result = manager.Tokens;
				}
				else if (((string)value).Trim() != string.Empty)
				{
					// Blank or whitespace-only text that fails to tokenize is not treated as an
					// error and leaves the result null. Non-blank text gets the generic SRC0010
					// error only when the parser reported no error itself, so the exception thrown
					// below always carries at least one error.
					if (messages == null || !messages.HasErrors)
					{
						if (messages == null)
						{
							messages = new OutputMessages();
						}
						messages.Add(new OutputError(Messages.SRC0010_CannotConvertStr2Tokens));
					}
				}

				// Errors are checked even after a successful Tokenize, so text that produced
				// tokens but also error messages still throws.
				if (messages != null && messages.HasErrors)
				{
					throw new ValidationException(Messages.SRC0019_Error, messages);
				}
			}
			else if (value is ParserManager)
			{
				ParserManager parserManager = (ParserManager)value;

				ParserInfo info = null;

				if (context != null && context.Instance is ParserInfo)
					info = (ParserInfo)context.Instance;

				TokenManager manager = TokenManager.CreateManager(info.Model.KB, false);
				// The manager's own tokenizer is replaced by a fresh TokenManager so that tokens
				// collect there; the original is restored only after both checks below have
				// passed.
				IParserTokenizer origManager = parserManager.Tokenizer;
				parserManager.Tokenizer = manager;

				// Tokenize is called only when the manager is already validated; an unvalidated
				// manager short-circuits to false and ends in the SRC0011 exception.
				bool isTokenized = parserManager.IsValidated && parserManager.Tokenize(false);


				if (parserManager.Messages != null && parserManager.Messages.HasErrors)
				{
					throw new ValidationException(Messages.SRC0019_Error, parserManager.Messages);
				}

				if (!isTokenized)
				{
					throw new ValidationException(Messages.SRC0011_CannotConvertVal2Tokens, new OutputMessages());
				}
				parserManager.Tokenizer = origManager;

				result = manager.Tokens;
			}
			else
			{
				throw new GxException(Messages.FormatSRC0012_UnsupportedType(value.GetType().Name));
			}

			return result;
		}

		/// <summary>
		/// Holds a module name read from a Module identifier until the next written token consumes
		/// it as a prefix; it belongs to the converter instance rather than to a single call.
		/// </summary>
		private StringBuilder ContextText { get; set; }

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Only a TokenManager or a TokenDataList is understood; any other value leaves the
			// list null, which yields an empty string or a StringStorage wrapping null.
			TokenDataList tokenDataList = null;

			if (value != null)
			{
				if (value is TokenManager)
					tokenDataList = ((TokenManager)value).Tokens;
				else if (value is TokenDataList)
					tokenDataList = (TokenDataList)value;
			}

			if (destinationType == typeof(StringStorage))
			{
				// A null or empty list is stored as a StringStorage wrapping null rather than as
				// an empty XML document.
				string result = (tokenDataList == null || tokenDataList.Count == 0) ? null : XmlSerializer<TokenDataList>.ToString(new TokenDataListSerializer(), tokenDataList);
				return new StringStorage(result);
			}
			else if (destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(KMGuidString))
			{
				StringBuilder sb = new StringBuilder();

				// Text is built only when the context instance is a ParserInfo and its model is
				// set; otherwise the result is an empty string.
				if (tokenDataList != null && context.Instance is ParserInfo)
				{
					ParserInfo info = (ParserInfo)context.Instance;
					KBModel model = info.Model;
					bool vcltext = false;

					if (model != null)
					{
						// These three values carry state between consecutive tokens: the class set
						// by an ObjClassId token, the object key it produced, and the part Guid
						// text from the last Alias token.
						Guid lastObjClass = Guid.Empty;
						EntityKey lastKey = null;
						string lastModifier = null;

						foreach (TokenData tokenData in tokenDataList)
						{
							TokensIds id = (TokensIds)tokenData.Token;
							switch (id)
							{
								case TokensIds.ObjClassId:
									// An empty word means the class is encoded as a short numeric
									// id; otherwise the word holds the class Guid as text.
									if (string.IsNullOrEmpty(tokenData.Word))
										lastObjClass = ObjClass.FromShortObjClass(tokenData.Id);
									else
										lastObjClass = new Guid(tokenData.Word);
									break;
								case TokensIds.Variable:
									// A Variable token that follows a pending module prefix is
									// appended to the prefix itself rather than to the output, so
									// the prefix keeps growing until another token flushes it.
									if (ContextText != null)
									{
										ContextText.Append(tokenData.Word);
										break;
									}
									goto default;

								case TokensIds.IdentifierName:
								case TokensIds.Item:
								case TokensIds.ItemName:
									if (tokenData.Id > 0)
									{
										// The class comes from the token immediately before; for
										// example ObjClassId followed by IdentifierName with Id 7
										// gives the key (class, 7), while an identifier with no
										// ObjClassId before it gets Guid.Empty.
										lastKey = new EntityKey(lastObjClass, tokenData.Id);

										KBObjectNameKey objectName = model.Objects.GetName(lastKey);

										// Module names are not written out at this point; they are
										// stored in ContextText so they can prefix the name that
										// follows.
										if (lastObjClass == KBObjectClasses.Module)
										{
											if (ContextText == null)
												ContextText = new StringBuilder();

											if (objectName == null)
											{
												ContextText.Append(tokenData.Word);
											}
											else
											{
												ContextText.Append(objectName.ObjectName);
											}

											break;
										}
										else if (objectName != null)
										{
											// For a missing object the name is taken from its
											// inner reference when it has one; otherwise the
											// referenced name is written inside double quotes.
											if (objectName.Type == typeof(MissingKBObject).GUID)
											{
												MissingKBObject missingObject = (MissingKBObject)KBObject.Get(model, lastKey);
												KBObjectReference innerReference = missingObject.InnerReference;
												if (innerReference != null)
												{
													sb.Append(innerReference.GetName(model));
												}
												else
												{
													sb.Append(string.Format("\"{0}\"", missingObject.ReferencedName));
												}
											}
											else if (vcltext)
											{
												sb.Append(objectName.QualifiedName);
											}
											else if (destinationType == typeof(KMGuidString))
											{
												sb.Append(model.Objects.Get(lastKey).Guid);
											}
											else
											{
												string text = string.Format("{0}{1}", ContextText, tokenData.Word);
												ResolveKeyResult resultKey;
												bool existKey = model.Objects.ResolveName(info.CurrentModule, null, text, out resultKey);
												// The plain text is kept only if it resolves, from
												// the current module, to exactly this key and
												// without ambiguity. A name that does not resolve,
												// resolves to another object, or is ambiguous is
												// written in qualified form instead.
												if (existKey && (resultKey.IsAmbiguous || resultKey.Match != lastKey) || (!existKey))
												{
													sb.Append(Jalnora.Architecture.Common.Modules.ObjectNameResolver.Qualify(model, info.CurrentModule, lastKey, objectName));
												}
												else
												{
													sb.Append(text);
												}
											}
										}
										else
										{
											sb.Append(tokenData.Word);
										}
										// Any module prefix has been used or superseded by this
										// identifier, so it is dropped.
										ContextText = null;
										break;
									}
									goto default;

								case TokensIds.AttributeName:
									if (tokenData.Id != 0)
									{
										attr attrObj = attr.Get(model, tokenData.Id);
										if (attrObj != null)
										{
											if (destinationType == typeof(KMGuidString))
												sb.Append(attrObj.Guid);
											else
												AppendTextWithContext(sb, attrObj.Name);
											break;
										}
									}
									goto default;
								case TokensIds.DomainName:
									if (tokenData.Id != 0)
									{
										Domain domainObj = Domain.Get(model, tokenData.Id);
										if (domainObj != null)
										{
											if (destinationType == typeof(KMGuidString))
												sb.Append(domainObj.Guid);
											else
												AppendTextWithContext(sb, domainObj.Name);
											break;
										}
									}
									goto default;
								case TokensIds.StructureTypeReference:
									// The token word holds a serialized structure type reference,
									// which is turned back into its display name.
									AppendTextWithContext(sb, StructureInfoProvider.GetName(model, StructureTypeReference.DeserializeFromString(tokenData.Word)));
									break;
								case TokensIds.IndexOpt:
									if (string.IsNullOrEmpty(tokenData.Word))
									{
										// For these parser types an IndexOpt token with an empty
										// word stands for the Order keyword. For example, with the
										// output "For each" this adds " Order ", and with output
										// ending in a space it adds "Order ".
										if (info.Type == ParserType.SubroutineDataSelection || info.Type == ParserType.SubroutineData || info.Type == ParserType.WWFix)
										{
											if (sb.Length > 0 && sb[sb.Length - 1] != ' ')
											{
												AppendTextWithContext(sb, " Order ");
											}
											else
											{
												AppendTextWithContext(sb, "Order ");
											}

											break;
										}
									}

									goto default;
								case TokensIds.Alias:
									// The Alias word is kept as Guid text and is later used to
									// pick the part in which a structure element is looked up; it
									// is never cleared inside the loop.
									lastModifier = tokenData.Word;
									break;
								case TokensIds.StructureElementName:
									// The element name is resolved only when an object key and an
									// alias are both pending and the part found by the alias Guid
									// provides structure items; otherwise the raw word is written.
									if (lastKey != null && lastModifier != null)
									{
										KBObject obj = KBObject.Get(model, lastKey);
										KBObjectPart part;
										if (obj.Parts.TryGetValue(new Guid(lastModifier), out part))
										{
											if (part is IStructureItemProvider)
											{
												IStructureItem item = ((IStructureItemProvider)part).GetItemByGuid(new Guid(tokenData.Word));
												if (item != null)
												{
													AppendTextWithContext(sb, item.Name);
													break;
												}
											}
										}
									}
									goto default; // structure item not found, write the text
								default:
									AppendTextWithContext(sb, tokenData.Word);
									break;
							}

							// A class applies only to the token directly after it, so every other
							// token clears it.
							if (tokenData.Token != (int)TokensIds.ObjClassId)
								lastObjClass = Guid.Empty;

							// lastKey survives across the token kinds listed in ResetObjectKey,
							// which lets a later StructureElementName refer back to the identifier
							// read earlier.
							if (ResetObjectKey(tokenData.Token))
								lastKey = null;
						}
					}
				}

				if (destinationType == typeof(KMString))
					return new KMString(sb.ToString());
				else if (destinationType == typeof(KMGuidString))
					return new KMGuidString(sb.ToString());

				return sb.ToString();
			}

			throw new GxException(Messages.FormatSRC0005_CannotConvertExpression(destinationType));
		}

		/// <summary>
		/// Flushes any pending module prefix ahead of the new text and clears it, so a prefix is
		/// written at most once.
		/// </summary>
		private void AppendTextWithContext(StringBuilder text, string newText)
		{
			if (ContextText != null)
			{
				text.Append(ContextText);
				ContextText = null;
			}

			text.Append(newText);
		}

		private bool ResetObjectKey(int token)
		{
			// Returns false, keeping the object key, for class, identifier, variable, alias,
			// structure element and one further token code; every other token clears the key.
			return token != (int)TokensIds.ObjClassId &&
				token != (int)TokensIds.IdentifierName &&
				token != 25 &&
				token != (int)TokensIds.Variable &&
				token != (int)TokensIds.Alias &&
				token != (int)TokensIds.StructureElementName;
		}
	}
}
