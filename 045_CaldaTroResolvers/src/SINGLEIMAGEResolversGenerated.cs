/*
 * Registers and describes the editable properties of a single-image object.
 * SINGLEIMAGEPropertyResolverFactory maps each property name to the resolvers and after-set
 * handlers that decide its value, default, visibility, read-only state and validity.
 * SINGLEIMAGEDefinitionLoader.Accept then builds one PropDefinition per property, with its type,
 * converter, category and flags, and binds it to that shared factory by the same name. The four
 * FillArea edge resolvers declared first are the hidden edge resolvers the factory installs for
 * the fill-area sides. Names passed in Accept must match the factory's keys exactly, since that
 * string is the only link between a definition and its resolvers.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
namespace CaldaTro.Resolvers
{
	#region SINGLEIMAGE resolvers
	/// <summary>
	/// Resolver for the FillAreaTop property: it reports the property as not visible regardless of
	/// the bag's contents, and declares no dependencies.
	/// </summary>
	internal sealed class SINGLEIMAGEFillAreaTopResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Ignores the property bag entirely, so no change to other properties can make this
		/// resolver report the property as visible.
		/// </summary>
		public bool  IsVisible (IPropertyBag propertyBag)
		{
			return false ;
		}

		/// <summary>
		/// Returning null here means this resolver lists no other properties whose changes it
		/// depends on.
		/// </summary>
		public string[]  GetDependencies ()
		{
			return null ;
		}

	}
 
	/// <summary>
	/// Same hidden, dependency-free behaviour as the top edge, registered under FillAreaLeft.
	/// </summary>
	internal sealed class SINGLEIMAGEFillAreaLeftResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		public bool  IsVisible (IPropertyBag propertyBag)
		{
			return false ;
		}

		public string[]  GetDependencies ()
		{
			return null ;
		}

	}
 
	/// <summary>
	/// Same hidden, dependency-free behaviour as the top edge, registered under FillAreaRight.
	/// </summary>
	internal sealed class SINGLEIMAGEFillAreaRightResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		public bool  IsVisible (IPropertyBag propertyBag)
		{
			return false ;
		}

		public string[]  GetDependencies ()
		{
			return null ;
		}

	}
 
	/// <summary>
	/// Same hidden, dependency-free behaviour as the top edge, registered under FillAreaBottom.
	/// </summary>
	internal sealed class SINGLEIMAGEFillAreaBottomResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		public bool  IsVisible (IPropertyBag propertyBag)
		{
			return false ;
		}


		public string[]  GetDependencies ()
		{
			return null ;
		}
	}
	/// <summary>
	/// Holds the per-property resolver tables for single images, keyed by property name; the
	/// definition loader keeps one static instance and hands it to every property it defines.
	/// </summary>
	public sealed class SINGLEIMAGEPropertyResolverFactory: ResolverFactoryBase
	{

		/// <summary>
		/// Fills the base class's maps in one pass: basic resolvers for all 19 properties, plus
		/// custom default, visible and read-only resolvers and after-set handlers only where a
		/// property needs them.
		/// </summary>
		public SINGLEIMAGEPropertyResolverFactory()
		{
			// The key string is what Accept passes to SetResolvers, so renaming a property means
			// changing both places together.
			m_BasicResolvers.Add("Name", new SINGLEIMAGENameResolver());
			// A property can have entries in several maps under the same key, as Name has here a
			// basic resolver and an after-set handler.
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler() ) ;
			// Description's default comes from a shared object-description resolver, while its
			// basic resolver declares the type-specific behaviour.
			m_CustomDefaultResolver.Add("Description", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new SINGLEIMAGEDescriptionResolver());
			// IsExternalImage gets a separate read-only resolver alongside its basic resolver, so
			// whether it can be edited is decided apart from its value.
			m_CustomReadOnlyResolver.Add("IsExternalImage", new SingleImageIsExternalReadonlyResolver());
			m_BasicResolvers.Add("IsExternalImage", new SINGLEIMAGEIsExternalImageResolver());
			m_BasicResolvers.Add("ThemeReference", new SINGLEIMAGEThemeReferenceResolver());
			m_BasicResolvers.Add("LanguageReference", new SINGLEIMAGELanguageReferenceResolver());
			m_BasicResolvers.Add("Density", new SINGLEIMAGEDensityResolver());
			m_BasicResolvers.Add("RenderingMode", new SINGLEIMAGERenderingModeResolver());
			m_BasicResolvers.Add("ImageOriginalFullPath", new SINGLEIMAGEImageOriginalFullPathResolver());
			// ScalableImage's definition sets no DefaultValue in Accept, so its default is left
			// entirely to this resolver.
			m_CustomDefaultResolver.Add("ScalableImage", new SingleImageNinePatchDefaultResolver());
			m_CustomVisibleResolver.Add("ScalableImage", new SingleImageNinePatchVisibleResolver());
			m_BasicResolvers.Add("ScalableImage", new SINGLEIMAGEScalableImageResolver());
			// After a value is set on the composite ScalableArea, this handler runs; the same
			// instance is reused for FillArea below.
			m_AfterSetHandlersResolver.Add("ScalableArea", new CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ScalableArea", new MultipleScalableAreaDefaultResolver());
			m_BasicResolvers.Add("ScalableArea", new SINGLEIMAGEScalableAreaResolver());
			// One IsDebugVisibleResolver instance is created here and then fetched by key for the
			// other three scalable edges and the four fill edges, so all eight edge properties
			// share a single visibility rule.
			m_CustomVisibleResolver.Add("ScalableAreaTop", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ScalableAreaTop", new SINGLEIMAGEScalableAreaTopResolver());
			// Looking up the ScalableAreaTop entry only works because it was added on an earlier
			// line; reordering these statements would break the shared lookups.
			m_CustomVisibleResolver.Add("ScalableAreaLeft", m_CustomVisibleResolver["ScalableAreaTop"]);
			m_BasicResolvers.Add("ScalableAreaLeft", new SINGLEIMAGEScalableAreaLeftResolver());
			m_CustomVisibleResolver.Add("ScalableAreaRight", m_CustomVisibleResolver["ScalableAreaTop"]);
			m_BasicResolvers.Add("ScalableAreaRight", new SINGLEIMAGEScalableAreaRightResolver());
			m_CustomVisibleResolver.Add("ScalableAreaBottom", m_CustomVisibleResolver["ScalableAreaTop"]);
			m_BasicResolvers.Add("ScalableAreaBottom", new SINGLEIMAGEScalableAreaBottomResolver());
			// Reuses the ScalableArea after-set handler instance rather than creating a second
			// one, so both composite areas are handled by one object.
			m_AfterSetHandlersResolver.Add("FillArea", m_AfterSetHandlersResolver["ScalableArea"]);
			m_CustomDefaultResolver.Add("FillArea", new MultipleFillAreaDefaultResolver());
			m_BasicResolvers.Add("FillArea", new SINGLEIMAGEFillAreaResolver());
			// Each fill edge carries both the shared visible resolver and a basic resolver that
			// itself reports not visible; both are registered under the same key.
			m_CustomVisibleResolver.Add("FillAreaTop", m_CustomVisibleResolver["ScalableAreaTop"]);
			m_BasicResolvers.Add("FillAreaTop", new SINGLEIMAGEFillAreaTopResolver());
			m_CustomVisibleResolver.Add("FillAreaLeft", m_CustomVisibleResolver["ScalableAreaTop"]);
			m_BasicResolvers.Add("FillAreaLeft", new SINGLEIMAGEFillAreaLeftResolver());
			m_CustomVisibleResolver.Add("FillAreaRight", m_CustomVisibleResolver["ScalableAreaTop"]);
			m_BasicResolvers.Add("FillAreaRight", new SINGLEIMAGEFillAreaRightResolver());
			m_CustomVisibleResolver.Add("FillAreaBottom", m_CustomVisibleResolver["ScalableAreaTop"]);
			m_BasicResolvers.Add("FillAreaBottom", new SINGLEIMAGEFillAreaBottomResolver());

			// Accept reads the context resolver from this factory and assigns it to the property
			// collection.
			m_ContextResolver = new ContextResolverBase();
		} // SINGLEIMAGEPropertyResolverFactory
	}
	#endregion
	/// <summary>
	/// Supplies the property definitions for single-image objects; all instances share the static
	/// factory and parent resolver below.
	/// </summary>
	public sealed class SINGLEIMAGEDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Static and created once at type initialization, so every Accept call binds its
		/// properties to the same resolver instances.
		/// </summary>
		private static IResolverFactory		m_factory = new SINGLEIMAGEPropertyResolverFactory() ;
		/// <summary>
		/// Stays null in this class and is passed as the parent resolver to every SetResolvers call
		/// in Accept.
		/// </summary>
		private static IParentResolver		m_parentResolver = null;
		#region SINGLEIMAGE Definitions loader
		#region IDefinitionLoader implementation
		/// <summary>
		/// Appends 19 definitions to the collection in a fixed order: base properties first, then
		/// the image settings, then each composite area followed by its four integer edges.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any property is added, so the collection's context resolver is in place
			// when definitions arrive.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;
			// This first list is replaced before any property uses it; every property starts from
			// its own fresh list.
			List<Attribute>	attributes = new List<Attribute>();
			prop = new PropDefinition("Name", "System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			// Converters are named by assembly-qualified type strings rather than type references,
			// and are resolved from these strings elsewhere.
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			// Category paths use a backslash separator; the C# escape makes this the single-level
			// path of the base properties group.
			prop.Category = "\\Base properties";
			// A new list per property keeps attributes added for one property from being attached
			// to the next.
			attributes = new List<Attribute>();
			// These flags use empty values where only their presence is recorded;
			// SpecificationName is the one here that carries a value.
			prop.AddFlag("Specificable", "" ) ;
			prop.AddFlag("SpecificationName", "ObjName" ) ;
			prop.AddFlag("AssertSDTProperty", "" ) ;
			prop.AddFlag("Vallevan", "" ) ;
			// Binds the definition to the factory entries registered under "Name" for the
			// SINGLEIMAGE type, with the null parent resolver and a false final argument, as for
			// every property in this method.
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "Name", m_parentResolver, m_factory	,false);
			// ToArray copies the list at this moment, so any attribute must be added before this
			// line to be included.
			prop.Attributes = attributes.ToArray();
			// Adding the definition here fixes its position in the collection, matching the order
			// of this method.
			properties.Add(prop);
			prop = new PropDefinition("Description", "System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base properties";
			attributes = new List<Attribute>();
			prop.AddFlag("Specificable", "" ) ;
			prop.AddFlag("SpecificationName", "ObjDesc" ) ;
			prop.AddFlag("AssertSDTProperty", "" ) ;
			prop.AddFlag("Vallevan", "" ) ;
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "Description", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("IsExternalImage", "System.Boolean");
			prop.DisplayName = "Is External";
			prop.Description = "Is External";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE";
			// Default is false; whether the user may change it is decided by the read-only
			// resolver registered for this key.
			prop.DefaultValue = false;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "IsExternalImage", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The property type is given as an assembly-qualified type name string, read the same
			// way as the converter names.
			prop = new PropDefinition("ThemeReference", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Theme";
			prop.Description = "Theme";
			prop.ConverterTypeName = "";
			prop.Category = "\\SINGLEIMAGE";
			attributes = new List<Attribute>();
			// The reference settings attribute is built from a description string by
			// CustomAttributeFactory.Create and then added to this property's own attribute list.
			attributes.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C804FDBD-7C0B-440d-8527-4316C92649A6,AllowNone=true,NoneText=Any),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			// Both reference properties carry Export set to "false" as a string value, unlike the
			// empty-valued flags on Name and Description.
			prop.AddFlag("Export", "false" ) ;
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "ThemeReference", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("LanguageReference", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Language";
			prop.Description = "Language";
			prop.ConverterTypeName = "";
			prop.Category = "\\SINGLEIMAGE";
			attributes = new List<Attribute>();
			attributes.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=88313F43-5EB2-0000-0028-E8D9F5BF9588,AllowNone=true,NoneText=Any),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.AddFlag("Export", "false" ) ;
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "LanguageReference", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("Density", "System.String");
			prop.DisplayName = "Density";
			prop.Description = "Density";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\SINGLEIMAGE";
			prop.DefaultValue = "";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "Density", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("RenderingMode", "System.String");
			prop.DisplayName = "Rendering Mode";
			prop.Description = "Specifies the rendering mode for the image (iOS7). Automatic = Use the default rendering mode for the context where the image is used. Original = Always draw the original image, without treating it as a template. Template = Always draw the image as a template image, ignoring its color information.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\SINGLEIMAGE";
			// RenderingMode defaults to "automatic", one of the three modes named in its
			// description.
			prop.DefaultValue = "automatic";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "RenderingMode", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ImageOriginalFullPath", "System.String");
			prop.DisplayName = "Source";
			prop.Description = "Source";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "ImageOriginalFullPath", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// No DefaultValue is set here; the default comes from the custom default resolver
			// registered for this key.
			prop = new PropDefinition("ScalableImage", "System.Boolean");
			prop.DisplayName = "Scalable Image";
			prop.Description = "Scalable Image";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "ScalableImage", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// A composite value whose default is supplied by MultipleScalableAreaDefaultResolver
			// and whose changes go through the shared after-set handler.
			prop = new PropDefinition("ScalableArea", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleScalableAreaType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Scalable Area";
			prop.Description = "Distance, in pixels, from the edge of the image to the scalable area.";
			prop.ConverterTypeName = "";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			// NoParent and SilentReset are set on the two composite area properties only, not on
			// their edge properties.
			prop.AddFlag("NoParent", "" ) ;
			prop.AddFlag("SilentReset", "" ) ;
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "ScalableArea", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Each edge is a plain Int32 in the same category path as its composite, so the editor
			// groups them together under "Scalable Image".
			prop = new PropDefinition("ScalableAreaTop", "System.Int32");
			prop.DisplayName = "Scalable Area Top";
			prop.Description = "Distance, in pixels, from the top edge of the image to the scalable area.";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "ScalableAreaTop", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ScalableAreaLeft", "System.Int32");
			prop.DisplayName = "Scalable Area Left";
			prop.Description = "Distance, in pixels, from the left edge of the image to the scalable area.";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "ScalableAreaLeft", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ScalableAreaRight", "System.Int32");
			prop.DisplayName = "Scalable Area Right";
			prop.Description = "Distance, in pixels, from the right edge of the image to the scalable area.";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "ScalableAreaRight", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ScalableAreaBottom", "System.Int32");
			prop.DisplayName = "Scalable Area Bottom";
			prop.Description = "Distance, in pixels, from the bottom edge of the image to the scalable area.";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "ScalableAreaBottom", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Mirrors ScalableArea, with its own type and default resolver but the same after-set
			// handler instance.
			prop = new PropDefinition("FillArea", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleFillAreaType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Fill Area";
			prop.Description = "Distance, in pixels, from the edge of the image to the fill area.";
			prop.ConverterTypeName = "";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			// Same two flags as ScalableArea, keeping the two composite areas configured alike.
			prop.AddFlag("NoParent", "" ) ;
			prop.AddFlag("SilentReset", "" ) ;
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "FillArea", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Visibility for this edge is governed by the shared debug visible resolver and by
			// SINGLEIMAGEFillAreaTopResolver, which always reports it hidden.
			prop = new PropDefinition("FillAreaTop", "System.Int32");
			prop.DisplayName = "Fill Area Top";
			prop.Description = "Distance, in pixels, from the top edge of the image to the fill area.";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "FillAreaTop", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("FillAreaLeft", "System.Int32");
			prop.DisplayName = "Fill Area Left";
			prop.Description = "Distance, in pixels, from the left edge of the image to the fill area.";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "FillAreaLeft", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("FillAreaRight", "System.Int32");
			prop.DisplayName = "Fill Area Right";
			prop.Description = "Distance, in pixels, from the right edge of the image to the fill area.";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "FillAreaRight", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("FillAreaBottom", "System.Int32");
			prop.DisplayName = "Fill Area Bottom";
			prop.Description = "Distance, in pixels, from the bottom edge of the image to the fill area.";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SINGLEIMAGE\\Scalable Image";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SINGLEIMAGE", "FillAreaBottom", m_parentResolver, m_factory	,false);
			prop.Attributes = attributes.ToArray();
			// The last definition added, so FillAreaBottom ends the collection order produced by
			// this method.
			properties.Add(prop);
		} // Accept
		#endregion
		#endregion
	}
}
