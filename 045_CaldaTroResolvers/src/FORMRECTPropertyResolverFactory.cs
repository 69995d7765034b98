/*
 * Builds the table that maps each FORMRECT property key to its resolver objects. The constructor
 * fills the base class's m_BasicResolvers with one new resolver per key, adds a custom validity
 * resolver for Name, and sets m_ContextResolver to a nested resolver whose dependency list names
 * context values. FORMRECTDefinitionLoader keeps one static instance of this factory and passes it
 * to SetResolvers for every definition.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Entities;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Apart from its constructor, all behaviour comes from ResolverFactoryBase.
	/// </summary>
	public sealed class FORMRECTPropertyResolverFactory : ResolverFactoryBase
	{
		#region Construction

		public FORMRECTPropertyResolverFactory()
			: base()
		{
			#region Replacement table

			this.m_BasicResolvers.Add
				("HelpKeyword", new FORMRECTHelpKeywordResolver());

			this.m_BasicResolvers.Add
				("FormType", new FORMRECTFormTypeResolver());

			this.m_BasicResolvers.Add
				("Name", new FORMRECTNameResolver());

			// Name is the only key that also gets an entry in m_CustomValidResolver, a
			// ControlNameValidResolver, next to its basic resolver.
			this.m_CustomValidResolver.Add
				("Name", new ControlNameValidResolver());

			this.m_BasicResolvers.Add
				("Tag", new FORMRECTTagResolver());

			this.m_BasicResolvers.Add
				("FromDefault", new FORMRECTFromDefaultResolver());

			this.m_BasicResolvers.Add
				("FromStyle", new FORMRECTFromStyleResolver());

			this.m_BasicResolvers.Add
				("PROP_RNT_CAPTION", new FORMRECTPROP_RNT_CAPTIONResolver());

			this.m_BasicResolvers.Add
				("Enabled", new FORMRECTEnabledResolver());

			this.m_BasicResolvers.Add
				("visible", new FORMRECTvisibleResolver());

			this.m_BasicResolvers.Add
				("BorderStyle", new FORMRECTBorderStyleResolver());

			this.m_BasicResolvers.Add
				("BorderWidth", new FORMRECTBorderWidthResolver());

			this.m_BasicResolvers.Add
				("BackColor", new FORMRECTBackColorResolver());

			this.m_BasicResolvers.Add
				("ForeColor", new FORMRECTForeColorResolver());

			this.m_BasicResolvers.Add
				("ForeColorText", new FORMRECTForeColorTextResolver());

			this.m_BasicResolvers.Add
				("Left", new FORMRECTLeftResolver());

			this.m_BasicResolvers.Add
				("Top", new FORMRECTTopResolver());

			this.m_BasicResolvers.Add
				("Width", new FORMRECTWidthResolver());

			// Height maps to FORMRECTHeightResolver, which supplies the conditional default and
			// the read-only rule.
			this.m_BasicResolvers.Add
				("Height", new FORMRECTHeightResolver());

			#endregion

			// Assigned last, after both tables are filled; the loader requests it through
			// GetContextResolver before it adds any definition.
			this.m_ContextResolver = new FORMWNDContextResolver();
		}

		#endregion

		#region Nested classes

		class FORMWNDContextResolver : ContextResolverBase
		{

			/// <summary>
			/// An instance field, unlike the static arrays in the per-property resolvers; it
			/// includes AutoResize, which FORMRECTHeightResolver.IsReadOnly reads from the context.
			/// </summary>
			string[] m_Dependencies = new string[]
			{
				"UserMode",
				"OBJ_TYPE",
				"OBJ_DATATYPE",
				"IsEnumerated",
				"AttCollection",
				"VarDimsProtected",
				"AttEditReadonly",
				"idATTISFORMULA",
				"GxObjClass",
				"IsAbstractLayoutControl",
				"idIsSDControl",
				"AttType",
				"BorderStyle",
				"ControlType",
				"AutoResize"
			};

			/// <summary>
			/// Returns the field itself, not a copy.
			/// </summary>
			public override string[] GetDependencies()
			{
				return this.m_Dependencies;
			}

		}

		#endregion
	}
}
