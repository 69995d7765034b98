using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implementación del resolver de propiedades destinado a la metadata FORMWND.
	/// </summary>
	public sealed class FORMWNDPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Supplies the context keys every FORMWND resolver can read through
		/// TypedCompareFromContext, such as UserMode, AttType, BorderStyle, AutoResize and
		/// IsAbstractLayoutControl.
		/// </summary>
		class FORMWNDContextResolver : ContextResolverBase
		{
			/// <summary>
			/// A context key a resolver reads but that is not listed here is not among the names
			/// this resolver reports, so any new context check needs its key added to this list.
			/// </summary>
			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE",
			"OBJ_DATATYPE", "IsEnumerated", "AttCollection", "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA", "GxObjClass", "IsAbstractLayoutControl", "idIsSDControl", "AttType",
			"BorderStyle", "ControlType", "AutoResize", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl"
			};
			/// <summary>
			/// Returns the shared array itself, so a caller that changes it changes the list for
			/// every later call.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}

		/// <summary>
		/// Inicializa una nueva instancia de la clase <see cref="FORMWNDPropertyResolverFactory"/>.
		/// </summary>
		public FORMWNDPropertyResolverFactory()
		{
			// Each Add call registers one resolver under one property key. A property that is
			// registered twice in the same dictionary would throw at construction, so each key
			// appears only once per dictionary.
			m_BasicResolvers.Add(Properties.FORMWND.HelpKeyword, new FORMWNDHelpKeywordResolver());
			m_BasicResolvers.Add(Properties.FORMWND.FormType, new FORMWNDFormTypeResolver());

			m_BasicResolvers.Add(Properties.FORMWND.Name, new FORMWNDNameResolver());
			// Name keeps its basic resolver and also gets a separate validity check, held in its
			// own dictionary under the same key.
			m_CustomValidResolver.Add(Properties.FORMWND.Name, new ControlNameValidResolver());

			m_BasicResolvers.Add(Properties.FORMWND.Tag, new FORMWNDTagResolver());

			// Title takes its default value from BtnCaptionDefaultResolver rather than from
			// FORMWNDTitleResolver. The custom default is registered in its own dictionary, beside
			// the basic resolver.
			m_CustomDefaultResolver.Add(Properties.FORMWND.Title, new BtnCaptionDefaultResolver());
			m_BasicResolvers.Add(Properties.FORMWND.Title, new FORMWNDTitleResolver());

			m_BasicResolvers.Add(Properties.FORMWND.CaptionExpression, new FORMWNDCaptionExpressionResolver());
			// CaptionExpression has three handlers: the basic resolver, an after-set handler that
			// runs once a value is stored, and a custom default.
			m_AfterSetHandlersResolver.Add(Properties.FORMWND.CaptionExpression, new CaptionExpressionAfterSetValueHandler());
			m_CustomDefaultResolver.Add(Properties.FORMWND.CaptionExpression, new WndCaptionExpressionDefaultResolver());

			m_BasicResolvers.Add(Properties.FORMWND.WindowState, new FORMWNDWindowStateResolver());

			m_BasicResolvers.Add(Properties.FORMWND.FromDefault, new FORMWNDFromDefaultResolver());
			m_BasicResolvers.Add(Properties.FORMWND.FromStyle, new FORMWNDFromStyleResolver());

			m_BasicResolvers.Add(Properties.FORMWND.Enabled, new FORMWNDEnabledResolver());
			m_BasicResolvers.Add(Properties.FORMWND.visible, new FORMWNDvisibleResolver());

			#region Properties resolvers for style properties

			// Fondo del formulario  (BackColor)
			m_BasicResolvers.Add(Properties.FORMWND.BackColor, new FORMWNDBackColorResolver());
			// Color del borde (ForeColor)
			m_BasicResolvers.Add(Properties.FORMWND.ForeColor, new FORMWNDForeColorResolver());
			// Color de relleno
			m_BasicResolvers.Add(Properties.FORMWND.Fill, new FORMWNDFillResolver());
			// Ancho del borde
			m_BasicResolvers.Add(Properties.FORMWND.BorderWidth, new FORMWNDBorderWidthResolver());
			#endregion

			// Id Offset  X
			m_BasicResolvers.Add(Properties.FORMWND.IdOffsetX, new FORMWNDIdOffsetXResolver());
			// Id Offset  Y
			m_BasicResolvers.Add(Properties.FORMWND.IdOffsetY, new FORMWNDIdOffsetYResolver());

			// Left, Top, Width and Height have no comment of their own. Their defaults and rules
			// live in the resolver classes.
			m_BasicResolvers.Add(Properties.FORMWND.Left, new FORMWNDLeftResolver());

			m_BasicResolvers.Add(Properties.FORMWND.Top, new FORMWNDTopResolver());

			m_BasicResolvers.Add(Properties.FORMWND.Width, new FORMWNDWidthResolver());

			m_BasicResolvers.Add(Properties.FORMWND.Height, new FORMWNDHeightResolver());

			// Margen izquierdo del formulario en caso de que el mismo sea un formulario multiple
			m_BasicResolvers.Add(Properties.FORMWND.DataLeft, new FORMWNDDataLeftResolver());

			// Margen derecho del formulario en caso de que el mismo sea un formulario multiple
			m_BasicResolvers.Add(Properties.FORMWND.DataRight, new FORMWNDDataRightResolver());

			// Margen superior del formulario en caso de que el mismas sea un formulario multiple
			m_BasicResolvers.Add(Properties.FORMWND.DataTop, new FORMWNDDataTopResolver());

			// Margen inferior del formulario en caso de que el mismo sea un formulario multiple
			m_BasicResolvers.Add(Properties.FORMWND.DataBottom, new FORMWNDDataBottomResolver());

			// Assigned last, after every property resolver has been registered.
			m_ContextResolver = new FORMWNDContextResolver();
		}
	}
}
