/*
 * Holds an arbitrary object as the part's XML content and converts it to and from bytes using the
 * Jalnora helper Convert methods. Setting the property raises a change notification only when the
 * new reference differs. Loading from bytes assigns the field directly, so no notification is
 * raised.
 */
using Jalnora.Common.Helpers;
using System;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts
{
	[KBObjectPartDescriptor("Xml", 
		"CaldaTro.Common.Resources.Images, XmlPart")]
	[System.Runtime.InteropServices.Guid("9C2AA9DE-8FC4-4b6b-AE02-8DB4FA48976A")]
	public class XmlPart : KBObjectPart, IXmlSource
	{
		#region Constructor
		public XmlPart(KBObject kbObject)
			: this(typeof(XmlPart).GUID, kbObject)
		{
		}

		protected XmlPart(Guid partGuid, KBObject kbObject)
			: base(partGuid, kbObject)
		{
		}
		#endregion

		#region Public Members
		private object m_XmlDocument;
		public object XmlDocument
		{
			get
			{
				return m_XmlDocument;
			}
			set
			{
				object oldValue = m_XmlDocument;
				m_XmlDocument = value;
				// Object != compares references here, so an equal but distinct instance still
				// raises the event.
				if (oldValue != value)
				{
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "XmlDocument", value, oldValue, null));
				}
			}
		}
		#endregion		
		
		#region Serialization
		protected override byte[] SerializeData()
		{
            return Jalnora.Common.Helpers.Convert.ToByteArray(m_XmlDocument, this);
		}

		protected override void DeserializeData(byte[] data)
		{
            m_XmlDocument = Jalnora.Common.Helpers.Convert.ToSerializableObject(data, this);
		}
		#endregion
	}
}
