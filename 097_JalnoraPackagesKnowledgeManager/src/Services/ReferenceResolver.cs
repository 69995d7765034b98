/*
 * Resolves object and attribute names during import using an index of the import file's attribute
 * elements. When the static ImportResolver is set, object and attribute-id lookups are handed to
 * it. Otherwise an attribute id comes from the model, or the attribute is built from its XML,
 * saved and then numbered. ImportResolver is shared by all instances, so setting it changes every
 * resolver.
 */
using System;
using Jalnora.Udm.Framework;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using Mvp.Xml.Common.XPath;
using Jalnora.Common.Helpers.Xml;
using System.Xml.XPath;
using CaldaTro.Common;
using Jalnora.Packages.KnowledgeManager.Resources;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.KnowledgeManager.Services
{
	internal class ReferenceResolver : IReferenceResolver
	{
		/// <summary>
		/// Index over the file's attribute elements, queried through the key named attribute with
		/// an attribute name.
		/// </summary>
		private readonly IndexingXPathNavigator m_AttIdx;

		public ReferenceResolver(IndexingXPathNavigator attIdx)
		{
			m_AttIdx = attIdx;
		}

		public static ItemResolver ImportResolver;

		/// <summary>
		/// The method calls GetKBObject method of the import resolver to resolve the object by name, it serves the 
		/// purpose when we have cyclic references between groups, tables or structures when resolving the references.
		/// </summary>
		public KBObject GetKBObject(KBModel model, Module fromModule, Guid objType, string objName)
		{
			if (ImportResolver != null)
				return ImportResolver.GetKBObject(model, fromModule, objType, objName);
			return null;
		}

		public int GetAttributeFromName(KBModel model, string attName)
		{
			if (ImportResolver != null)
				return ImportResolver.GetAttributeFromName(model, attName);

			EntityKey key = Attribute.GetKey(model, attName);
			// A key whose Id is 0 counts as not found, the same as a null key.
			if (key != null && key.Id != 0)
				return key.Id;

			XPathNodeIterator it = m_AttIdx.Select("key('attribute', '" + attName + "')");

			if (!it.MoveNext())
			{
				throw new GxException(Messages.FormatMEAttNotFound(attName));
			}

			// Here ImportResolver is null, so the attribute is read without a resolver; saving it
			// means later lookups find it in the model.
			Attribute att = Attribute.Create(model);
			OutputMessages output = new OutputMessages();
			Attribute_KMFuncs.ReadFrom(it.Current, model, att, ImportOptions.Default, ImportResolver, output);
			att.Save();
			return att.Id;
		}

		public KBObject GetAttribute(KBModel model, string attName)
		{
			// Only the model is searched, not the file index or ImportResolver.
			return Attribute.Get(model, attName);
		}
	}
}
