/*
 * Builds the name-keyed resolver tables for the theme transform properties that
 * GXThemeTransformDefinitionLoader defines. The constructor fills four tables inherited from
 * ResolverFactoryBase (basic resolvers, custom validators, custom value lists and after-set
 * handlers) and sets the context resolver last. Several entries reuse an object already stored
 * under another key, so one validator or handler instance serves many properties.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;
	using CaldaTro.Common.Resolvers.Handlers;
	using CaldaTro.Common.Resolvers.Values;
	using CaldaTro.Common.Resolvers.Valid;
	using CaldaTro.Common.Types;

	public sealed class GXThemeTransformPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Every one of the fourteen names the loader uses gets its own basic resolver instance.
		/// </summary>
		public GXThemeTransformPropertyResolverFactory()
		{
			// The name gets a transformation-name validator in addition to its basic resolver.
			m_CustomValidResolver.Add("gxtransform_name", new TransformationNameValidResolver());
			m_BasicResolvers.Add("gxtransform_name", new GXThemeTransformgxtransform_nameResolver());
			m_BasicResolvers.Add("gxtransform_anchor_point_x", new GXThemeTransformgxtransform_anchor_point_xResolver());
			// Anchor x gets a values list, a validator and an after-set handler. The same three
			// objects are then stored again under anchor y.
			m_CustomValuesResolver.Add("gxtransform_anchor_point_x", new SDTransformAnchorValuesResolver());
			m_CustomValidResolver.Add("gxtransform_anchor_point_x", new SDTransformAnchorValidResolver());
			m_AfterSetHandlersResolver.Add("gxtransform_anchor_point_x", new SDTransformValuePropertyAfterSetValueHandler());
			m_BasicResolvers.Add("gxtransform_anchor_point_y", new GXThemeTransformgxtransform_anchor_point_yResolver());
			// Reads an entry added earlier in this constructor, so the x registrations stay above
			// the y ones. The same order rule holds for every lookup below.
			m_CustomValuesResolver.Add("gxtransform_anchor_point_y", m_CustomValuesResolver["gxtransform_anchor_point_x"]);
			m_CustomValidResolver.Add("gxtransform_anchor_point_y", m_CustomValidResolver["gxtransform_anchor_point_x"]);
			m_AfterSetHandlersResolver.Add("gxtransform_anchor_point_y", m_AfterSetHandlersResolver["gxtransform_anchor_point_x"]);
			// One SDTransformValuePropertyValidResolver is created here and also stored for
			// translate y and for the scale and resize x/y values, six keys in all.
			m_CustomValidResolver.Add("gxtranslation_value_x", new SDTransformValuePropertyValidResolver());
			// The handler created for anchor x is shared by both anchors and all six translate,
			// scale and resize values, eight keys in total.
			m_AfterSetHandlersResolver.Add("gxtranslation_value_x", m_AfterSetHandlersResolver["gxtransform_anchor_point_x"]);
			m_BasicResolvers.Add("gxtranslation_value_x", new GXThemeTransformgxtranslation_value_xResolver());
			m_CustomValidResolver.Add("gxtranslation_value_y", m_CustomValidResolver["gxtranslation_value_x"]);
			m_AfterSetHandlersResolver.Add("gxtranslation_value_y", m_AfterSetHandlersResolver["gxtransform_anchor_point_x"]);
			m_BasicResolvers.Add("gxtranslation_value_y", new GXThemeTransformgxtranslation_value_yResolver());
			// The relative-to and translation-type properties get no custom validator, values list
			// or handler. For scale, resize and translation type, the list and default live in
			// their basic resolvers.
			m_BasicResolvers.Add("gxtranslation_relative_to", new GXThemeTransformgxtranslation_relative_toResolver());
			m_BasicResolvers.Add("gxtransform_translation_type", new GXThemeTransformgxtransform_translation_typeResolver());
			m_CustomValidResolver.Add("gxscale_value_x", m_CustomValidResolver["gxtranslation_value_x"]);
			m_AfterSetHandlersResolver.Add("gxscale_value_x", m_AfterSetHandlersResolver["gxtransform_anchor_point_x"]);
			m_BasicResolvers.Add("gxscale_value_x", new GXThemeTransformgxscale_value_xResolver());
			m_CustomValidResolver.Add("gxscale_value_y", m_CustomValidResolver["gxtranslation_value_x"]);
			m_AfterSetHandlersResolver.Add("gxscale_value_y", m_AfterSetHandlersResolver["gxtransform_anchor_point_x"]);
			m_BasicResolvers.Add("gxscale_value_y", new GXThemeTransformgxscale_value_yResolver());
			m_BasicResolvers.Add("gxscale_relative_to", new GXThemeTransformgxscale_relative_toResolver());
			m_CustomValidResolver.Add("gxresize_value_x", m_CustomValidResolver["gxtranslation_value_x"]);
			m_AfterSetHandlersResolver.Add("gxresize_value_x", m_AfterSetHandlersResolver["gxtransform_anchor_point_x"]);
			m_BasicResolvers.Add("gxresize_value_x", new GXThemeTransformgxresize_value_xResolver());
			m_CustomValidResolver.Add("gxresize_value_y", m_CustomValidResolver["gxtranslation_value_x"]);
			m_AfterSetHandlersResolver.Add("gxresize_value_y", m_AfterSetHandlersResolver["gxtransform_anchor_point_x"]);
			m_BasicResolvers.Add("gxresize_value_y", new GXThemeTransformgxresize_value_yResolver());
			m_BasicResolvers.Add("gxresize_relative_to", new GXThemeTransformgxresize_relative_toResolver());
			// Rotate is the only property with its own validator and after-set handler that no
			// other key shares.
			m_CustomValidResolver.Add("gxrotate_value", new SDTransformAnglePropertyValidResolver());
			m_AfterSetHandlersResolver.Add("gxrotate_value", new SDAngleValuePropertyAfterSetValueHandler());
			m_BasicResolvers.Add("gxrotate_value", new GXThemeTransformgxrotate_valueResolver());
			// Set last. The loader's Accept hands this factory's GetContextResolver result to the
			// property collection.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
