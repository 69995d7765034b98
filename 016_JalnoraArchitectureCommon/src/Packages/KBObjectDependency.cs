/*
 * Models a reference to a package object, written as a Reference element. Package, type and id
 * become attributes, properties become a string dictionary, and each dependant object becomes a
 * DependantObject element with GUID and Name attributes. Parse rebuilds package, type, id and
 * properties from XML but reads no dependant objects; those are filled through AddDependantObject
 * or setDependantObjects.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Xml;

namespace Jalnora.Architecture.Common.Packages
{
	[KmwElement(Name = MAIN_TAG)]
	public class KBObjectDependency
	{
		public const string MAIN_TAG = "Reference";
		private Guid m_Package;
		private readonly string m_Type;
		private readonly string m_Id;
		private Dictionary<string, string> m_Properties;
		private List<DependantObject> m_DependantObjects = new List<DependantObject>();

		public KBObjectDependency(string type, string id, params KeyValuePair<string, string>[] properties)
		{
			m_Type = type;
			m_Id = id;

			// The pairs are copied into a new dictionary; when a key repeats, the last value wins.
			m_Properties = new Dictionary<string, string>();
			foreach (KeyValuePair<string, string> kvp in properties)
			{
				m_Properties[kvp.Key] = kvp.Value;
			}
		}

		public string Key
		{
			// For example, type Procedure and id 12 give the package GUID text followed by
			// :Procedure:12.
			get { return string.Format("{0}:{1}:{2}", Package, Type, Id); }
		}

		[KmwElement(Type = KmwElementType.Attribute)]
		public Guid Package
		{
			get { return m_Package; }
			set { m_Package = value; }
		}


		[KmwElement(Type = KmwElementType.Attribute)]
		public string Type
		{
			get { return m_Type; }
		}


		[KmwElement(Type = KmwElementType.Attribute)]
		public string Id
		{
			get { return m_Id; }
		}

		[KmwElement(CustomSerializerType = typeof(KmwDictionarySerializer))]
		public Dictionary<string, string> Properties
		{
			get { return m_Properties; }
		}


		public static KBObjectDependency Parse(XPathNavigator navigator)
		{
			// The paths are absolute, so Reference must be the root element of the navigator's
			// document.
			string package = XPathNavHelper.ReadStr(navigator, "/" + MAIN_TAG + "/@Package");
			string type = XPathNavHelper.ReadStr(navigator, "/" + MAIN_TAG + "/@Type");
			string id = XPathNavHelper.ReadStr(navigator, "/" + MAIN_TAG + "/@Id");
			
			KBObjectDependency ret = new KBObjectDependency(type, id);
			// new Guid throws FormatException when the Package attribute is not GUID text.
			ret.Package = new Guid(package);
			
			KmwDictionarySerializer.Deserialize<string, string>(ret, "Properties", navigator, ret.Properties);

			return ret;
		}

		public void AddDependantObject(Guid objGuid, string objName)
		{
			m_DependantObjects.Add(new DependantObject(objGuid, objName));
		}

		[KmwCollection()]
		public IEnumerable<DependantObject> DependantObjects
		{
			get { return m_DependantObjects; }			
		}

		public void setDependantObjects(List<DependantObject> list)
		{
			// The list itself is kept, not copied, so later AddDependantObject calls append to the
			// caller's list.
			m_DependantObjects = list;
		}
	}

	[KmwElement(Name = KM_NAME)]
	public sealed class DependantObject
	{
		public const string KM_NAME = "DependantObject";

		public const string KM_GUID = "GUID";


		public const string KM_OBJECT_NAME = "Name";

		public DependantObject(Guid guid, string name) {
			Guid = guid;
			Name = name;
		}


		[KmwElement(Name = KM_GUID, Type = KmwElementType.Attribute)]
		public Guid Guid { get; set; }


		[KmwElement(Name = KM_OBJECT_NAME, Type = KmwElementType.Attribute)]
		public string Name { get; set; }
	}
}
