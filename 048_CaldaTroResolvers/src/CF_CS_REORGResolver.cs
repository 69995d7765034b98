/*
 * Resolves the CS_REORG choice and the settings that depend on it. CSHARPCFCS_REORGResolver offers
 * four values and defaults to Yes. GetValues sends each entry through IsValid, which restricts
 * Published and Subscribed according to MAIN_DBMS. The remaining resolvers in the file only decide
 * visibility: three show when CS_REORG is Published and eight when it is Subscribed. Each of them
 * returns CS_REORG from GetDependencies, because that is the only property its IsVisible reads.
 */
using System.Collections.Generic;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Combines a default, a validity rule and a fixed value list, and uses the validity rule to
	/// trim the list that GetValues returns.
	/// </summary>
	internal sealed class CSHARPCFCS_REORGResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// The default is the plain Yes entry. IsValid accepts Yes whatever MAIN_DBMS holds, so the
		/// filter never removes the default.
		/// </summary>
		public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		#endregion

		#region IValidResolver Members
		/// <summary>
		/// Only two values are restricted: Published needs MAIN_DBMS to match 12, and Subscribed
		/// needs it to match 17, where a zero TypedCompare result counts as a match. Yes, No and
		/// any other value fall through to true. Example: with MAIN_DBMS at 17, Published is
		/// rejected and Subscribed is accepted.
		/// </summary>
		public new bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "Published") == 0)
			{
				if (TypedCompare(propertyBag, "MAIN_DBMS", 12) != 0)
					return false;
			}
			else if (TypedCompare(propertyBag, value, "Subscribed") == 0)
			{
				if (TypedCompare(propertyBag, "MAIN_DBMS", 17) != 0)
					return false;
			}
			return true;
		}
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Pairs of value and label. The value is what IsValid tests and what CS_REORG holds, and
		/// the visibility resolvers below compare it with Published or Subscribed.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No"),
			new ValuesItem("Published", "Yes (published database)"),
			new ValuesItem("Subscribed", "Yes (subscribed database)")
		};

		/// <summary>
		/// Yes and No always pass the filter. Published and Subscribed appear only when MAIN_DBMS
		/// matches their number.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}
		/// <summary>
		/// Maps a label back to its stored value through the base lookup over m_values.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		/// <summary>
		/// Does the reverse of GetValueFromName, over the same table.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		/// <summary>
		/// Reports that the values are exclusive, so CS_REORG holds one of the four entries rather
		/// than a combination.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IDependentResolver Members

		/// <summary>
		/// MAIN_DBMS is the only other property that IsValid reads.
		/// </summary>
		static string[] m_dependencies = new string[]
		{
			"MAIN_DBMS"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Shown only while CS_REORG is Published. The two resolvers after it apply the same rule.
	/// </summary>
	internal sealed class CSHARPCFCS_PUB_DISTRResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any CS_REORG value other than Published hides this setting, including the Yes
			// default.
			if (TypedCompare(propertyBag, "CS_REORG", "Published") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		/// <summary>
		/// CS_REORG is the only property IsVisible compares.
		/// </summary>
		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	internal sealed class CSHARPCFCS_PUB_DISTR_USERResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Published") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	internal sealed class CSHARPCFCS_PUB_DISTR_PASSResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Published") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// Belongs to the Subscribed group and also supplies a fixed default address. It and the seven
	/// resolvers after it share the same visibility test.
	/// </summary>
	internal sealed class CSHARPCFCS_PUB_URLResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = @"http://publisher/sqlce/sscesa20.dll";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden unless CS_REORG is Subscribed. Under the Yes default, none of the Subscribed
			// settings show.
			if (TypedCompare(propertyBag, "CS_REORG", "Subscribed") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// Same Subscribed-only rule as the resolver above, with no default of its own.
	/// </summary>
	internal sealed class CSHARPCFCS_PUBLISHERResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Subscribed") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	internal sealed class CSHARPCFCS_PUB_DBResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Subscribed") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	internal sealed class CSHARPCFCS_PUB_NAMEResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Subscribed") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// Shown only for Subscribed, like the rest of this group, and CS_REORG is again its only
	/// dependency.
	/// </summary>
	internal sealed class CSHARPCFCS_PUB_INTUSERResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Subscribed") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	internal sealed class CSHARPCFCS_PUB_INTPASSResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Subscribed") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	internal sealed class CSHARPCFCS_PUB_USERResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Subscribed") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	internal sealed class CSHARPCFCS_PUB_PASSResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Subscribed") != 0)
				return false;

			return true;
		}

		#region IDependentResolver Members

		static string[] m_dependencies = new string[]
		{
			"CS_REORG"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
