/*
 * Computes a KB category's members. When the category has no query and a single
 * "main_program=value" property filter, it asks the model for objects by property value. Otherwise
 * it runs the full-text search and resolves each result URI into a KBObject. ContainsMember tries
 * the same fast path before enumerating.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Udm.Framework;
using System.Globalization;
using Jalnora.Common.Properties;
using CaldaTro.Common.Wiki;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Packages.FullTextSearch.Workers;

namespace Jalnora.Packages.FullTextSearch
{
	public class DynamicMemberProvider : IDynamicMemberProvider
	{
		#region IDynamicMemberProvider Members

		/// <summary>
		/// Members are yielded lazily, so the model lookup or search runs again on each
		/// enumeration.
		/// </summary>
		public IEnumerable<KBObject> GetDynamicMembers(KBCategory category)
		{
			string propName;
			string value;
			if (IsOptimizablePropQuery(category, out propName, out value))
			{
				IEnumerable<KBObject> list = category.Model.Objects.GetByPropertyValue(propName, value);
				foreach (KBObject kbObject in list)
				{
					//Filter the wiki pages explicitly
					if (kbObject is WikiPageKBObject && propName == "IsMain")
						continue;
					yield return kbObject;
				}
			}
			else
			{
				object q = category.GetPropertyValue("Query");
				object filter = category.GetPropertyValue("Properties");
				string query = q != null ? q.ToString() : String.Empty;
				string propertyFilter = filter != null ? filter.ToString() : String.Empty;

				// With neither a query nor a property filter, the category yields nothing.
				if (query.Length > 0 || propertyFilter.Length > 0)
				{
					IList<IResultItem> items = BLServices.Search.Search(category);
					string categoryObjectUri = string.Format(CultureInfo.InvariantCulture, "{0},{1}",
						category.Type.ToString().ToLower(CultureInfo.InvariantCulture),
						category.Id.ToString(CultureInfo.InvariantCulture));
					foreach (IResultItem item in items)
					{
						// Skips the category's own result, whose URI is its lowercased type and id
						// joined by a comma.
						if (item.ObjUri == categoryObjectUri)
							continue;

						string[] arObjectUriParts = item.ObjUri.Split(',');
						// A two-part URI is "guid,id"; a longer one has one leading part, so an
						// offset of 1 reads the guid from parts[1] and the id from parts[2].
						// Results with non-numeric ids are skipped.
						int offset = arObjectUriParts.Length == 2 ? 0 : 1;
						int objId;
						if (int.TryParse(arObjectUriParts[1 + offset], out objId))
						{
							KBObject kbObject = KBObject.Get(category.Model, new EntityKey(new Guid(arObjectUriParts[offset]), objId));
							if (kbObject != null)
							{
								//Filter the wiki pages explicitly
								if (kbObject is WikiPageKBObject && propName == "IsMain")
									continue;
								yield return kbObject;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// On the fast path, a non-null stored value is compared case-insensitively under the
		/// invariant culture. A null value falls through to a full enumeration checked by
		/// reference.
		/// </summary>
		bool IDynamicMemberProvider.ContainsMember(KBCategory category, KBObject kbObject)
		{
			string propName;
			string sValue;

			if (IsOptimizablePropQuery(category, out propName, out sValue))
			{
				object value = kbObject.GetStoredPropertyValue(propName);
				if (value != null)
					return StringComparer.InvariantCultureIgnoreCase.Equals(value.ToString(), sValue);
			}

			foreach (KBObject kbo in GetDynamicMembers(category))
			{
				if (kbo == kbObject)
					return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Succeeds only with an empty query and a filter of exactly one "name=value" pair whose
		/// name is main_program and maps to a property name. For example, "a=b=c" splits into three
		/// parts and is rejected.
		/// </summary>
		internal static bool IsOptimizablePropQuery(KBCategory category, out string propName, out string value)
		{
			propName = String.Empty;
			value = String.Empty;

			if (!String.IsNullOrEmpty(category.Query) || String.IsNullOrEmpty(category.PropertiesFilter))
				return false;

			string[] parts = category.PropertiesFilter.Split('=');
			if (parts.Length != 2)
				return false;
			if (!IsOptimizableProperty(parts[0]))
				return false;

			string propNameTemp = SearchableProperties.Instance.GetPropertyNameFromSearchableName(parts[0]);
			if (String.IsNullOrEmpty(propNameTemp))
				return false;

			propName = propNameTemp;
			value = parts[1];
			return true;
		}

		private static bool IsOptimizableProperty(string propName)
		{
			return (propName == "main_program");
		}
	}
}
