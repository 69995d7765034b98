/*
 * Registers one basic resolver for each image-control property name used by
 * FORMIMGDefinitionLoader, all in its constructor. It adds custom resolvers for Name validation
 * and for the Width and Height defaults, and installs a nested context resolver. The registration
 * tables come from ResolverFactoryBase, and the loader keeps one static instance of this factory.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	public sealed class FORMIMGPropertyResolverFactory : ResolverFactoryBase
	{
		public FORMIMGPropertyResolverFactory()
            : base()
		{
			m_BasicResolvers.Add("HelpKeyword", new FORMIMGHelpKeywordResolver());
			m_BasicResolvers.Add("FormType", new FORMIMGFormTypeResolver());
			m_BasicResolvers.Add("Name", new FORMIMGNameResolver());
			// Name gets a custom valid resolver alongside its basic one, and Width and Height get
			// custom default resolvers in the same way further down.
			m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
			m_BasicResolvers.Add("Tag", new FORMIMGTagResolver());
			m_BasicResolvers.Add("Image", new FORMIMGImageResolver());
			m_BasicResolvers.Add("ImageWidth", new FORMIMGImageWidthResolver());
			m_BasicResolvers.Add("ImageHeight", new FORMIMGImageHeightResolver());
			m_BasicResolvers.Add("LockAspectRatio", new FORMIMGLockAspectRatioResolver());
			m_BasicResolvers.Add("Stretch", new FORMIMGStretchResolver());
			m_BasicResolvers.Add("FromDefault", new FORMIMGFromDefaultResolver());
			m_BasicResolvers.Add("FromStyle", new FORMIMGFromStyleResolver());
			m_BasicResolvers.Add("visible", new FORMIMGvisibleResolver());
			m_BasicResolvers.Add("AutoResize", new FORMIMGAutoResizeResolver());
			m_BasicResolvers.Add("Left", new FORMIMGLeftResolver());
			m_BasicResolvers.Add("Top", new FORMIMGTopResolver());
			m_BasicResolvers.Add("Width", new FORMIMGWidthResolver());
			m_CustomDefaultResolver.Add("Width", new FormImageWidthDefaultResolver());
			m_BasicResolvers.Add("Height", new FORMIMGHeightResolver());
			m_CustomDefaultResolver.Add("Height", new FormImageHeightDefaultResolver());


			// Each factory instance creates its own context resolver.
			m_ContextResolver = new FORMWNDContextResolver();
		}

		class FORMWNDContextResolver : ContextResolverBase
		{
            /// <summary>
            /// These are the context keys the resolver declares as dependencies. They include
            /// UserMode, which FORMIMGAutoResizeResolver reads through the context comparison, and
            /// AutoResize.
            /// </summary>
            private string[] m_Dependencies = new string[] {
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
				"AutoResize" };

			#region IResolver Members

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}

			#endregion
		}
	}
}
