/*
 * Works out, for each property of an HTML attribute control, its default value and whether it is
 * read-only, visible, applicable or valid. It does this by comparing other entries in the property
 * bag (attribute type, control type, read-only flag, layout and device flags) and the context's
 * user mode through the base class's TypedCompare helpers, where a zero result counts as a match.
 * The value-list resolvers follow one pattern: a static ValuesItem table, GetValues filtering that
 * table through IsValid, and name/value lookups against the whole table. Some resolvers read
 * properties that others resolve: the border reads BorderStyle, and the flat date picker reads
 * USE_DATEPICKER.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Constants = CaldaTro.Common.Properties.HTMLATT;

namespace CaldaTro.Resolvers
{
	#region Abstract Resolvers

	/// <summary>
	/// Resolves the text-format choice. Only Subfile controls may edit it, and a non-Subfile
	/// control ends up on a format other than Text.
	/// </summary>
	internal sealed class HTMLATTGxFormatResolver : HTMLATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		#region public methods

		/// <summary>
		/// Both branches return true and differ only in the value: a non-Subfile control gets
		/// Native (listed as "HTML"), and a Subfile control gets Text.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) != 0)
			{
				value = TextFormat.Native;
				return true;
			}
			value = TextFormat.Text;
			return true;
		}

		/// <summary>
		/// Any control type other than Subfile locks the format, so the Native default from
		/// GetDefaultValue stays in place for those controls.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) != 0)
				return true;
			return false;
		}

		/// <summary>
		/// Checks run top to bottom and the first match hides the property. It shows only for a
		/// Subfile control whose attribute type is not VARCHAR, GX_EMPTY, GX_NONE, Image or BLOB.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.GX_NONE) == 0)
				return false;
			if (TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) != 0 ||
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) == 0 ||
				TypedCompare(propertyBag, Constants.AttType, eDBType.GX_EMPTY) == 0 ||
				TypedCompare(propertyBag, Constants.AttType, eDBType.GX_NONE) == 0)
				return false;
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.Image) == 0)
				return false;
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.BLOB) == 0)
				return false;
			return true;
		}

		/// <summary>
		/// value is compared directly instead of through a bag key. The only rejected pair is Text
		/// on a non-Subfile control: for an Edit control, Text gives false and Native gives true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, TextFormat.Text) == 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) != 0)
				return false;
			return true;
		}

		/// <summary>
		/// Filters the table through IsValid. A non-Subfile control therefore sees three entries
		/// without "Text", and a Subfile control sees all four.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}
		/// <summary>
		/// These lookups search the full m_values table, not the filtered list, so "Text" still
		/// maps to its value when GetValues omits it.
		/// </summary>
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

		// parte estatica
		#region private
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem(TextFormat.Text, "Text"),
			new ValuesItem(TextFormat.Native, "HTML"),
			new ValuesItem(TextFormat.Raw, "Raw HTML"),
			new ValuesItem(TextFormat.Html, "Text with meaningful spaces"),
		};

		/// <summary>
		/// Property names returned by GetDependencies. Attribute is listed even though no method
		/// here reads it.
		/// </summary>
		static private string[] m_dependencies = new string[]
		{
			Constants.Attribute,
			Constants.AttType,
			Constants.ControlType
		};
		#endregion
	}

	/// <summary>
	/// Resolves the border style among None (Exclusive), Single (Inclusive) and 3D (Exclude3D). The
	/// property is never shown, and the allowed choice depends on attribute type, Subfile, layout
	/// and read-only state.
	/// </summary>
	internal sealed class HTMLATTBorderStyleResolver : HTMLATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region public methods
		/// <summary>
		/// Checks run in order. VARCHAR gives Inclusive. A non-abstract-layout Subfile with another
		/// type gives Exclusive when ReadOnly is true and Exclude3D when it is false. Anything else
		/// sets Exclude3D but returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) == 0)
			{
				value = IncExc.Inclusive;
				return true;
			}
			if (TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) == 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) != 0 &&
				TypedCompare(propertyBag, Constants.ReadOnly, true) == 0)
			{
				value = IncExc.Exclusive;
				return true;
			}
			if (TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) == 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) != 0 &&
				TypedCompare(propertyBag, Constants.ReadOnly, false) == 0)
			{
				value = IncExc.Exclude3D;
				return true;
			}
			value = IncExc.Exclude3D;
			return false;
		}

		/// <summary>
		/// Always hidden, so the style shows only through its effect on other resolvers such as the
		/// border.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// Each block rejects one value in one state, which leaves one value per state. VARCHAR
		/// allows only Inclusive. A non-abstract Subfile of another type allows only Exclusive when
		/// read-only and only Exclude3D when not. A state matching none of these, such as a
		/// ReadOnly value that equals neither true nor false, accepts all three.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, IncExc.Exclusive) == 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) == 0)
				return false;
			if (TypedCompare(propertyBag, value, IncExc.Exclude3D) == 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) == 0)
				return false;
			if (TypedCompare(propertyBag, value, IncExc.Inclusive) == 0 &&
				TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) == 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) != 0 &&
				TypedCompare(propertyBag, Constants.ReadOnly, true) == 0)
				return false;
			if (TypedCompare(propertyBag, value, IncExc.Exclude3D) == 0 &&
				TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) == 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) != 0 &&
				TypedCompare(propertyBag, Constants.ReadOnly, true) == 0)
				return false;
			if (TypedCompare(propertyBag, value, IncExc.Inclusive) == 0 &&
				TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) == 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) != 0 &&
				TypedCompare(propertyBag, Constants.ReadOnly, false) == 0)
				return false;
			if (TypedCompare(propertyBag, value, IncExc.Exclusive) == 0 &&
				TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) == 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) != 0 &&
				TypedCompare(propertyBag, Constants.ReadOnly, false) == 0)
				return false;
			return true;
		}
		/// <summary>
		/// Applies only to Subfile controls, and then only in Advanced user mode or on a control
		/// that is not an abstract-layout control. The user mode is read from the context, not the
		/// bag.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) == 0)
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Advanced) == 0 ||
					TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Gives the single value IsValid allows in the restricted states. A VARCHAR attribute
		/// lists only "Single".
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

		// parte estatica
		#region private

		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem(IncExc.Exclusive, "None"),
			new ValuesItem(IncExc.Inclusive, "Single"),
			new ValuesItem(IncExc.Exclude3D, "3D"),
		};

		/// <summary>
		/// Property names returned by GetDependencies, matching the four bag keys the methods above
		/// compare.
		/// </summary>
		static private string[] m_dependencies = new string[] 
		{
			Constants.ControlType,
			Constants.IsAbstractLayoutControl,
			Constants.AttType,
			Constants.ReadOnly
		};

		#endregion
	}

	/// <summary>
	/// Resolves the border width, held as a string.
	/// </summary>
	internal sealed class HTMLATTBorderResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region public methods
		/// <summary>
		/// VARCHAR yields "0" and returns true. Every other type still sets value to "2" but
		/// returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) == 0)
			{
				value = "0";
				return true;
			}
			else
				value = "2";
			return false;
		}

		/// <summary>
		/// Visible only when BorderStyle is Inclusive and the attribute type is VARCHAR. The style
		/// resolver defaults VARCHAR to Inclusive and rejects the other styles for it, so a VARCHAR
		/// attribute normally meets both conditions.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.BorderStyle, IncExc.Inclusive) != 0)
				return false;
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) != 0)
				return false;
			return true;
		}
		/// <summary>
		/// Applies in Advanced user mode or to any control that is not an abstract-layout control.
		/// Unlike the style resolver, there is no Subfile requirement.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Advanced) == 0 ||
				TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.AttType,
			Constants.BorderStyle,
			Constants.IsAbstractLayoutControl
		};
		#endregion
	}

	/// <summary>
	/// Applies only when the attribute type is VARCHAR or GX_EMPTY.
	/// </summary>
	internal sealed class HTMLATTaltResolver : HTMLATTResourceResolverBase, IApplyResolver
	{
		#region public methods
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) == 0 ||
				TypedCompare(propertyBag, Constants.AttType, eDBType.GX_EMPTY) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.AttType
		};
		#endregion
	}

	/// <summary>
	/// Adds no resolver interface of its own and returns null dependencies.
	/// </summary>
	internal sealed class HTMLATTtitleResolver : HTMLATTResourceResolverBase
	{
		#region public methods
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Hides the property for Image and BLOB attributes. Applicability is decided separately by
	/// type.
	/// </summary>
	internal sealed class HTMLATTinvitemsgResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region public methods
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.Image) == 0)
				return false;
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.BLOB) == 0)
				return false;
			return true;
		}
		/// <summary>
		/// Applies to every attribute type except DATE, GX_EMPTY and VARCHAR, so Image or BLOB
		/// attributes count as applicable even though IsVisible hides them.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.DATE) != 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.GX_EMPTY) != 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) != 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.AttType
		};
		#endregion
	}
	/// <summary>
	/// Applies to VARCHAR or GX_EMPTY attributes, and then only in Advanced user mode or on a
	/// control that is not an abstract-layout control.
	/// </summary>
	internal sealed class HTMLATThspaceResolver : HTMLATTResourceResolverBase, IApplyResolver
	{
		#region public methods
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) == 0 ||
				TypedCompare(propertyBag, Constants.AttType, eDBType.GX_EMPTY) == 0)
			{
				// The user mode is looked up in the context through Constants.UserMode, while some
				// other resolvers here pass the literal "UserMode".
				if (TypedCompareFromContext(propertyBag, Constants.UserMode, UserMode.Advanced) == 0 ||
					TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0)
					return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.AttType,
			Constants.IsAbstractLayoutControl
		};
		#endregion 
	}
	/// <summary>
	/// Same rule as the hspace resolver: VARCHAR or GX_EMPTY type, plus Advanced mode or a control
	/// that is not an abstract-layout control.
	/// </summary>
	internal sealed class HTMLATTvspaceResolver : HTMLATTResourceResolverBase, IApplyResolver
	{
		#region public methods
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) == 0 ||
				TypedCompare(propertyBag, Constants.AttType, eDBType.GX_EMPTY) == 0)
			{
				if (TypedCompareFromContext(propertyBag, Constants.UserMode, UserMode.Advanced) == 0 ||
					TypedCompare(propertyBag, Constants.IsAbstractLayoutControl, false) == 0)
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.AttType,
			Constants.IsAbstractLayoutControl
		};
		#endregion
	}
	/// <summary>
	/// Applies to VARCHAR attributes or Subfile controls that also pass the inner user-mode/display
	/// test.
	/// </summary>
	internal sealed class HTMLATTLinkTargetResolver : HTMLATTResourceResolverBase, IApplyResolver
	{
		#region public methods
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.VARCHAR) == 0 ||
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) == 0)
			{
				// Because && binds tighter than ||, this reads as Advanced mode OR (GX_EMPTY type
				// AND Display equal to 1). A Subfile with a GX_EMPTY attribute and Display 1
				// qualifies outside Advanced mode.
				if (TypedCompareFromContext(propertyBag, Constants.UserMode, UserMode.Advanced) == 0 ||
					TypedCompare(propertyBag, Constants.AttType, eDBType.GX_EMPTY) == 0 &&
					TypedCompare(propertyBag, Constants.Display, 1) == 0)
					return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.AttType,
			Constants.ControlType,
			Constants.Display
		};
		#endregion
	}
	/// <summary>
	/// Defaults to true, and applies in Advanced mode or to a smart-device control in Extended
	/// mode.
	/// </summary>
	internal sealed class HTMLATTvisibleResolver : HTMLATTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region public methods
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The user mode comes from the context. Only IsSmartDeviceControl comes from the bag,
			// which is why it is the single listed dependency.
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Advanced) == 0 ||
				(TypedCompare(propertyBag, Constants.IsSmartDeviceControl, true) == 0 &&
					TypedCompareFromContext(propertyBag, "UserMode", UserMode.Extended) == 0))
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.IsSmartDeviceControl
		};
		#endregion
	}
	/// <summary>
	/// Defaults to true, is shown only for common input and container control types, and applies to
	/// smart-device controls or in Advanced mode.
	/// </summary>
	internal sealed class HTMLATTenabledResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region public methods
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The property stays visible only for Subfile, Edit, CheckBox, ListBox, Group,
			// RadioButton, ComboBox and Table controls. Every other control type hides it.
			if (TypedCompare(propertyBag, Constants.ControlType, ControlType.Subfile) != 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Edit) != 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.CheckBox) != 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.ListBox) != 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Group) != 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.RadioButton) != 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.ComboBox) != 0 &&
				TypedCompare(propertyBag, Constants.ControlType, ControlType.Table) != 0)
				return false;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A smart-device control qualifies in any user mode. Other controls need Advanced
			// mode.
			if (TypedCompare(propertyBag, Constants.IsSmartDeviceControl, true) == 0 ||
				TypedCompareFromContext(propertyBag, "UserMode", UserMode.Advanced) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.IsSmartDeviceControl,
			Constants.ControlType
		};
		#endregion
	}
	/// <summary>
	/// Controls the date-picker flag, which is locked off when the bag's AttDateFormat equals the
	/// string "idDATEFORMAT_NONE".
	/// </summary>
	internal sealed class HTMLATTUSE_DATEPICKERResolver : HTMLATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IApplyResolver
	{
		#region public methods
		/// <summary>
		/// With that date format the value is false and the call returns true. Otherwise the value
		/// is set to true but the call returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "AttDateFormat", "idDATEFORMAT_NONE") == 0)
			{
				value = false;
				return true;
			}
			value = true;
			return false;
		}
		/// <summary>
		/// Read-only exactly when the date format is "idDATEFORMAT_NONE", which keeps the false
		/// default from being changed.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttDateFormat", "idDATEFORMAT_NONE") == 0)
				return true;
			return false;
		}

		/// <summary>
		/// Rejects only true combined with that date format. false is always accepted, and true is
		/// accepted for any other format.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, true) == 0 &&
				TypedCompare(propertyBag, "AttDateFormat", "idDATEFORMAT_NONE") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Non-date attributes are excluded first. DATE and DATETIME then apply only in Extended
		/// user mode, read from the context.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.DATE) != 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.DATETIME) != 0)
				return false;
			if (TypedCompareFromContext(propertyBag, Constants.UserMode, UserMode.Extended) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.AttType,
			"AttDateFormat"
		};
		#endregion
	}
	/// <summary>
	/// Flat date-picker flag, defaulting to false. It applies only where the picker above is
	/// switched on.
	/// </summary>
	internal sealed class HTMLATTFLAT_DATEPICKERResolver : HTMLATTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region public methods
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Same DATE/DATETIME gate as the USE_DATEPICKER resolver.
			if (TypedCompare(propertyBag, Constants.AttType, eDBType.DATE) != 0 &&
				TypedCompare(propertyBag, Constants.AttType, eDBType.DATETIME) != 0) 
				return false;
			// Reads the USE_DATEPICKER entry from the bag. A format of "idDATEFORMAT_NONE" forces
			// that entry false, so it also makes this property inapplicable.
			if (TypedCompare(propertyBag, "USE_DATEPICKER", true) == 0 &&
				TypedCompareFromContext(propertyBag, Constants.UserMode, UserMode.Extended) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

		// parte estatica
		#region private
		static private string[] m_dependencies = new string[]
		{
			Constants.AttType,
			"USE_DATEPICKER"
		};
		#endregion
	}
	#endregion

	#region Internal properties
	/// <summary>
	/// Fixed internal flag: always read-only and hidden, with null dependencies because nothing it
	/// returns depends on other properties.
	/// </summary>
	internal sealed class HTMLATTAttEditNameProtectedResolver : HTMLATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Same fixed pattern as the edit-name flag: always read-only and hidden, with no dependencies.
	/// </summary>
	internal sealed class HTMLATTIsStandardVariableResolver : HTMLATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Hidden flag defaulting to false. It implements no read-only interface, unlike its
	/// neighbours.
	/// </summary>
	internal sealed class HTMLATTidIsAutoDefinedVariableResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Always read-only and hidden, with null dependencies.
	/// </summary>
	internal sealed class HTMLATTAttEditDisableArraysResolver : HTMLATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Always read-only and hidden, with null dependencies.
	/// </summary>
	internal sealed class HTMLATTAttEditNewVariableResolver : HTMLATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Always read-only and hidden, with null dependencies.
	/// </summary>
	internal sealed class HTMLATTAttEditDontAssignResolver : HTMLATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
  }
