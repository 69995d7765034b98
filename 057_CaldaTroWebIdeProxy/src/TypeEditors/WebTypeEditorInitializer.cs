/*
 * Registers, in one call, the web editor type for each custom property type, so that property
 * descriptions of these types resolve to editors the web IDE handles. Each pairing goes through
 * AddEditor, which forwards it to DescriptionProvider.
 */
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;

namespace CaldaTro.WebIdeProxy.TypeEditors
{
	public static class WebTypeEditorInitializer
	{
		public static void InitializeEditors()
		{
            // Both image reference types, LocalizableImageReference and ImageReference, map to the
            // same ImageWebTypeEditor.
            AddEditor<LocalizableImageReference, ImageWebTypeEditor>();
            AddEditor<OrderType, OrderWebTypeEditor>();
            AddEditor<ConditionType, ConditionWebTypeEditor>();
            AddEditor<TextExpressionType, TextExpressionWebTypeEditor>();
            AddEditor<DirectoryType, DirectoryWebTypeEditor>();
            AddEditor<AttCustomType, AttCustomTypeWebTypeEditor>();
            AddEditor<BasedOnReference, BasedOnTypeWebTypeEditor>();
            AddEditor<ImageReference, ImageWebTypeEditor>();
            AddEditor<ExeFileType, ExeFileWebTypeEditor>();
            AddEditor<EnumValues, EnumValuesWebTypeEditor>();
            AddEditor<ClassPathType, ClassPathWebTypeEditor>();
            AddEditor<CT_GXTXVAL_type, DescriptionValueWebTypeEditor>();
            AddEditor<WebComponentReference, WebComponentReferenceWebTypeEditor>();
            AddEditor<DataProviderOutputReference, DPOutputReferenceWebTypeEditor>();
            AddEditor<AttributeVariableReference, AttributeVariableReferenceWebTypeEditor>();
            AddEditor<ColumnsReference, ColumnsReferenceWebTypeEditor>();
            AddEditor<MenubarReference, MenubarReferenceWebTypeEditor>();
            AddEditor<FormClassSelector, FormClassSelectorWebTypeEditor>();
            AddEditor<FormClassList, FormClassListWebTypeEditor>();

            AddEditor<ObjectParametersType, ObjectParametersWebTypeEditor>();
		}

		/// <summary>
		/// The constraints require TE to be both a UITypeEditor and an IWebTypeEditor with a public
		/// parameterless constructor. An editor that does not meet them fails at compile time
		/// rather than at registration.
		/// </summary>
		static void AddEditor<T, TE>() where TE : System.Drawing.Design.UITypeEditor, IWebTypeEditor, new()
		{
			DescriptionProvider.AddUITypeEditor<T, TE>();
		}
	}
}
