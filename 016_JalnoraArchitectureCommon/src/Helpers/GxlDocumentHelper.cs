/*
 * Keeps an XML file on disk as a flat list of object entries under one root element. Each entry
 * holds type, id and guid attributes, name and title children, optional topic id and number
 * children, and a nested list of variables. The constructor either loads the existing file or
 * starts an empty document, and stores the root node in a field that every later add, remove and
 * query works from. Element and attribute names come from shared constants that are used both to
 * write nodes and as XPath queries. Save writes to the file name, and Dispose saves too, so a
 * using block persists the changes.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Collections.Generic;

namespace Jalnora.Architecture.Common.Helpers
{
	public class GxlDocumentHelper: IDisposable
	{
		#region Constructors

		public GxlDocumentHelper(string fileName)
			: this(fileName, false) { }
			
		/// <summary>
		/// When overwrite is true or the file does not exist, an empty document is started, and the
		/// next save replaces any existing file.
		/// </summary>
		public GxlDocumentHelper(string fileName, bool overwrite)
		{
			FileName = fileName;
			Initialize(overwrite);
		}

		#endregion

		#region Properties

		public string FileName
		{
			get { return m_FileName; }
			private set { m_FileName = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Appends a new Object element at the end of the root without looking for an entry with
		/// the same type and id, so calling this twice gives two entries.
		/// </summary>
		public XmlNode AddNode(Entity entity, string title)
		{
			XmlNode nodeObj = CreateElement(XTObject, m_Root);
			SetAttribute(nodeObj, XTAType, entity.Type.ToString());
			SetAttribute(nodeObj, XTAId, entity.Id.ToString());
			SetAttribute(nodeObj, XTAGuid, entity.Guid.ToString());
			CreateElement(XTObjName, nodeObj).InnerText = entity.Name;
			CreateElement(XTObjTitle, nodeObj).InnerText = title;
			return nodeObj;
		}

		/// <summary>
		/// No id attribute is written here, so GetObjectKey returns null for such nodes and
		/// IsDefined cannot find them.
		/// </summary>
		public XmlNode AddNode(IExportItem item, string title)
		{
			XmlNode nodeObj = CreateElement(XTObject, m_Root);
			SetAttribute(nodeObj, XTAType, item.Type.ToString());
			SetAttribute(nodeObj, XTAGuid, item.Guid.ToString());
			CreateElement(XTObjName, nodeObj).InnerText = item.DisplayName;
			CreateElement(XTObjTitle, nodeObj).InnerText = title;
			return nodeObj;
		}

		public XmlNode AddNode(KBObject obj, string title, string topicId, long topicNum)
		{
			return AddNode(obj, title, topicId, topicNum, false);
		}

		readonly string XQObjectId = string.Format("{0}[@{1}='{{0}}' and @{2}='{{1}}']",
			XTObject, XTAType, XTAId);
		/// <summary>
		/// Returns the first Object child whose type and id attributes equal the object's Type and
		/// Id as strings, or null when none matches.
		/// </summary>
		XmlNode IsDefined(KBObject obj)
		{
			return m_Root.SelectSingleNode(string.Format(XQObjectId,
				obj.Type, obj.Id));
		}

		/// <summary>
		/// Only the first match is removed, so one call removes one of several duplicate entries.
		/// </summary>
		public void RemoveNode(KBObject obj)
		{
			XmlNode node = IsDefined(obj);
			if ( node != null)
				m_Root.RemoveChild(node);			
		}

		/// <summary>
		/// With overwrite, the old entry is removed and the new one is appended at the end, so the
		/// entry moves to the last position. A topic number of 0 or less writes no TopicNumber
		/// element.
		/// </summary>
		public XmlNode AddNode(KBObject obj, string title, string topicId, long topicNum, bool overwrite)
		{
			if(overwrite)
				RemoveNode(obj);

			XmlNode nodeObj = AddNode((Entity)obj, title);
			if (!String.IsNullOrEmpty(topicId))
				CreateElement(XTTopicId, nodeObj).InnerText = topicId;

			if (topicNum > 0)
				CreateElement(XTTopicNum, nodeObj).InnerText = topicNum.ToString();
			return nodeObj;
		}

		readonly string XQVariableId = string.Format("{0}[@id='{{0}}']",
			XTVariable);
		/// <summary>
		/// Variables live under a single Variables child of parent, which is created when absent.
		/// With overwrite, the first Variable whose id equals varId is removed before the new one
		/// is appended; without it, a second entry with the same id is added. The title is stored
		/// as Description.
		/// </summary>
		public XmlNode AddVariableNode(XmlNode parent, int varId, string name, string title, string topicId,
			long topicNum, bool overwrite)
		{
			XmlNode nodesVars = parent.SelectSingleNode(XTVariables);
			XmlNode nodeVar = null;
			if (nodesVars != null)
			{
				if (overwrite)
				{
					nodeVar = nodesVars.SelectSingleNode(string.Format(XQVariableId, varId));
					if (nodeVar != null)
					{
						nodesVars.RemoveChild(nodeVar);
						nodeVar = null;
					}
				}
			}
			if(nodesVars == null)
				nodesVars = CreateElement(XTVariables, parent);

			nodeVar = CreateElement(XTVariable, nodesVars);
			SetAttribute(nodeVar, XTAId, varId.ToString());
			CreateElement(XTName, nodeVar).InnerText = name;
			CreateElement(XTDescription, nodeVar).InnerText = title;

			if (!String.IsNullOrEmpty(topicId))
				CreateElement(XTTopicId, nodeVar).InnerText = topicId;

			if (topicNum > 0)
				CreateElement(XTTopicNum, nodeVar).InnerText = topicNum.ToString();
			return nodeVar;
		}

		/// <summary>
		/// Yields only direct Object children of the root, in document order.
		/// </summary>
		public IEnumerable<XmlNode> GetObjects()
		{
			foreach (XmlNode node in m_Root.SelectNodes(XTObject))
				yield return node;
		}

		readonly string XQVariables = string.Format("{0}/{1}", XTVariables, XTVariable);
		public IEnumerable<XmlNode> GetObjectVariables(XmlNode objNode)
		{
			foreach (XmlNode node in objNode.SelectNodes(XQVariables))
			{
				yield return node;
			}
		}

		public void Save()
		{
			m_Document.Save(FileName);
		}

		public int GetObjectsCount()
		{
			XmlNodeList lst = m_Root.SelectNodes(XTObject);
			if (lst != null)
				return lst.Count;

			return 0;
		}

		/// <summary>
		/// Returns null when the type or id attribute is missing or the id is not an integer;
		/// id="12" gives the key (type, 12). A type value that is not a valid Guid makes the Guid
		/// constructor throw instead.
		/// </summary>
		public EntityKey GetObjectKey(XmlNode objNode)
		{
			string value = GetAttributeValue(objNode, XTAType);
			if (String.IsNullOrEmpty(value))
				return null;

			Guid type = new Guid(value);
			value = GetAttributeValue(objNode, XTAId);
			if (String.IsNullOrEmpty(value))
				return null;

			int id;
			if (!int.TryParse(value, out id))
				return null;
			return new EntityKey(type, id);
		}

		/// <summary>
		/// Returns Guid.Empty when the guid attribute is absent or empty.
		/// </summary>
		public Guid GetObjectGuid(XmlNode objNode)
		{
			string value = GetAttributeValue(objNode, XTAGuid);
			if (!String.IsNullOrEmpty(value))
				return new Guid(value);
			return Guid.Empty;
		}

		/// <summary>
		/// Returns true only when a non-empty ObjName exists. type can still be filled in when the
		/// result is false, and a null node gives false with both outputs cleared.
		/// </summary>
		public bool GetObjectTypeName(XmlNode objNode, out Guid type, out string name)
		{
			bool retVal = false;
			type = Guid.Empty;
			name = null;
			if (objNode != null)
			{
				string tmp = GetAttributeValue(objNode, XTAType);
				if (!String.IsNullOrEmpty(tmp))
					type = new Guid(tmp);

				tmp = GetInnerText(objNode, XTObjName);
				if (!String.IsNullOrEmpty(tmp))
				{
					name = tmp;
					retVal = true;
				}
			}
			return retVal;
		}

		/// <summary>
		/// An explicit HelpFileName child wins. Otherwise the topic id is combined with kbPath, so
		/// topic "T12" gives Path.Combine(kbPath, "T12.htm"). Returns null or empty when neither
		/// exists.
		/// </summary>
		public string GetHelpFileName(XmlNode node, string kbPath)
		{
			string helpFile = GetInnerText(node, XTHelpFileName);
			if (String.IsNullOrEmpty(helpFile))
			{
				string topicId = GetInnerText(node, XTTopicId);
				if (!String.IsNullOrEmpty(topicId))
					helpFile = Path.Combine(kbPath, topicId + ".htm");
			}
			return helpFile;
		}

		/// <summary>
		/// Either output is null when its child element is absent.
		/// </summary>
		public static void GetTopicInfo(XmlNode node, out string topicId, out string topicNum)
		{
			topicId = GetInnerText(node, XTTopicId);
			topicNum = GetInnerText(node, XTTopicNum);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Elements must come from m_Document to be appended to its nodes. A null parent leaves the
		/// new element detached.
		/// </summary>
		XmlNode CreateElement(string name, XmlNode parent)
		{
			XmlNode node = m_Document.CreateElement(name);
			if (parent != null)				
				parent.AppendChild(node);			
			return node;
		}

		static string GetInnerText(XmlNode node, string query)
		{
			XmlNode n = node.SelectSingleNode(query);
			if (n != null)
				return n.InnerText;
			return null;
		}

		/// <summary>
		/// Reuses an existing attribute, so the value is replaced rather than duplicated.
		/// </summary>
		void SetAttribute(XmlNode node, string name, string value)
		{
			XmlAttribute attr = node.Attributes[name];
			if (attr == null)
			{
				attr = m_Document.CreateAttribute(name);
				node.Attributes.Append(attr);
			}
			attr.Value = value;
		}

		string GetAttributeValue(XmlNode node, string name)
		{
			XmlAttribute attr = node.Attributes[name];
			if (attr == null)
				return null;
			return attr.Value;
		}

		/// <summary>
		/// Clearing XmlResolver before Load stops the loader from resolving external resources such
		/// as DTDs. A loaded file must have a top-level Objects element, otherwise GxException is
		/// thrown. A new document gets its XML declaration before the root is appended.
		/// </summary>
		void Initialize(bool overwrite)
		{
			if (File.Exists(FileName) && !overwrite)
			{
				m_Document.XmlResolver = null;
				m_Document.Load(FileName);
				m_Root = m_Document.SelectSingleNode(XTObjects);
				if (m_Root == null)
					throw new GxException(string.Format("Cannot find root node '{0}' in file '{1}'",
						XTObjects, FileName));
			}
			else
			{
				m_Document.AppendChild(m_Document.CreateProcessingInstruction("xml", "version='1.0' encoding='utf-8'"));
				m_Root = m_Document.CreateElement(XTObjects);
				m_Document.AppendChild(m_Root);
			}
		}

		/// <summary>
		/// These names are used both to create nodes and as XPath queries relative to the root or
		/// to an object node.
		/// </summary>
		const string XTObjects = "Objects";
		const string XTObject = "Object";
		const string XTObjClass = "ObjCls";
		const string XTObjId = "ObjId";
		const string XTObjName = "ObjName";
		const string XTObjShortName = "ObjShortName";
		const string XTObjTitle = "ObjTitle";
		const string XTObjList = "ObjectsList";
		const string XTVariables = "Variables";
		const string XTVariable = "Variable";
		const string XTTopicId = "TopicId";
		const string XTTopicNum = "TopicNumber";
		const string XTHelpFileName = "HelpFileName";
		const string XTName = "Name";
		const string XTDescription = "Description";

		const string XTAType = "type";
		const string XTAId = "id";
		const string XTAGuid = "guid";

		string m_FileName;
		/// <summary>
		/// Created with the instance and never replaced, so every method works on this one
		/// document.
		/// </summary>
		XmlDocument m_Document = new XmlDocument();
		XmlNode m_Root;

		#endregion

		#region IDisposable

		/// <summary>
		/// Saves on every call, so disposing rewrites the file even when nothing changed.
		/// </summary>
		public void Dispose()
		{
			if (m_Document != null)
				m_Document.Save(FileName);
		}

		#endregion
	}
}
