/*
 * Abstract base for theme style objects that adds a hidden internal type property and tree
 * navigation over parent links. Children are found through the entity-parent references that point
 * at this object. Root walks up Parent, and GetAllDecendants visits the subtree breadth-first.
 * GetAllRoots picks the objects with no parent key.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;
using System.ComponentModel;
using System.Linq;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Objects
{
	public abstract class ThemeStyleKBObject : ThemeElementKBObject
	{
		private const string PROP_INTERNAL_TYPE = "ThemeElementInternalType";

		protected ThemeStyleKBObject(KBModel model, Guid type) : base(model, type) { }

		internal string InternalType
		{
			get { return GetPropertyValue<string>(PROP_INTERNAL_TYPE); }
			set { SetPropertyValue(PROP_INTERNAL_TYPE, value); }
		}

		protected override void ExtendObjectPropertyDefinition(Jalnora.Common.Properties.PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);
			PropDefinition internalTypeProp = new PropDefinition(PROP_INTERNAL_TYPE, typeof(string));
			internalTypeProp.DisplayName = "Internal type";
			internalTypeProp.Attributes = new System.Attribute[] { BrowsableAttribute.No };
			// Objects that never set InternalType read "GxClass".
			internalTypeProp.DefaultValue = "GxClass";
			propDefinition.Add(internalTypeProp);
		}

		public IEnumerable<ThemeStyleKBObject> Children
		{
			get
			{
				KBModel model = Model;
				// Without a model the sequence is empty. Objects are fetched lazily each time the
				// sequence is enumerated.
				if (model != null)
				{
					// Children are the objects that hold a parent reference pointing to this
					// one, so the From end of each link is the child.
					var relatonships = GetReferencesTo(Jalnora.Udm.Framework.References.CrossKinds.EntityParent);
					foreach (var relationship in relatonships)
					{
						// A referencing object that is not a ThemeStyleKBObject is skipped.
						ThemeStyleKBObject themeStyle = KBObject.Get(model, relationship.From) as ThemeStyleKBObject;
						if (themeStyle != null)
							yield return themeStyle;
					}
				}
			}
		}

		public ThemeStyleKBObject Root
		{
			get
			{
				// This walks up while each parent is a ThemeStyleKBObject. For C under B under A
				// it returns A, and an object without such a parent is its own root.
				ThemeStyleKBObject current = Parent as ThemeStyleKBObject;
				ThemeStyleKBObject ret = this;
				while (current != null)
				{
					ret = current;
					current = current.Parent as ThemeStyleKBObject;
				}
				return ret;
			}
		}

		public IEnumerable<ThemeStyleKBObject> GetAllDecendants()
		{
			// Direct children come first, then grandchildren, and so on. Each dequeued entry's
			// Children triggers a new reference query.
			Queue<ThemeStyleKBObject> queue = new Queue<ThemeStyleKBObject>(Children);
			while(queue.Any())
			{
				ThemeStyleKBObject entry = queue.Dequeue();
				yield return entry;
				foreach(ThemeStyleKBObject child in entry.Children)
					queue.Enqueue(child);
			}
		}

		protected static IEnumerable<T> GetAllRoots<T>(KBModel model) where T : ThemeStyleKBObject
		{
			// This uses the same root rule as ThemeClass.GetRoots: an empty ParentKey.
			return ThemeStyleKBObject.GetAll<T>(model).Where(themeClass => EntityKey.IsNullOrEmpty(themeClass.ParentKey));
		}
	}
}
