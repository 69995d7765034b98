namespace CaldaTro.Common.CustomTypes
{
	using System;
	using System.ComponentModel;

	using Jalnora.Common.Properties;
	using Jalnora.Common.Helpers;

	using CaldaTro.Common.Objects;
	using Jalnora.Udm.Framework;
	using Jalnora.Architecture.Common.Objects;
using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Esta clase representa un atributo basado en un dominio; el mismo puede ser
	/// redefinido por un atributo
	/// 
	/// Lo que se serializa en el XML es el toString, por lo cual para poner un valor hay
	/// que usar el constructor con el parser
	/// </summary>
	[TypeConverter(typeof(BasedOnReferenceConverter))]
	public class BasedOnReference: ILoadFromXml
	{
		/// <summary>
		/// A null key leaves both key and name null, which reads as "(none)".
		/// </summary>
		public BasedOnReference(EntityKey basedOn) :
			this(basedOn, (string)null)
		{}

		public BasedOnReference(EntityKey basedOn, string objname)
		{
			if (basedOn != null)
			{
				m_ObjKey = basedOn;
				m_ObjName = objname;
			}
		}

		private EntityKey m_ObjKey;
		public EntityKey ObjKey
		{
			get { return m_ObjKey; }
		}

		private string m_ObjName;
		public string ObjName
		{
			get { return m_ObjName; }
		}

		/// <summary>
		/// SDT and SDT item keys both read as "Structure"; unknown types give the type GUID.
		/// </summary>
		public string BasedOn
		{
			get
			{
				if (ObjKey == null)
				{
					return "(none)";
				}
				else
				{
					if (ObjKey.Type.Feel == ObjClass.Domain.Feel)
						return "Domain";
					if (ObjKey.Type.Feel == ObjClass.Attribute.Feel)
						return "Attribute";

					if (ObjKey.Type.Feel == ObjClass.SDT.Feel)
						return "Structure";
					if (ObjKey.Type.Feel == ObjClass.SDTItem.Feel)
						return "Structure";

					return ObjKey.Type.GUID.ToString();
				}
			}
		}

		public override  string ToString()
		{
			if (ObjKey == null)
				return "(none)";
			return ObjKey.Id.ToString();
		}

		/// <summary>
		/// Compares only key id and type; the name is ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != typeof(BasedOnReference))
				return false;
			BasedOnReference basedOn = (BasedOnReference)obj;

			if (basedOn.ObjKey == null || ObjKey == null)
				return basedOn.ObjKey == ObjKey;

			return ((basedOn.ObjKey.Id == ObjKey.Id) && (basedOn.ObjKey.Type == ObjKey.Type));
		}

		/// <summary>
		/// Hashes the key id, matching Equals; a reference without a key hashes to zero.
		/// </summary>
		public override int GetHashCode()
		{
			if (ObjKey == null)
				return 0;
			return ObjKey.Id.GetHashCode();
		}

		#region ILoadFromXml Members

		public string LoadFromXmlAttribute
		{
			get { return "basedon"; }
		}

		/// <summary>
		/// The element text holds a serialized BasedOnReference, whose key and name are copied in;
		/// a null result leaves this one unchanged.
		/// </summary>
		public void LoadFromXml(System.Xml.XmlNode elem)
		{
			XmlReader reader = XmlReader.Create(new System.IO.StringReader(elem.InnerText));
			XmlSerializer xsz = new XmlSerializer(typeof(BasedOnReference));
			LoadFromXml(xsz.Deserialize(reader) as BasedOnReference);
		}

		private void LoadFromXml(BasedOnReference basedOn)
		{
			if (basedOn == null)
				return;

			m_ObjKey = basedOn.ObjKey;
			m_ObjName = basedOn.ObjName;
		}

		#endregion

	}
}
