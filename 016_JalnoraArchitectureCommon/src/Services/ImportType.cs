using System;
using System.ComponentModel;
using System.Globalization;

using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Which items of an export file an import brings in: all of them, only those the model does
	/// not have, or those newer than the model's copy. An import asks PreInclude before it looks up
	/// the model's object and Include once it has it; a null PreInclude leaves the decision to
	/// Include.
	/// </summary>
	[TypeConverter(typeof(ImportTypeConverter))]
	public abstract class ImportType
	{
		public static readonly ImportType AllObjects = new AllObjectsImportType();
		public static readonly ImportType OnlyNewObjects = new OnlyNewObjectsImportType();
		public static readonly ImportType NewerObjects = new NewerObjectsImportType();

		public abstract bool? PreInclude(IExportItem exportItem);

		public abstract bool Include(IExportItem exportItem, KBObject current);

		/// <summary>
		/// The import type of the given name (as ToString writes it, case ignored).
		/// </summary>
		public static ImportType FromString(string value)
		{
			foreach (ImportType type in new[] { AllObjects, OnlyNewObjects, NewerObjects })
			{
				if (string.Equals(type.ToString(), value, StringComparison.OrdinalIgnoreCase))
					return type;
			}
			throw new ArgumentOutOfRangeException(nameof(value), value, null);
		}

		private sealed class AllObjectsImportType : ImportType
		{
			public override bool? PreInclude(IExportItem exportItem) { return true; }

			public override bool Include(IExportItem exportItem, KBObject current) { return true; }

			public override string ToString() { return "AllObjects"; }
		}

		private sealed class OnlyNewObjectsImportType : ImportType
		{
			public override bool? PreInclude(IExportItem exportItem) { return null; }

			public override bool Include(IExportItem exportItem, KBObject current) { return current == null; }

			public override string ToString() { return "OnlyNewObjects"; }
		}

		private sealed class NewerObjectsImportType : ImportType
		{
			public override bool? PreInclude(IExportItem exportItem) { return null; }

			/// <summary>
			/// An item without a date is taken as newer.
			/// </summary>
			public override bool Include(IExportItem exportItem, KBObject current)
			{
				if (current == null)
					return true;

				DateTime? itemDate = exportItem.LastUpdate;
				return !itemDate.HasValue || itemDate.Value > current.LastUpdate;
			}

			public override string ToString() { return "NewerObjects"; }
		}

		/// <summary>
		/// Shows and reads the import type by name in property grids.
		/// </summary>
		private sealed class ImportTypeConverter : TypeConverter
		{
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
			}

			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				string s = value as string;
				return s != null ? FromString(s) : base.ConvertFrom(context, culture, value);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }

			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new StandardValuesCollection(new[] { AllObjects, OnlyNewObjects, NewerObjects });
			}
		}
	}
}
