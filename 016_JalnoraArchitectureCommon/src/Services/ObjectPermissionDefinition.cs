/*
 * Builds a permission's name and description from a base name, an optional suffix, a basic type
 * and a category, all fixed at construction. For example, ("Invoice", "Invoice", "Item", Insert,
 * Service, "Pgm") gives the name "invoice_Services_Item_Insert", the description "Invoice Services
 * Item Insert" and the program name "pgm".
 */
using System;
using System.Text;

namespace Jalnora.Architecture.Common.Services
{
	public class ObjectPermissionDefinition
	{
		public enum BasicType
		{
			/// <summary>
			/// Not applicable
			/// </summary>
			NA,
			/// <summary>
			/// Execute permission basic type
			/// </summary>
			Execute,
			/// <summary>
			/// Insert permission basic type
			/// </summary>
			Insert,
			/// <summary>
			/// Delete permission basic type
			/// </summary>
			Delete,
			/// <summary>
			/// Update permission basic type
			/// </summary>
			Update,
		// Names the callers also use (values of their own).
		All = 1000,
		Create = 1001,
	};

		public enum CategoryType
		{
			Default,
			Service,
		// Names the callers also use (values of their own).
		Interface = 1000,
	};

		/// <summary>
		/// Shorthand for an Execute permission with no suffix in the Default category.
		/// </summary>
		public ObjectPermissionDefinition (String prmName, String prmDescription, String pgmName)
			: this(prmName, prmDescription, BasicType.Execute, pgmName)
		{
		}

		public ObjectPermissionDefinition(String prmName, String prmDescription, BasicType type, String pgmName)
			: this(prmName, prmDescription, (String)null, type, CategoryType.Default, pgmName)
        {
        }

		public ObjectPermissionDefinition(String prmName, String prmDescription, string prmSuffix, BasicType type, CategoryType category, String pgmName)
		{
			// Only the base name is lowercased; the category, suffix and type parts keep their own
			// case.
			StringBuilder permName = new StringBuilder(prmName.ToLower());
			// Only Service adds a part; Default and Interface add nothing.
			switch (category)
			{
				case CategoryType.Service:
					permName.Append("_Services");
					break;
			}

			if (!String.IsNullOrEmpty(prmSuffix))
			{
				permName.AppendFormat("_{0}", prmSuffix);
			}

			if (type != BasicType.NA)
			{
				// Enum.GetName yields the member name, so All or Create appear by name, just as
				// the smaller values do.
				permName.AppendFormat("_{0}", Enum.GetName(typeof(BasicType), type));
			}

			this.Name = permName.ToString();

			StringBuilder permDesc = new StringBuilder(prmDescription);
			switch (category)
			{
				case CategoryType.Service:
					permDesc.Append(" Services");
					break;
			}

			if (!String.IsNullOrEmpty(prmSuffix))
			{
				permDesc.AppendFormat(" {0}", prmSuffix);
			}

			// Execute is kept in the name but left out of the description: ("Invoice", "Invoice",
			// "Pgm") gives the name "invoice_Execute" and the description "Invoice".
			if (type != BasicType.NA && type != BasicType.Execute)
			{
				permDesc.AppendFormat(" {0}", Enum.GetName(typeof(BasicType), type));
			}

			this.Description = permDesc.ToString();
			this.Type = type;
			this.Category = category;

			// A null or empty program name leaves ProgramName null.
			if (!String.IsNullOrEmpty(pgmName))
			{
				this.ProgramName = pgmName.ToLower();
			}
		}

		public String Name 
		{
			get;
			private set;
		}

		public String Description 
		{
			get;
			private set;
		}

		public BasicType Type 
		{
			get;
			set;
		}

		public CategoryType Category
		{
			get;
			set;
		}

		public String ProgramName
		{
			get;
			private set;
		}
	}
}
