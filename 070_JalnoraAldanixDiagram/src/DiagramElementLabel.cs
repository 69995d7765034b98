/*
 * A label element that mirrors one property of its owning diagram element. When its Text has no
 * stored value, the Text definition's resolver reads the owner's property. Every change to the
 * label's own properties is written back into that owner property and then reported through the
 * owner's document. The owner link is assigned internally and is never serialized, while the
 * property name is kept through serialization and Copy.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;
using Jalnora.Common.Util;

namespace Jalnora.Aldanix.Diagram
{
	[Serializable]
	public class DiagramElementLabel : GraphicalElement
	{
		public const string PROP_TEXT = "Text";

		/// <summary>
		/// Key used in SerializationInfo for the owner property name. It is written by
		/// GetObjectData and read by the deserialization constructor.
		/// </summary>
		private const string KEY_OWNER_PROP = "OwnerProperty";

		/// <summary>
		/// Until this is assigned, Document returns null, the label pushes no value into an owner
		/// and the Text resolver supplies no default.
		/// </summary>
		private DiagramElement m_OwnerElement;
		private string m_OwnerProperty;

		/// <summary>
		/// New labels start hidden: the base GraphicalProperties is replaced by a fresh instance
		/// with Visible set to false.
		/// </summary>
		public DiagramElementLabel()
			: base(new DiagramElementLabelPropertiesDefinitionCollection())
		{
			GraphicalProperties gp = new GraphicalProperties();
			gp.Visible = false;

			GraphicalProperties = gp;
		}

		/// <summary>
		/// Restores only the owner property name. The owner element is not restored here, so the
		/// label stays detached until OwnerElement is set again.
		/// </summary>
		public DiagramElementLabel(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
			m_OwnerProperty = information.GetString(KEY_OWNER_PROP);
		}

		public override DiagramDocument Document
		{
			get
			{
				if (m_OwnerElement != null)
					return m_OwnerElement.Document;

				return null;
			}
		}

		public DiagramElement OwnerElement
		{
			get { return m_OwnerElement; }
			internal set { m_OwnerElement = value; }
		}

		/// <summary>
		/// If the text is not set the value of the OwnerElement's OwnerProperty is returned
		/// </summary>
		public string Text
		{
			get { return GetPropertyValue<string>(PROP_TEXT); }
			set { SetPropertyValue(PROP_TEXT, value); }
		}

		public string OwnerProperty
		{
			get { return m_OwnerProperty; }
			set { m_OwnerProperty = value; }
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue(KEY_OWNER_PROP, m_OwnerProperty);
		}

		public override PropertiesObjectEx Copy(CopyDictionary env)
		{
			DiagramElementLabel copy = (DiagramElementLabel)base.Copy(env);
			copy.m_OwnerProperty = m_OwnerProperty;

			return copy;
		}

		/// <summary>
		/// The base handler runs first. Then the new value of whichever property changed, not only
		/// Text, is copied into the owner's OwnerProperty. The change is reported with this label
		/// as both arguments, and only when an owner provides a document.
		/// </summary>
		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);

			if (m_OwnerElement != null && m_OwnerProperty != null)
				m_OwnerElement.SetPropertyValue(m_OwnerProperty, args.Value);

			DiagramDocument doc = this.Document;
			if(doc != null)
				doc.FireGraphicalObjectPropertyValueChanged(this, this, args.Name, args.OldValue, args.Value);
		}
	}

	public class DiagramElementLabelPropertiesDefinitionCollection: PropDefinitionCollection
	{
        public DiagramElementLabelPropertiesDefinitionCollection()
		{
			Initialize();
		}

        public DiagramElementLabelPropertiesDefinitionCollection(string objClass)
			: base(objClass)
		{
			Initialize();
		}

		private void Initialize()
		{
			PropDefinition prop;

			// Text is the only property defined here. Its resolver supplies a value only when the
			// bag has no stored Text.
			prop = new PropDefinition(DiagramElementLabel.PROP_TEXT, typeof (string));
			prop.Resolvers.Add(new TextDefaultResolver());
			Add(prop);				
		}

		class TextDefaultResolver: IDefaultResolver
		{
			/// <summary>
			/// An empty dependency list, so the resolver names no other properties.
			/// </summary>
			private static readonly string[] s_Deps = new string[]{};
   
			/// <summary>
			/// Succeeds only when the bag is a PropertyManager whose Owner is a label with both
			/// OwnerElement and OwnerProperty set. For example, a label bound to property P of
			/// element E returns E's current P and true. Otherwise it returns null and false.
			/// </summary>
			public bool GetDefaultValue (IPropertyBag properties, out object value)
			{
				PropertyManager manager = properties as PropertyManager;
				if (manager != null)
				{
					DiagramElementLabel label = manager.Owner as DiagramElementLabel;
					if (label != null)
					{
						DiagramElement ownerElement = label.OwnerElement;
						string ownerProperty = label.OwnerProperty;
						if (ownerElement != null && ownerProperty != null)
						{
							value = ownerElement.GetPropertyValue(ownerProperty);
							return true;
						}
					}
				}

				value = null;
				return false;
      		}
   
			public string[] GetDependencies ()
			{
				return s_Deps;
			}
		}
	}
}
