/*
 * Builds the property definitions of an image control and adds them, in a fixed order, to the
 * collection passed to Accept. Each definition gets a name, type name, display texts,
 * TypeConverter type name, category path, optional flags and default, and its resolvers.
 * SetResolvers draws those resolvers from the shared static FORMIMGPropertyResolverFactory, under
 * the same seventeen names its constructor registers. The collection's context resolver is set
 * first, from that same factory.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	public sealed class FORMIMGDefinitionLoader : IDefinitionLoader
	{
		#region IDefinitionLoader Members

		/// <summary>
		/// The properties argument is dereferenced at once, so a null collection throws
		/// NullReferenceException before anything is added. Every call builds new PropDefinition
		/// objects rather than reusing earlier ones.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is assigned before any definition is added and comes from the
			// same factory whose resolvers the definitions use.
			properties.ContextResolver = m_factory.GetContextResolver();

			#region HelpKeyword
			// Type names are passed as strings: the System types use their plain full names, while
			// the Image type further down is assembly-qualified.
			PropDefinition HelpKeyword = new PropDefinition("HelpKeyword", "System.Int32");
            HelpKeyword.DisplayName = "HelpKeyword";
            HelpKeyword.Description = "HelpKeyword";
            // ConverterTypeName holds an assembly-qualified TypeConverter name that follows the
            // property type: Int32Converter for System.Int32, StringConverter for System.String
            // and BooleanConverter for System.Boolean.
            HelpKeyword.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Category is a backslash-separated path. The verbatim string keeps each backslash
			// literal, and every definition here sits under \Image or one of its subpaths.
			HelpKeyword.Category = @"\Image";
			// Each definition gets its own attribute list, converted to an array. This list stays
			// empty, as it does for every definition except visible.
			List<Attribute> HelpKeyworda = new List<Attribute>();
			// The false argument and the null m_parentResolver are passed unchanged to each
			// SetResolvers call in this method.
			HelpKeyword.Resolvers.SetResolvers("FORMIMG", "HelpKeyword", m_parentResolver, m_factory, false);
			HelpKeyword.Attributes = HelpKeyworda.ToArray();
			properties.Add(HelpKeyword);
            #endregion

			#region FormType
			PropDefinition FormType = new PropDefinition("FormType", "System.String");
            FormType.DisplayName = "FormType";
            FormType.Description = "FormType";
            FormType.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// FormType is the only definition here with ShouldSerializeType set, and the value is
			// given as the string "false". Several resolvers compare FormType against "Text",
			// including FORMIMGAutoResizeResolver for validity and applicability.
			FormType.ShouldSerializeType = "false";
			FormType.Category = @"\Image";
			List<Attribute> FormTypea = new List<Attribute>();
			FormType.Resolvers.SetResolvers("FORMIMG", "FormType", m_parentResolver, m_factory, false);
			FormType.Attributes = FormTypea.ToArray();
			properties.Add(FormType);
            #endregion

			#region Name
			PropDefinition Name = new PropDefinition("Name", "System.String");
            Name.DisplayName = "Name";
            Name.Description = "Name";
            Name.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Name.Category = @"\Image";
			List<Attribute> Namea = new List<Attribute>();
			// The {0} in the format value is a composite-format placeholder.
			Name.AddFlag("SpecificationLit_iNameFormat", @"ctlname({0})");
			Name.AddFlag("SpecificationFormat", @"normalizeControlName");
			// NoSpecify is added with an empty value. Tag, AutoResize, Left, Top, Width and Height
			// carry the same flag.
			Name.AddFlag("NoSpecify", "");
			// OnlyDefault=IfReadonly is set on Name, Width and Height. For Width and Height the
			// factory also registers custom default resolvers, and their basic resolvers report
			// read-only whenever AutoResize compares equal to true.
			Name.AddFlag("OnlyDefault", "IfReadonly");
			Name.Resolvers.SetResolvers("FORMIMG", "Name", m_parentResolver, m_factory, false);
			Name.Attributes = Namea.ToArray();
			properties.Add(Name);
            #endregion

			#region Tag
			PropDefinition Tag = new PropDefinition("Tag", "System.String");
            Tag.DisplayName = "Tag";
            Tag.Description = "Tag";
            Tag.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Tag.Category = @"\Image";
			List<Attribute> Taga = new List<Attribute>();
			Tag.AddFlag("NoSpecify", "");
			Tag.Resolvers.SetResolvers("FORMIMG", "Tag", m_parentResolver, m_factory, false);
			Tag.Attributes = Taga.ToArray();
			properties.Add(Tag);
            #endregion

			#region Image
			// Unlike the other definitions, this type name carries an assembly and public key
			// token, and its ConverterTypeName is left empty.
			PropDefinition Image = new PropDefinition("Image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            // Image is the only definition whose DisplayName differs from its property name.
            // Image, LockAspectRatio and Stretch are the only ones whose Description is more than
            // the name repeated.
            Image.DisplayName = "Bitmap";
            Image.Description = "Image file location";
            Image.ConverterTypeName = "";
			Image.Category = @"\Image";
			List<Attribute> Imagea = new List<Attribute>();
			Image.Resolvers.SetResolvers("FORMIMG", "Image", m_parentResolver, m_factory, false);
			Image.Attributes = Imagea.ToArray();
			properties.Add(Image);
            #endregion

			#region ImageWidth
			// HelpKeyword, FormType, Name, Tag, Image, ImageWidth, ImageHeight and Stretch set no
			// DefaultValue in this method.
			PropDefinition ImageWidth = new PropDefinition("ImageWidth", "System.Int32");
            ImageWidth.DisplayName = "ImageWidth";
            ImageWidth.Description = "ImageWidth";
            ImageWidth.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			ImageWidth.Category = @"\Image";
			List<Attribute> ImageWidtha = new List<Attribute>();
			ImageWidth.Resolvers.SetResolvers("FORMIMG", "ImageWidth", m_parentResolver, m_factory, false);
			ImageWidth.Attributes = ImageWidtha.ToArray();
			properties.Add(ImageWidth);
            #endregion

			#region ImageHeight
			PropDefinition ImageHeight = new PropDefinition("ImageHeight", "System.Int32");
            ImageHeight.DisplayName = "ImageHeight";
            ImageHeight.Description = "ImageHeight";
            ImageHeight.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			ImageHeight.Category = @"\Image";
			List<Attribute> ImageHeighta = new List<Attribute>();
			ImageHeight.Resolvers.SetResolvers("FORMIMG", "ImageHeight", m_parentResolver, m_factory, false);
			ImageHeight.Attributes = ImageHeighta.ToArray();
			properties.Add(ImageHeight);
            #endregion

			#region LockAspectRatio
			PropDefinition LockAspectRatio = new PropDefinition("LockAspectRatio", "System.Boolean");
            LockAspectRatio.DisplayName = "LockAspectRatio";
            LockAspectRatio.Description = "Forces the image to maintain its aspect ratio on resize";
            LockAspectRatio.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			LockAspectRatio.Category = @"\Image";
			// LockAspectRatio defaults to true.
			LockAspectRatio.DefaultValue = true;
			List<Attribute> LockAspectRatioa = new List<Attribute>();
			LockAspectRatio.Resolvers.SetResolvers("FORMIMG", "LockAspectRatio", m_parentResolver, m_factory, false);
			LockAspectRatio.Attributes = LockAspectRatioa.ToArray();
			properties.Add(LockAspectRatio);
            #endregion

			#region Stretch
			PropDefinition Stretch = new PropDefinition("Stretch", "System.Boolean");
            Stretch.DisplayName = "Stretch";
            Stretch.Description = "Allow the image to change its original size";
            Stretch.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Stretch.Category = @"\Image";
			List<Attribute> Stretcha = new List<Attribute>();
			Stretch.Resolvers.SetResolvers("FORMIMG", "Stretch", m_parentResolver, m_factory, false);
			Stretch.Attributes = Stretcha.ToArray();
			properties.Add(Stretch);
            #endregion

			#region FromDefault
			PropDefinition FromDefault = new PropDefinition("FromDefault", "System.Boolean");
            FromDefault.DisplayName = "FromDefault";
            FromDefault.Description = "FromDefault";
            FromDefault.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			FromDefault.Category = @"\Image";
			// FromDefault and FromStyle both default to false.
			FromDefault.DefaultValue = false;
			List<Attribute> FromDefaulta = new List<Attribute>();
			FromDefault.Resolvers.SetResolvers("FORMIMG", "FromDefault", m_parentResolver, m_factory, false);
			FromDefault.Attributes = FromDefaulta.ToArray();
			properties.Add(FromDefault);
            #endregion

			#region FromStyle
			PropDefinition FromStyle = new PropDefinition("FromStyle", "System.Boolean");
            FromStyle.DisplayName = "FromStyle";
            FromStyle.Description = "FromStyle";
            FromStyle.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			FromStyle.Category = @"\Image";
			FromStyle.DefaultValue = false;
			List<Attribute> FromStylea = new List<Attribute>();
			FromStyle.Resolvers.SetResolvers("FORMIMG", "FromStyle", m_parentResolver, m_factory, false);
			FromStyle.Attributes = FromStylea.ToArray();
			properties.Add(FromStyle);
            #endregion

			#region visible
			// This is the only property name here that starts in lower case. The factory registers
			// its resolver under the same lower-case key, "visible".
			PropDefinition visible = new PropDefinition("visible", "System.Boolean");
            visible.DisplayName = "visible";
            visible.Description = "visible";
            visible.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// visible is the only definition placed under \Image\Behavior.
			visible.Category = @"\Image\Behavior";
			visible.DefaultValue = true;
			List<Attribute> visiblea = new List<Attribute>();
			// The attribute is built from an assembly-qualified type name through
			// CustomAttributeFactory, which makes visible the only definition with a non-empty
			// Attributes array.
			visiblea.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			visible.AddFlag("WebLayoutProperty", "Override");
			// The DisplayName flag carries a capitalised "Visible", while the DisplayName property
			// set above stays "visible".
			visible.AddFlag("DisplayName", "Visible");
			visible.AddFlag("UserControls_ari_DisplayName", "Visible");
			visible.Resolvers.SetResolvers("FORMIMG", "visible", m_parentResolver, m_factory, false);
			visible.Attributes = visiblea.ToArray();
			properties.Add(visible);
            #endregion

			#region AutoResize
			PropDefinition AutoResize = new PropDefinition("AutoResize", "System.Boolean");
            AutoResize.DisplayName = "AutoResize";
            AutoResize.Description = "AutoResize";
            AutoResize.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			AutoResize.Category = @"\Image\Layout";
			// A default of true matches the value FORMIMGAutoResizeResolver.GetDefaultValue
			// returns.
			AutoResize.DefaultValue = true;
			List<Attribute> AutoResizea = new List<Attribute>();
			AutoResize.AddFlag("NoSpecify", "");
			AutoResize.Resolvers.SetResolvers("FORMIMG", "AutoResize", m_parentResolver, m_factory, false);
			AutoResize.Attributes = AutoResizea.ToArray();
			properties.Add(AutoResize);
            #endregion

			#region Left
			PropDefinition Left = new PropDefinition("Left", "System.Int32");
            Left.DisplayName = "Left";
            Left.Description = "Left";
            Left.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Left.Category = @"\Image\Layout\Position";
			// Left and Top default to 10, the same values FORMIMGLeftResolver and
			// FORMIMGTopResolver return, so both sources agree.
			Left.DefaultValue = 10;
			List<Attribute> Lefta = new List<Attribute>();
			Left.AddFlag("NoSpecify", "");
			Left.Resolvers.SetResolvers("FORMIMG", "Left", m_parentResolver, m_factory, false);
			Left.Attributes = Lefta.ToArray();
			properties.Add(Left);
            #endregion

			#region Top
			PropDefinition Top = new PropDefinition("Top", "System.Int32");
            Top.DisplayName = "Top";
            Top.Description = "Top";
            Top.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Top.Category = @"\Image\Layout\Position";
			Top.DefaultValue = 10;
			List<Attribute> Topa = new List<Attribute>();
			Top.AddFlag("NoSpecify", "");
			Top.Resolvers.SetResolvers("FORMIMG", "Top", m_parentResolver, m_factory, false);
			Top.Attributes = Topa.ToArray();
			properties.Add(Top);
            #endregion

			#region Width
			PropDefinition Width = new PropDefinition("Width", "System.Int32");
            Width.DisplayName = "Width";
            Width.Description = "Width";
            Width.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Width.Category = @"\Image\Layout\Position";
			// The defaults 30 here and 17 for Height below match the values the Width and Height
			// resolvers return from GetDefaultValue.
			Width.DefaultValue = 30;
			List<Attribute> Widtha = new List<Attribute>();
			Width.AddFlag("NoSpecify", "");
			Width.AddFlag("OnlyDefault", "IfReadonly");
			Width.Resolvers.SetResolvers("FORMIMG", "Width", m_parentResolver, m_factory, false);
			Width.Attributes = Widtha.ToArray();
			properties.Add(Width);
            #endregion

			#region Height
			PropDefinition Height = new PropDefinition("Height", "System.Int32");
            Height.DisplayName = "Height";
            Height.Description = "Height";
            Height.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			Height.Category = @"\Image\Layout\Position";
			Height.DefaultValue = 17;
			List<Attribute> Heighta = new List<Attribute>();
			Height.AddFlag("NoSpecify", "");
			Height.AddFlag("OnlyDefault", "IfReadonly");
			Height.Resolvers.SetResolvers("FORMIMG", "Height", m_parentResolver, m_factory, false);
			Height.Attributes = Heighta.ToArray();
			properties.Add(Height);
            #endregion
		}

		/// <summary>
		/// Created once, during static field initialisation, and shared by every call to Accept. It
		/// supplies both the context resolver and each property's resolvers.
		/// </summary>
		private static IResolverFactory m_factory = new FORMIMGPropertyResolverFactory();
		/// <summary>
		/// Nothing in this class assigns it, so every SetResolvers call receives null as the parent
		/// resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
		#endregion
	}
}
