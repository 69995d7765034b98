/*
 * Collects the translatable texts of a pattern instance and of its object's properties, registers
 * each one as a translation message in the knowledge base, and records hyperlink references from
 * the object to those messages. SaveMessages walks the instance element tree depth-first,
 * gathering texts either straight from translatable attributes or through a translation resolver.
 * It then adds texts from properties flagged "TranslatableString" and writes all the collected
 * references in one call. Texts that are empty or start with "=" are skipped when saving and
 * returned untouched when translating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects.Translations;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Specification.Translations;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.Common.Objects;
using static Jalnora.Common.Properties.PropertyManager;

namespace Jalnora.Packages.Patterns.Engine
{
	internal static class PatternLocalization
	{
		/// <summary>
		/// Used both for each message reference created and as the type passed when saving external
		/// references, so the two always agree.
		/// </summary>
		private const ReferenceType MESSAGE_REFTYPE = ReferenceType.Hyperlink;
		
		public static void SaveMessages(PatternBase obj, KBObject objForXRef)
		{
			// Any failure is logged and swallowed; messages already saved stay saved, but the
			// cross references are not written.
			try
			{
				// A set, shared by the whole recursive walk, so a text repeated across elements or
				// properties yields one reference.
				HashSet<EntityReferenceTo> references = new HashSet<EntityReferenceTo>();
				SaveMessages(obj.PatternPart.RootElement, references);

				// Properties are read from objForXRef, while messages are created in the KB of
				// obj.
				foreach (PropertySpecDescriptor p in objForXRef.GetPropertiesDescriptors())
				{
					if (p.HasFlag("TranslatableString"))
					{
						string messageText = objForXRef.GetPropertyValueString(p.Name);
						SaveMessage(obj, messageText, references);
					}
				}

				// Written once, after every element and property has contributed.
				SaveCrossReference(objForXRef, references);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
		}

		/// <summary>
		/// Overload where the pattern object is both the text source and the holder of the
		/// references.
		/// </summary>
		public static void SaveMessages(PatternBase obj)
		{
			SaveMessages(obj, obj);
		}

		public static string GetTranslation(PatternInstanceElement element, SpecificationAttribute specAtt, int languageId, string messageText)
		{
			// Leading whitespace is ignored for the "=" test, so "  =X" comes back unchanged, as
			// do null and "".
			if (string.IsNullOrEmpty(messageText) || messageText.TrimStart().StartsWith("="))
				return messageText;

			IResolver resolver;
			// Only a resolver implementing ITranslationResolver takes over; any other resolver
			// falls through to the cache.
			if (specAtt.TryGetResolvers(out resolver))
			{
				if (resolver is ITranslationResolver)
				{
					return ((ITranslationResolver)resolver).GetTransationFor(element, languageId, messageText);
				}
			}
			return TranslationCache.GetTranslationFor(element.Instance.KB, languageId, messageText, true);
		}

		private static void SaveMessages(PatternInstanceElement element, ICollection<EntityReferenceTo> msgReferences)
		{
			// Only attributes accepted by SpecTypeMapper.IsTranslatable are read.
			foreach (SpecificationAttribute att in element.Specification.Attributes.Where(SpecTypeMapper.IsTranslatable))
			{
				string value = att.GetValueString(element);
				IResolver resolver;
				// A translation resolver may split one value into several texts, and each is saved
				// as its own message.
				if (att.TryGetResolvers(out resolver) && (resolver is ITranslationResolver))
				{
					foreach (string msg in ((ITranslationResolver)resolver).GetTexts(element, value))
					{
						SaveMessage(element.Instance, msg, msgReferences);
					}
				}
				else
				{
					SaveMessage(element.Instance, value, msgReferences);
				}
			}

			// Children share the same reference collection, so the whole tree feeds one set.
			foreach (PatternInstanceElement child in element.Children)
			{
				SaveMessages(child, msgReferences);
			}
		}

		private static void SaveMessage(PatternBase obj, string messageText, ICollection<EntityReferenceTo> msgReferences)
		{
			if (string.IsNullOrEmpty(messageText) || messageText.TrimStart().StartsWith("="))
				return;

			// Trimming happens after the skip test, so " Hello " and "Hello" resolve to the same
			// message.
			messageText = messageText.Trim();
			// A new message of type User is created and saved only when no message with this exact
			// trimmed text is found.
			ITranslationMessage translationMessage = MessageCache.GetMessage(obj.KB, messageText);
			if (translationMessage == null)
			{
				TranslationMessage message = TranslationMessage.Create(obj.KB, messageText);
				message.MessageType = CaldaTro.Common.Parts.Translation.MessageType.User;
				message.Save();
				translationMessage = message;
			}
			
			// The key comes from the message id, with a fixed count of 1 and the hyperlink
			// reference type.
			EntityReferenceTo msgReference = new EntityReferenceTo(new Udm.Framework.EntityKey(ObjClass.TranslationMessage, translationMessage.Id), 1, MESSAGE_REFTYPE);
			if (!msgReferences.Contains(msgReference))
			{
				msgReferences.Add(msgReference);
			}
		}

		private static void SaveCrossReference(KBObject obj, IEnumerable<EntityReferenceTo> msgReferences)
		{
			KBObjectHelper.SaveExternalReferences(obj, msgReferences, MESSAGE_REFTYPE);
		}
	}
}
