using System;
using Jalnora.Udm.Framework;
using System.Collections.Generic;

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
	/// Resolves names directly against the model; the items passed to the constructor are not kept.
	/// </summary>
	public class ItemResolver : IReferenceResolver
	{
		public ItemResolver(IEnumerable<IExportItem> items)
		{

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
			return KBObject.ResolveName(fromModule, objType, objName);
		}

		public KBObject GetAttribute(KBModel model, string attName)
		{
			return GetKBObject(model, model.RootModule, ObjClass.Attribute, attName);
		}
	}
}
