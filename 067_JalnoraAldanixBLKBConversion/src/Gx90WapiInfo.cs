/*
 * Loads a catalogue of workflow data types from an XML stream into an index keyed by id.
 * LoadFromXml clears the index and builds one Gx90WapiDataType per /GenexusTypes/GenexusType node.
 * A property takes its type from the parameter of its Binding/GxObject entries. A method splits
 * its in and out parameters. LoadMemberType reduces a WorkflowCollection to its item type name
 * with IsCollection set.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace Jalnora.Aldanix.BL.KBConversion
{
	public class Gx90WapiInfo
	{
		private Dictionary<int, Gx90WapiDataType> m_DataTypesIndex;

		/// <summary>
		/// Keyed by each type's ID element value; created on first access.
		/// </summary>
		public IDictionary<int, Gx90WapiDataType> DataTypes
		{
			get
			{
				if (m_DataTypesIndex == null)
				{
					m_DataTypesIndex = new Dictionary<int, Gx90WapiDataType>();
				}

				return m_DataTypesIndex;
			}
		}

		/// <summary>
		/// Clearing first makes each load replace the previous content; a repeated ID later in the
		/// file overwrites the earlier type.
		/// </summary>
		public void LoadFromXml(Stream xmlStream)
		{
			DataTypes.Clear();

			XmlDocument doc = new XmlDocument();
			// With no resolver, external entities and DTDs are not fetched while loading.
			doc.XmlResolver = null;
			doc.Load(xmlStream);

			Gx90WapiDataType wapi;

			foreach (XmlNode wapiNode in doc.SelectNodes("/GenexusTypes/GenexusType"))
			{
				wapi = LoadDataTypeInfo(wapiNode);
				DataTypes[wapi.SpecId] = wapi;
			}
		}

		/// <summary>
		/// Name and ID must be present; a non-numeric ID makes int.Parse throw FormatException.
		/// Repeated property or method names keep the last one read.
		/// </summary>
		private Gx90WapiDataType LoadDataTypeInfo(XmlNode Wapi)
		{
			Gx90WapiDataType info = new Gx90WapiDataType();
			info = new Gx90WapiDataType();

			XmlElement xmlItem;
			xmlItem = (XmlElement)Wapi.SelectSingleNode("Name");
			info.Name = xmlItem.InnerText;
			xmlItem = (XmlElement)Wapi.SelectSingleNode("ID");
			info.SpecId = int.Parse(xmlItem.InnerText);

			Gx90WapiProperty prop;

			foreach (XmlNode propertyNode in Wapi.SelectNodes("Properties/Property"))
			{
				prop = LoadPropertyInfo(propertyNode);
				info.Properties[prop.Name] = prop;
			}

			Gx90WapiMethod method;

			foreach (XmlNode methodNode in Wapi.SelectNodes("Methods/Method"))
			{
				method = LoadMethodInfo(methodNode);
				info.Methods[method.Name] = method;
			}

			return info;
		}

		private Gx90WapiProperty LoadPropertyInfo(XmlNode propertyNode)
		{
			Gx90WapiProperty prop = new Gx90WapiProperty();
			prop.Name = propertyNode.SelectSingleNode("Name").InnerText;

			XmlNode class_;
			// With several bindings, such as a get and a set, CanRead and CanWrite accumulate but
			// Type comes from the last binding.
			foreach (XmlNode bindingNode in propertyNode.SelectNodes("Binding/GxObject"))
			{
				class_ = bindingNode.SelectSingleNode("Class");
				if (class_.InnerText == "get") prop.CanRead = true;
				if (class_.InnerText == "set") prop.CanWrite = true;
				prop.Type = LoadMemberType(bindingNode.SelectSingleNode("Parameters/Parameter"));
			}

			return prop;
		}

		private Gx90WapiMemberType LoadMemberType(XmlNode memberNode)
		{
			Gx90WapiMemberType memberType = new Gx90WapiMemberType();

			string memberTypeName = memberNode.SelectSingleNode("Type/Name").InnerText;

			// Example: Type/Name WorkflowCollection with ItemType/Name WorkflowUser yields Type
			// "WorkflowUser" and IsCollection true. The check is exact and case-sensitive.
			if (memberTypeName == "WorkflowCollection")
			{
				memberType.IsCollection = true;
				memberType.Type = memberNode.SelectSingleNode("ItemType/Name").InnerText;
			}
			else
			{
				memberType.Type = memberTypeName;
				memberType.IsCollection = false;
			}
			return memberType;
		}

		private Gx90WapiMethod LoadMethodInfo(XmlNode methodNode)
		{
			Gx90WapiMethod meth = new Gx90WapiMethod();
			meth.Name = methodNode.SelectSingleNode("Name").InnerText;

			Gx90WapiMemberType param;
			foreach (XmlNode paramNode in methodNode.SelectNodes("GxObject/Parameters/Parameter[Class='in']"))
			{
				param = LoadMemberType(paramNode);
				meth.InputParametersTypes.Add(param);
			}

			// Out parameters of type WorkflowError only set ReturnsError. The last other out
			// parameter becomes ReturnType, which stays null if there is none.
			foreach (XmlNode paramNode in methodNode.SelectNodes("GxObject/Parameters/Parameter[Class='out']"))
			{
				param = LoadMemberType(paramNode);
				if (param.Type == "WorkflowError")
				{
					meth.ReturnsError = true;
				}
				else
				{
					meth.ReturnType = param;
				}
			}

			return meth;
		}
	}

}
