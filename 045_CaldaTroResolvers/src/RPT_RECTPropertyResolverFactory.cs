/*
 * Maps each rectangle property key to the resolver objects that answer questions about it, by
 * filling keyed tables inherited from ResolverFactoryBase. All 24 keys get a basic resolver, and
 * some also get custom read-only, valid, default, visible or after-set entries. Several entries
 * reuse an instance fetched by an earlier key, so the order of registration inside the constructor
 * matters. The constructor also creates the context resolver and its fixed list of context
 * dependencies.
 */
using System;

using Jalnora.Common.Resources;
using Jalnora.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

using CaldaTro.Resolvers.Handlers;
using System.ComponentModel;

namespace CaldaTro.Resolvers
{
    public sealed class RPT_RECTPropertyResolverFactory : ResolverFactoryBase
    {
		/// <summary>
		/// The loader holds one static instance, so this constructor runs once and each resolver
		/// object here is shared by every property collection that loader fills.
		/// </summary>
		public RPT_RECTPropertyResolverFactory()
		{

			/*! RPT_TEXT_MODE */
			m_BasicResolvers.Add("RPT_TEXT_MODE", new RPT_RECTRPT_TEXT_MODEResolver());

			/*! RPT_INTERNAL_NAME */
			m_CustomReadOnlyResolver.Add("RPT_INTERNAL_NAME", new RptNameReadonlyResolver());
			// RPT_INTERNAL_NAME appears in two tables under the same key: a custom read-only
			// resolver and its basic resolver.
			m_BasicResolvers.Add("RPT_INTERNAL_NAME", new RPT_RECTRPT_INTERNAL_NAMEResolver());

			/*! RPT_ID */
			m_BasicResolvers.Add("RPT_ID", new RPT_RECTRPT_IDResolver());

			/*! RPT_VISIBLE */
			m_BasicResolvers.Add("RPT_VISIBLE", new RPT_RECTRPT_VISIBLEResolver());

			/*! RPT_X */
			m_BasicResolvers.Add("RPT_X", new RPT_RECTRPT_XResolver());

			/*! RPT_Y */
			m_BasicResolvers.Add("RPT_Y", new RPT_RECTRPT_YResolver());

			/*! RPT_WIDTH */
			m_BasicResolvers.Add("RPT_WIDTH", new RPT_RECTRPT_WIDTHResolver());

			/*! RPT_HEIGHT */
			m_BasicResolvers.Add("RPT_HEIGHT", new RPT_RECTRPT_HEIGHTResolver());

			/*! RPT_FORECOLOR */
			m_BasicResolvers.Add("RPT_FORECOLOR", new RPT_RECTRPT_FORECOLORResolver());

			/*! RPT_BACKCOLOR */
			m_BasicResolvers.Add("RPT_BACKCOLOR", new RPT_RECTRPT_BACKCOLORResolver());

			/*! RPT_BORDERS */
			m_BasicResolvers.Add("RPT_BORDERS", new RPT_RECTRPT_BORDERSResolver());

			/*! RPT_BORDERWIDTH */
			m_BasicResolvers.Add("RPT_BORDERWIDTH", new RPT_RECTRPT_BORDERWIDTHResolver());
			// This is the only entry in the custom valid table.
			m_CustomValidResolver.Add("RPT_BORDERWIDTH", new RptBorderWidthValidResolver());

			/*! RPT_BORDERCOLOR */
			m_BasicResolvers.Add("RPT_BORDERCOLOR", new RPT_RECTRPT_BORDERCOLORResolver());

			/*! RPT_STYLE */
			m_CustomDefaultResolver.Add("RPT_STYLE", new RectangleBorderStyleDefaultResolver());
			// This handler is fetched again by key for RPT_CORNER_RADIUS, so both composite
			// properties share one instance.
			m_AfterSetHandlersResolver.Add("RPT_STYLE", new CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("RPT_STYLE", new RPT_RECTRPT_STYLEResolver());

			// RPT_STYLE_TOP
			m_CustomVisibleResolver.Add("RPT_STYLE_TOP", new IsDebugVisibleResolver());
			// This single IsDebugVisibleResolver serves eight keys: the other three sides and the
			// four corner parts fetch it through the RPT_STYLE_TOP entry, which therefore has to
			// be added first.
			m_BasicResolvers.Add("RPT_STYLE_TOP", new RPT_RECTRPT_STYLE_TOPResolver());

			// RPT_STYLE_RIGHT
			m_CustomVisibleResolver.Add("RPT_STYLE_RIGHT", m_CustomVisibleResolver["RPT_STYLE_TOP"]);
			m_BasicResolvers.Add("RPT_STYLE_RIGHT", new RPT_RECTRPT_STYLE_RIGHTResolver());

			// RPT_STYLE_BOTTOM
			m_CustomVisibleResolver.Add("RPT_STYLE_BOTTOM", m_CustomVisibleResolver["RPT_STYLE_TOP"]);
			m_BasicResolvers.Add("RPT_STYLE_BOTTOM", new RPT_RECTRPT_STYLE_BOTTOMResolver());

			// RPT_STYLE_LEFT
			m_CustomVisibleResolver.Add("RPT_STYLE_LEFT", m_CustomVisibleResolver["RPT_STYLE_TOP"]);
			m_BasicResolvers.Add("RPT_STYLE_LEFT", new RPT_RECTRPT_STYLE_LEFTResolver());

			/*! RPT_ALIGNMENT */
			m_BasicResolvers.Add("RPT_ALIGNMENT", new RPT_RECTRPT_ALIGNMENTResolver());

			/*! RPT_CORNER_RADIUS */
			m_CustomDefaultResolver.Add("RPT_CORNER_RADIUS", new CornerRadiusDefaultResolver());
			// Relies on RPT_STYLE having been registered above; the lookup returns the same
			// handler object.
			m_AfterSetHandlersResolver.Add("RPT_CORNER_RADIUS", m_AfterSetHandlersResolver["RPT_STYLE"]);
			m_BasicResolvers.Add("RPT_CORNER_RADIUS", new RPT_RECTRPT_CORNER_RADIUSResolver());

			// RPT_CORNER_RADIUS_TOPLEFT
			m_CustomVisibleResolver.Add("RPT_CORNER_RADIUS_TOPLEFT", m_CustomVisibleResolver["RPT_STYLE_TOP"]);
			m_BasicResolvers.Add("RPT_CORNER_RADIUS_TOPLEFT", new RPT_RECTRPT_CORNER_RADIUS_TOPLEFTResolver());

			// RPT_CORNER_RADIUS_TOPRIGHT
			m_CustomVisibleResolver.Add("RPT_CORNER_RADIUS_TOPRIGHT", m_CustomVisibleResolver["RPT_STYLE_TOP"]);
			m_BasicResolvers.Add("RPT_CORNER_RADIUS_TOPRIGHT", new RPT_RECTRPT_CORNER_RADIUS_TOPRIGHTResolver());

			// RPT_CORNER_RADIUS_BOTTOMLEFT
			m_CustomVisibleResolver.Add("RPT_CORNER_RADIUS_BOTTOMLEFT", m_CustomVisibleResolver["RPT_STYLE_TOP"]);
			m_BasicResolvers.Add("RPT_CORNER_RADIUS_BOTTOMLEFT", new RPT_RECTRPT_CORNER_RADIUS_BOTTOMLEFTResolver());

			// RPT_CORNER_RADIUS_BOTTOMRIGHT
			m_CustomVisibleResolver.Add("RPT_CORNER_RADIUS_BOTTOMRIGHT", m_CustomVisibleResolver["RPT_STYLE_TOP"]);
			m_BasicResolvers.Add("RPT_CORNER_RADIUS_BOTTOMRIGHT", new RPT_RECTRPT_CORNER_RADIUS_BOTTOMRIGHTResolver());

			// Created after all property tables, as the last step of the constructor.
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		#region Context Resolver
		/// <summary>
		/// Adds only a fixed dependency list to ContextResolverBase.
		/// </summary>
		class TXT_CONTROLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// 21 names, ending with RPT_TEXT_MODE, the property the alignment resolver reads;
			/// AttType, which that resolver reads from the context, is also listed.
			/// </summary>
			private readonly String[] m_Dependencies =
			{
				"UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE",
				"VarDimsProtected", "AttEditReadonly", "ColReadOnly",
				"FormType", "idATTISFORMULA", "AttType", "idIsSDControl",
				"ControlType", "AutoResize", "IsUserControlWithDynamicValues",
				"DataSourceFrom", "EditAutocomplete", "InputType",
				"IsUserControl", "BackColorStyle", "ReadOnly",
				"RPT_TEXT_MODE"
			};

			/// <summary>
			/// Returns the array held in the field itself on every call.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
		#endregion
	}
}
