/*
 * Stores translation messages as knowledge-base entities whose Name holds at most the first 64
 * characters of the full name, with the complete text kept in a separate FullName property. Create
 * and Get both derive that short name through GetName. Get then picks an exact or partial name
 * lookup by its length and matches each loaded entity on Name or FullName.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Interop;
using static CaldaTro.Common.Parts.Translation;
using Jalnora.Udm.Framework;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Common.Entities
{
	[Guid("65DC3188-4BE9-0000-0992-A4737E79F6F0")]
	[Jalnora.Architecture.Common.Descriptors.KBEntityDescriptor("TranslationMessage")]
	public class TranslationMessage : Entity, ITranslationMessage
	{
		public const int MAX_NAME_LENGTH = 64;

		public TranslationMessage(KBModel model)
			: base(model, typeof(TranslationMessage).GUID)
		{ }

		public string FullName
		{
			get
			{
				string name = this.Name;
				// A name shorter than the limit was never cut, so it is the full name; a
				// 64-character name may be a cut one, so the stored property is read, falling back
				// to the name.
				if ((name != null) && (name.Length < MAX_NAME_LENGTH))
					return name;

				return GetPropertyValue<string>("FullName") ?? name;
			}
			set
			{
				SetPropertyValue("FullName", value);
			}
		}

		public MessageType MessageType
		{
			get
			{
				return GetPropertyValue<MessageType>("MessageType");
			}
			set
			{
				SetPropertyValue("MessageType", value);
			}
		}

		public static TranslationMessage Create(KnowledgeBase kb, string fullName)
		{
			return new TranslationMessage(kb.ModelNone)
			{
				Name = GetName(fullName),
				FullName = fullName
			};
		}

		public static TranslationMessage Get(KnowledgeBase kb, string fullName)
		{
			string shortName = GetName(fullName);
			IEnumerable <Entity> entities;
			// Example: a 70-character full name gives a 64-character shortName, which takes the
			// partial lookup, and the match below then rests on FullName equality alone.
			if (shortName.Length < MAX_NAME_LENGTH)
			{
				entities = kb.GetEntityByTypeName(typeof(TranslationMessage).GUID, shortName);
			}
			else
			{
				entities = kb.GetEntityByPartialTypeName(typeof(TranslationMessage).GUID, shortName);
			}
			return entities.Select<Entity, TranslationMessage>(entity => LoadFrom<TranslationMessage>(new TranslationMessage(kb.ModelNone), entity))
							.FirstOrDefault<TranslationMessage>(tm => { return ((shortName.Length < MAX_NAME_LENGTH) && (shortName == tm.Name)) || (tm.FullName == fullName); });
		}

		public static TranslationMessage Get(KnowledgeBase kb, int id)
		{
			return kb.GetEntitiesByTypeId(typeof(TranslationMessage).GUID, id)
					 .Select<Entity, TranslationMessage>(entity => LoadFrom<TranslationMessage>(new TranslationMessage(kb.ModelNone), entity))
					 .FirstOrDefault();
		}

		static string GetName(string fullName)
		{
			// Example: 63 characters come back unchanged; 64 or more give the first 64.
			if (fullName.Length < MAX_NAME_LENGTH)
				return fullName;

			return fullName.Substring(0, MAX_NAME_LENGTH);
		}

		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			// Registers the two extra properties that the accessors above read and write by name.
			propDefinition.Add(new PropDefinition("FullName", typeof(string)));
			propDefinition.Add(new PropDefinition("MessageType", typeof(MessageType)));

			base.ExtendObjectPropertyDefinition(propDefinition);
		}

		int ITranslationMessage.Id
		{
			get { return this.Id; }
		}

	}
}
