/*
 * Identity map entry that names an object by a list of keys built from attribute types and names,
 * not by a Guid. Keys are added one at a time or read back from an
 * ObjectIdentityByTableComposition element. Resolving the object or its key goes through
 * PromptItem, so PromptItem has to be set before Get or GetKey is called.
 */
using System.Linq;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Objects;
using System;
using System.Xml;
using Jalnora.Packages.KnowledgeManager.Services.ExportItems;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	[KmwElement(Name = "ObjectIdentityByTableComposition")]
	internal sealed class TableCompositionIdentityMap : IdentityMapItem
	{
		public const string KM_NAME = "ObjectIdentityByTableComposition";
		/// <summary>
		/// Keys in the order they were added; KeyComposition hands them to the serializer as a
		/// sequence, while Keys exposes the list itself.
		/// </summary>
		private readonly List<Key> m_Keys = new List<Key>();

		#region Constructors
		public TableCompositionIdentityMap(Guid type, string name)
			: base(type, name)
		{

		}
		#endregion

		[KmwCollection(CollectionName = "KeyComposition")]
		public IEnumerable<Key> KeyComposition
		{
			get
			{
				return m_Keys.AsEnumerable();
			}
		}

		public IList<Key> Keys
		{
			get
			{
				return m_Keys;
			}
		}

		#region Keys

		[KmwElement(UseElementRoot = false)]
		internal class Key
		{
			public Key(string key)
			{
				this.ObjectIdentity = key;
			}

			[KmwElement(Name = "Key")]
			public string ObjectIdentity
			{
				get;
				private set;
			}
		}

		#endregion

		public void AddKey(Attribute att)
		{
			if (att != null)
				this.AddKey(string.Format("{0}-{1}", att.Key.Type, att.Name));
		}

		public void AddKey(string key)
		{
			// Null or empty keys are dropped, so the list holds only non-empty keys.
			if (!string.IsNullOrEmpty(key))
				m_Keys.Add(new Key(key));
		}

		public static TableCompositionIdentityMap DeserializeFromXml(XmlReader reader)
		{
			TableCompositionIdentityMap result = null;
			while (reader.Name != KM_NAME && !reader.EOF)
				reader.Read();
			if (reader.Name == KM_NAME)
			{
				string type = reader.GetAttribute("Type");
				string name = reader.GetAttribute("Name");
				result = new TableCompositionIdentityMap(new Guid(type), name);
				if (reader.ReadToDescendant("KeyComposition"))
				{
					while (reader.Read())
					{
						// ReadElementContentAsString consumes a whole Key element and moves past
						// it, so this inner loop takes consecutive Key siblings, while the outer
						// Read steps over every other node until the input ends.
						while (reader.NodeType == XmlNodeType.Element && reader.Name == "Key")
							result.AddKey(reader.ReadElementContentAsString());
					}
				}
			}
			return result;
		}

		public PromptReferenceExportItem PromptItem { get; set; }

		public override KBObject Get(IKBModelObjects modelObjects)
		{
			// The model collection is not consulted; the object comes only from the prompt item.
			return this.PromptItem.Object;
		}

		public override EntityKey GetKey(IKBModelObjects modelObjects)
		{
			// Returns null when the prompt item has no object yet, instead of a key.
			KBObject obj = this.PromptItem.Object;
			if (obj != null)
			{
				return obj.Key;
			}
			return null;
		}
	}
}
