/*
 * Builds, in one constructor, the lookup tables that map each grid-row theme-style property key to
 * the objects that resolve it. Every key gets one basic resolver, and some keys also get a custom
 * default, validity, visibility or read-only resolver and an after-set handler. Many entries are
 * not new objects. They read back an instance stored earlier under another key, so one validity
 * resolver or handler serves many keys, and each such read must come after the line that filled
 * it. The constructor ends by giving the factory a context resolver.
 */
namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed subclass of ResolverFactoryBase that only fills the inherited tables. Nothing here
    /// reads the tables back or resolves a value; the base class or its callers do that using the
    /// string keys registered below.
    /// </summary>
    public sealed class GridRowClassThemeStylePropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
    {
        /// <summary>
        /// All registration happens once per factory instance, top to bottom. The order of Add
        /// calls only matters where a later line indexes into a table (for example
        /// `this.m_CustomValidResolver["h_boxshadow"]`). That key must already be in that same
        /// table, or the read finds no entry when the factory is built.
        /// </summary>
        public GridRowClassThemeStylePropertyResolverFactory()
        {
            // ThemeStyleName is the only key given a custom read-only resolver, and it also gets
            // its own after-set handler. Its three entries go into three separate tables under the
            // same key.
            this.m_BasicResolvers.Add("ThemeStyleName", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleThemeStyleNameResolver())));
            this.m_CustomReadOnlyResolver.Add("ThemeStyleName", ((Jalnora.Common.Properties.IReadOnlyResolver)(new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver())));
            this.m_AfterSetHandlersResolver.Add("ThemeStyleName", ((Jalnora.Common.Properties.IAfterSetValueHandler)(new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler())));
            // The description key gets a custom default resolver from the Jalnora architecture
            // namespace rather than a CaldaTro one, alongside its basic resolver on the next line.
            this.m_CustomDefaultResolver.Add("ThemeStyleDescription", ((Jalnora.Common.Properties.IDefaultResolver)(new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver())));
            this.m_BasicResolvers.Add("ThemeStyleDescription", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleThemeStyleDescriptionResolver())));
            // This IsDebugVisibleResolver instance is the source for every later
            // `m_CustomVisibleResolver["ThemeStyleCanRename"]` read. With its own key it ends up
            // under 28 keys: ResponsiveRuleId, the four box-shadow length keys, boxshadow_color
            // and boxshadow_inset, the four margin and four padding sides, the four border side
            // colours, the four corner radii, and h_shadow, v_shadow, blur and shadow_color.
            this.m_CustomVisibleResolver.Add("ThemeStyleCanRename", ((Jalnora.Common.Properties.IVisibleResolver)(new CaldaTro.Common.Resolvers.IsDebugVisibleResolver())));
            this.m_BasicResolvers.Add("ThemeStyleCanRename", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleThemeStyleCanRenameResolver())));
            this.m_CustomVisibleResolver.Add("ResponsiveRuleId", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("ResponsiveRuleId", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleResponsiveRuleIdResolver())));
            // ThemeStyleExternalClass has its own visibility resolver type and does not share the
            // debug one used by the other keys with custom visibility.
            this.m_CustomVisibleResolver.Add("ThemeStyleExternalClass", ((Jalnora.Common.Properties.IVisibleResolver)(new CaldaTro.Common.Resolvers.ThemeStyleExternalClassVisibleResolver())));
            this.m_BasicResolvers.Add("ThemeStyleExternalClass", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleThemeStyleExternalClassResolver())));
            // From here, keys that only call m_BasicResolvers.Add have no entry in any other
            // table. Each of those keys gets a distinct basic resolver instance, and no basic
            // resolver is shared between keys anywhere in this constructor.
            this.m_BasicResolvers.Add("background_attachment", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylebackground_attachmentResolver())));
            this.m_BasicResolvers.Add("background_color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylebackground_colorResolver())));
            this.m_BasicResolvers.Add("background_position", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylebackground_positionResolver())));
            this.m_BasicResolvers.Add("background_repeat", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylebackground_repeatResolver())));
            this.m_BasicResolvers.Add("border_bottom", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_bottomResolver())));
            this.m_BasicResolvers.Add("border_left", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_leftResolver())));
            this.m_BasicResolvers.Add("border_right", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_rightResolver())));
            this.m_BasicResolvers.Add("border_top", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_topResolver())));
            // This AutoLengthPropertyValidResolver becomes the source for
            // `m_CustomValidResolver["bottom"]`. It is reused by left, the four margin sides,
            // right, top, height and width, so ten keys share this one object.
            this.m_CustomValidResolver.Add("bottom", ((Jalnora.Common.Properties.IValidResolver)(new CaldaTro.Common.Resolvers.AutoLengthPropertyValidResolver())));
            // This LengthPropertyAfterSetValueHandler, stored under "bottom", is the most shared
            // object in the constructor. Later lines copy it to 32 more keys, so 33 keys in all
            // run the same handler after a set: every key with a length-type validity resolver,
            // plus max and min height and width.
            this.m_AfterSetHandlersResolver.Add("bottom", ((Jalnora.Common.Properties.IAfterSetValueHandler)(new CaldaTro.Common.Resolvers.Handlers.LengthPropertyAfterSetValueHandler())));
            this.m_BasicResolvers.Add("bottom", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylebottomResolver())));
            this.m_BasicResolvers.Add("box_sizing", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylebox_sizingResolver())));
            // The CompositeTypeAfterSetValueHandler stored under "box_shadow" is later copied to
            // margin, padding, border_color, border_radius and text_shadow. That makes six keys in
            // all, and each of them also gets its own default resolver from a different class.
            this.m_AfterSetHandlersResolver.Add("box_shadow", ((Jalnora.Common.Properties.IAfterSetValueHandler)(new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler())));
            // box_shadow is registered in three tables: composite after-set handler,
            // MultipleBoxShadowDefaultResolver for its default, and its basic resolver below. The
            // keys right after it (h_boxshadow through boxshadow_inset) are the ones given the
            // shared debug visibility.
            this.m_CustomDefaultResolver.Add("box_shadow", ((Jalnora.Common.Properties.IDefaultResolver)(new CaldaTro.Common.Resolvers.MultipleBoxShadowDefaultResolver())));
            this.m_BasicResolvers.Add("box_shadow", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylebox_shadowResolver())));
            // This LengthPropertyValidResolver, stored under "h_boxshadow", is the source for 18
            // later reads. These are the other box-shadow lengths, the four padding sides,
            // border_width, the four corner radii, letter_spacing, text_indent, word_spacing,
            // h_shadow, v_shadow and blur, giving 19 keys in all.
            this.m_CustomValidResolver.Add("h_boxshadow", ((Jalnora.Common.Properties.IValidResolver)(new CaldaTro.Common.Resolvers.LengthPropertyValidResolver())));
            this.m_AfterSetHandlersResolver.Add("h_boxshadow", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("h_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("h_boxshadow", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleh_boxshadowResolver())));
            // v_boxshadow, boxblur and boxspread each repeat the three-table pattern of
            // h_boxshadow: shared length validity, shared length after-set handler, shared debug
            // visibility, then a basic resolver of their own.
            this.m_CustomValidResolver.Add("v_boxshadow", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("v_boxshadow", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("v_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("v_boxshadow", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylev_boxshadowResolver())));
            this.m_CustomValidResolver.Add("boxblur", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("boxblur", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("boxblur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("boxblur", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleboxblurResolver())));
            this.m_CustomValidResolver.Add("boxspread", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("boxspread", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("boxspread", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("boxspread", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleboxspreadResolver())));
            // boxshadow_color and boxshadow_inset get only the shared visibility and a basic
            // resolver, with no validity resolver and no after-set handler, unlike the length keys
            // above them.
            this.m_CustomVisibleResolver.Add("boxshadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("boxshadow_color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleboxshadow_colorResolver())));
            this.m_CustomVisibleResolver.Add("boxshadow_inset", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("boxshadow_inset", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleboxshadow_insetResolver())));
            this.m_BasicResolvers.Add("clear", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleclearResolver())));
            this.m_BasicResolvers.Add("float", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylefloatResolver())));
            this.m_BasicResolvers.Add("ime_mode", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleime_modeResolver())));
            // left reuses the "bottom" validity resolver (AutoLengthPropertyValidResolver), not
            // the "h_boxshadow" one. Within this constructor, left, right, top, bottom, height,
            // width and the four margin sides use the auto-length validator, while padding sides
            // and other lengths use the plain length validator.
            this.m_CustomValidResolver.Add("left", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("left", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("left", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleleftResolver())));
            this.m_CustomDefaultResolver.Add("margin", ((Jalnora.Common.Properties.IDefaultResolver)(new CaldaTro.Common.Resolvers.MultipleMarginDefaultResolver())));
            this.m_AfterSetHandlersResolver.Add("margin", this.m_AfterSetHandlersResolver["box_shadow"]);
            this.m_BasicResolvers.Add("margin", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylemarginResolver())));
            // Each margin side gets the auto-length validity shared with "bottom", the length
            // after-set handler and the debug visibility. This is the same three-table pattern as
            // the box-shadow lengths but with the other validator.
            this.m_CustomValidResolver.Add("margin_bottom", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("margin_bottom", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("margin_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("margin_bottom", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylemargin_bottomResolver())));
            this.m_CustomValidResolver.Add("margin_left", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("margin_left", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("margin_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("margin_left", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylemargin_leftResolver())));
            this.m_CustomValidResolver.Add("margin_right", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("margin_right", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("margin_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("margin_right", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylemargin_rightResolver())));
            this.m_CustomValidResolver.Add("margin_top", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("margin_top", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("margin_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("margin_top", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylemargin_topResolver())));
            this.m_BasicResolvers.Add("overflow", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleoverflowResolver())));
            // For padding the after-set handler is added before the default resolver, the reverse
            // of margin above. The order of Adds to different tables under one key does not affect
            // the result here, since none of them read each other.
            this.m_AfterSetHandlersResolver.Add("padding", this.m_AfterSetHandlersResolver["box_shadow"]);
            this.m_CustomDefaultResolver.Add("padding", ((Jalnora.Common.Properties.IDefaultResolver)(new CaldaTro.Common.Resolvers.MultiplePaddingDefaultResolver())));
            this.m_BasicResolvers.Add("padding", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylepaddingResolver())));
            // Padding sides read their validity from "h_boxshadow", not from "bottom" as the
            // margin sides do. Changing that source key would swap them onto the auto-length
            // validator.
            this.m_CustomValidResolver.Add("padding_bottom", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("padding_bottom", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("padding_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("padding_bottom", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylepadding_bottomResolver())));
            this.m_CustomValidResolver.Add("padding_left", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("padding_left", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("padding_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("padding_left", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylepadding_leftResolver())));
            this.m_CustomValidResolver.Add("padding_right", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("padding_right", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("padding_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("padding_right", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylepadding_rightResolver())));
            this.m_CustomValidResolver.Add("padding_top", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("padding_top", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("padding_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("padding_top", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylepadding_topResolver())));
            this.m_BasicResolvers.Add("position", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylepositionResolver())));
            // right and top, like left and bottom, share the auto-length validity and the length
            // after-set handler but get no custom visibility resolver.
            this.m_CustomValidResolver.Add("right", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("right", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("right", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylerightResolver())));
            this.m_CustomValidResolver.Add("top", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("top", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("top", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyletopResolver())));
            // A run of keys registered only with basic resolvers. None of them have custom
            // default, validity, visibility or after-set entries in the tables this constructor
            // fills.
            this.m_BasicResolvers.Add("visibility", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylevisibilityResolver())));
            this.m_BasicResolvers.Add("display", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyledisplayResolver())));
            this.m_BasicResolvers.Add("list_style_image", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylelist_style_imageResolver())));
            this.m_BasicResolvers.Add("list_style_position", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylelist_style_positionResolver())));
            this.m_BasicResolvers.Add("list_style_type", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylelist_style_typeResolver())));
            this.m_BasicResolvers.Add("white_space", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylewhite_spaceResolver())));
            // The key is used exactly as written, including the leading underscore. Lookups by
            // this key must match that string.
            this.m_BasicResolvers.Add("_moz_box_sizing", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyle_moz_box_sizingResolver())));
            this.m_BasicResolvers.Add("grid_background_color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylegrid_background_colorResolver())));
            this.m_BasicResolvers.Add("background_image", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylebackground_imageResolver())));
            this.m_BasicResolvers.Add("color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylecolorResolver())));
            // border_color joins the composite after-set handler and gets a
            // MultipleColorDefaultResolver. The four side-colour keys after it get only debug
            // visibility and a basic resolver.
            this.m_AfterSetHandlersResolver.Add("border_color", this.m_AfterSetHandlersResolver["box_shadow"]);
            this.m_CustomDefaultResolver.Add("border_color", ((Jalnora.Common.Properties.IDefaultResolver)(new CaldaTro.Common.Resolvers.MultipleColorDefaultResolver())));
            this.m_BasicResolvers.Add("border_color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_colorResolver())));
            this.m_CustomVisibleResolver.Add("border_bottom_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_bottom_color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_bottom_colorResolver())));
            this.m_CustomVisibleResolver.Add("border_left_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_left_color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_left_colorResolver())));
            this.m_CustomVisibleResolver.Add("border_right_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_right_color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_right_colorResolver())));
            this.m_CustomVisibleResolver.Add("border_top_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_top_color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_top_colorResolver())));
            // border_style has a custom default resolver only, with no after-set handler. That
            // sets it apart from border_color and border_radius around it.
            this.m_CustomDefaultResolver.Add("border_style", ((Jalnora.Common.Properties.IDefaultResolver)(new CaldaTro.Common.Resolvers.BorderStyleDefaultResolver())));
            this.m_BasicResolvers.Add("border_style", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_styleResolver())));
            // border_width combines three kinds of entry: the plain length validator from
            // "h_boxshadow", the length after-set handler from "bottom", and a
            // BorderWidthDefaultResolver created here. It gets no composite handler, unlike
            // border_radius below.
            this.m_CustomValidResolver.Add("border_width", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("border_width", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomDefaultResolver.Add("border_width", ((Jalnora.Common.Properties.IDefaultResolver)(new CaldaTro.Common.Resolvers.BorderWidthDefaultResolver())));
            this.m_BasicResolvers.Add("border_width", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_widthResolver())));
            // border_radius reads the composite handler and has its own
            // BorderRadiusDefaultResolver. The four corner keys that follow each copy the plain
            // length validator, length after-set handler and debug visibility from the tables.
            this.m_AfterSetHandlersResolver.Add("border_radius", this.m_AfterSetHandlersResolver["box_shadow"]);
            this.m_CustomDefaultResolver.Add("border_radius", ((Jalnora.Common.Properties.IDefaultResolver)(new CaldaTro.Common.Resolvers.BorderRadiusDefaultResolver())));
            this.m_BasicResolvers.Add("border_radius", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_radiusResolver())));
            this.m_CustomValidResolver.Add("border_top_left_radius", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("border_top_left_radius", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("border_top_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_top_left_radius", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_top_left_radiusResolver())));
            this.m_CustomValidResolver.Add("border_top_right_radius", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("border_top_right_radius", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("border_top_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_top_right_radius", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_top_right_radiusResolver())));
            this.m_CustomValidResolver.Add("border_bottom_right_radius", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("border_bottom_right_radius", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("border_bottom_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_bottom_right_radius", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_bottom_right_radiusResolver())));
            this.m_CustomValidResolver.Add("border_bottom_left_radius", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("border_bottom_left_radius", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("border_bottom_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_bottom_left_radius", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleborder_bottom_left_radiusResolver())));
            this.m_CustomValidResolver.Add("height", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("height", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("height", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleheightResolver())));
            this.m_CustomValidResolver.Add("max_height", ((Jalnora.Common.Properties.IValidResolver)(new CaldaTro.Common.Resolvers.NoneLengthPropertyValidResolver())));
            this.m_AfterSetHandlersResolver.Add("max_height", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("max_height", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylemax_heightResolver())));
            this.m_CustomValidResolver.Add("min_height", ((Jalnora.Common.Properties.IValidResolver)(new CaldaTro.Common.Resolvers.InheritLengthPropertyValidResolver())));
            this.m_AfterSetHandlersResolver.Add("min_height", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("min_height", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylemin_heightResolver())));
            this.m_CustomValidResolver.Add("width", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("width", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("width", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylewidthResolver())));
            this.m_CustomValidResolver.Add("max_width", this.m_CustomValidResolver["max_height"]);
            this.m_AfterSetHandlersResolver.Add("max_width", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("max_width", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylemax_widthResolver())));
            this.m_CustomValidResolver.Add("min_width", this.m_CustomValidResolver["min_height"]);
            this.m_AfterSetHandlersResolver.Add("min_width", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("min_width", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylemin_widthResolver())));
            // letter_spacing, text_indent and word_spacing use the plain length validator and
            // length after-set handler but no custom visibility. The text keys between them get
            // basic resolvers only.
            this.m_CustomValidResolver.Add("letter_spacing", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("letter_spacing", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("letter_spacing", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleletter_spacingResolver())));
            this.m_BasicResolvers.Add("text_align", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyletext_alignResolver())));
            this.m_CustomValidResolver.Add("text_indent", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("text_indent", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("text_indent", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyletext_indentResolver())));
            this.m_BasicResolvers.Add("text_transform", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyletext_transformResolver())));
            this.m_BasicResolvers.Add("vertical_align", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylevertical_alignResolver())));
            this.m_CustomValidResolver.Add("word_spacing", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("word_spacing", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_BasicResolvers.Add("word_spacing", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleword_spacingResolver())));
            this.m_BasicResolvers.Add("text_overflow", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyletext_overflowResolver())));
            // text_shadow is the last key to read the composite after-set handler, and it gets a
            // MultipleShadowDefaultResolver. This is a different class from the
            // MultipleBoxShadowDefaultResolver used for box_shadow.
            this.m_AfterSetHandlersResolver.Add("text_shadow", this.m_AfterSetHandlersResolver["box_shadow"]);
            this.m_CustomDefaultResolver.Add("text_shadow", ((Jalnora.Common.Properties.IDefaultResolver)(new CaldaTro.Common.Resolvers.MultipleShadowDefaultResolver())));
            this.m_BasicResolvers.Add("text_shadow", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyletext_shadowResolver())));
            // h_shadow, v_shadow and blur follow the same validity, after-set and visibility
            // pattern as h_boxshadow, reading all three entries from the tables. shadow_color,
            // like boxshadow_color, gets only visibility.
            this.m_CustomValidResolver.Add("h_shadow", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("h_shadow", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("h_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("h_shadow", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleh_shadowResolver())));
            this.m_CustomValidResolver.Add("v_shadow", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("v_shadow", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("v_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("v_shadow", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylev_shadowResolver())));
            this.m_CustomValidResolver.Add("blur", this.m_CustomValidResolver["h_boxshadow"]);
            this.m_AfterSetHandlersResolver.Add("blur", this.m_AfterSetHandlersResolver["bottom"]);
            this.m_CustomVisibleResolver.Add("blur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("blur", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleblurResolver())));
            this.m_CustomVisibleResolver.Add("shadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("shadow_color", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStyleshadow_colorResolver())));
            // customCssProperties is the last property key and has a basic resolver only.
            this.m_BasicResolvers.Add("customCssProperties", ((CaldaTro.Common.Resolvers.ResolverBase)(new GridRowClassThemeStylecustomCssPropertiesResolver())));
            // The context resolver is assigned after all tables are filled and is a plain
            // ContextResolverBase created here. It is the only field this constructor sets by
            // assignment rather than by adding to a table.
            this.m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
        }
    }
}
