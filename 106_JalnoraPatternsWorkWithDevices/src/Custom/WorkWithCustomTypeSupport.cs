/*
 * Maps pattern custom type ids to the editors and converters used for them, by exact,
 * case-sensitive id. Editors come from GetTypeEditor and converters separately from
 * GetTypeConverter, so an id can have one without the other.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Packages.Patterns.UI.Editing;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class WorkWithCustomTypeSupport : PatternCustomTypeSupport
	{
		/// <summary>
		/// Unknown ids throw PatternDefinitionException, while the ids grouped near the end return
		/// null, marking known types with no custom editor; a new custom type needs an entry here
		/// or this method throws for it.
		/// </summary>
		public override IPatternCustomTypeEditor GetTypeEditor(string typeId)
		{
			// GridControlType and ActionControlType share LayoutControlTypeEditor, just as they
			// share LayoutControlTypeTypeConverter below.
			if (typeId == "GridControlType")
			{
				return new LayoutControlTypeEditor();
			}
			if (typeId == "ActionControlType")
			{
				return new LayoutControlTypeEditor();
			}
			if (typeId == "LayoutContent")
			{
				return new LayoutContentEditor();
			}
			if (typeId == "TableStyleCollection" || typeId == "ElementStyle")
			{
				return new ColumnStyleEditor();
			}
			// These five ids all get the generic custom-kind editor.
			if (typeId == "AttributeVariableReference" || typeId == "AttributeReferenceOrVariable" || typeId == "PatternTree"
					|| typeId == "ResponsiveSizes" || typeId == "SectionParameters")
			{
				return new PatternCustomTypeEditorKindCustom();
			}
			if (typeId == "LayoutGridCollection")
			{
				return new LayoutGridCollectionTypeEditor();
			}
			if (typeId == "GxEventReference")
			{
				return new EventReferenceTypeEditor();
			}
			if (typeId == "WorkWithDevicesPanel")
			{
				return new WorkWithDevicesPanelTypeEditor();
			}
			if (typeId == "LayoutTypeReference")
			{
				return new LayoutTypeReferenceTypeEditor();
			}
			if (typeId == "LayoutActionGroupItemPosition")
			{
				return new LayoutActionGroupItemTypeEditor();
			}
			if (typeId == "Variables" || typeId == "LayoutDataItemFieldSpecifier" || typeId == "WeakKBObjReference"
					|| typeId == "WebComponentObject")
			{
				return null;
			}
			throw new PatternDefinitionException(Messages.FormatUnknownCustomType(typeId));
		}

		/// <summary>
		/// Unlike GetTypeEditor, an unmatched id is not an error here: it goes to the base
		/// implementation, which is where ids such as LayoutContent and WeakKBObjReference end up.
		/// </summary>
		public override IPatternCustomTypeConverter GetTypeConverter(string typeId)
		{
			if (typeId == "GridControlType" || typeId == "ActionControlType")
			{
				return new LayoutControlTypeTypeConverter();
			}
			if (typeId == "Variables")
			{
				return new VariablesCustomTypeConverter();
			}
			if (typeId == "LayoutGridCollection")
			{
				return new LayoutGridCollectionTypeConverter();
			}
			if (typeId == "LayoutDataItemFieldSpecifier")
			{
				return new LayoutDataItemFieldSpecifierTypeConverter();
			}
			if (typeId == "AttributeVariableReference")
			{
				return new LayoutDataItemAttributeTypeConverter();
			}
			if (typeId == "AttributeReferenceOrVariable")
			{
				return new LayoutFilterAttributeTypeConverter();
			}
			if (typeId == "WebComponentObject")
			{
				// WebComponentObject and SectionParameters wrap a general converter in
				// PatternCustomTypeConverterAdapter rather than using a pattern-specific one.
				return new PatternCustomTypeConverterAdapter(new WebComponentConverter());
            }
			if (typeId == "SectionParameters")
			{
				return new PatternCustomTypeConverterAdapter(new CaldaTro.Common.Converters.ParameterListConverter());
            }
			if (typeId == "PatternTree")
			{
				return new PatternTreeTypeConverter();
			}
			if (typeId == "GxEventReference")
			{
				return new EventReferenceTypeConverter();
			}
			if (typeId == "LayoutActionGroupItemPosition")
			{
				return new LayoutActionGroupItemPositionTypeConverter();
			}
			return base.GetTypeConverter(typeId);
		}
	}
}
