using System;
using Jalnora.Udm.Framework;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Packages.KnowledgeManager.Services.ExportItems;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Helpers.Xml;
using Mvp.Xml.Common.XPath;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.KnowledgeManager.Services
{
	/// <summary>
	/// Resolves names against the model, then against the items of the file being imported.
	/// </summary>
	public class ItemResolver : IReferenceResolver
	{
		private readonly IEnumerable<IExportItem> m_Items;

		public ItemResolver(IEnumerable<IExportItem> items)
		{
			m_Items = items;
		}


		public int GetAttributeFromName(KBModel model, string attName)
		{
			EntityKey key = Attribute.GetKey(model, attName);
			if (key != null)
				return key.Id;
			// 0 means the attribute does not exist.
			return 0;
		}

		public KBObject GetKBObject(KBModel model, Module fromModule, Guid objType, string objName)
		{
			// An object of the file not saved yet (one that an object before it calls) answers with its header, found by
			// the name as KBObject.ResolveName takes it: its last part the object's name, the rest the end of its module's
			// name (whole parts of it), one in the calling module first.
			QualifiedName name = new QualifiedName(objType, objName);
			string fromModuleName = new QualifiedName(fromModule, string.Empty).ModuleName;
			return KBObject.ResolveName(fromModule, objType, objName) ?? m_Items.Where(item => !(item is DeleteObjectItem) && (objType == Guid.Empty || item.Type == objType)
				&& string.Equals(item.QualifiedName.ObjectName, name.ObjectName, StringComparison.OrdinalIgnoreCase) && (name.ModuleName.Length == 0 || item.QualifiedName.ModuleName.Equals(name.ModuleName, StringComparison.InvariantCultureIgnoreCase)
				|| item.QualifiedName.ModuleName.EndsWith("." + name.ModuleName, StringComparison.InvariantCultureIgnoreCase)))
				.OrderBy(item => !string.Equals(item.QualifiedName.ModuleName, fromModuleName, StringComparison.OrdinalIgnoreCase)).Select(item => item.Object).FirstOrDefault(obj => obj != null);
		}

		public KBObject GetAttribute(KBModel model, string attName)
		{
			return GetKBObject(model, model.RootModule, ObjClass.Attribute, attName);
		}
	}
}
