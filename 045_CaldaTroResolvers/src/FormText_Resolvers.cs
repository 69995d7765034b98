using System;
using System.IO;
using System.Text;

using CaldaTro.Common.Exceptions;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Helpers.Editors;
using CaldaTro.Common.Helpers.Colors;
using Jalnora.Common.Properties;

#if REPEATED_CLASS // used only by the repeated classes below
using PF = Jalnora.Architecture.Common.Properties.PropertiesFactory;
#endif

namespace CaldaTro.Resolvers
{
	#region FORMTEXT base resolver
#if REPEATED_CLASS // FORMTEXTResourceResolverBase is built from FORMTBLDefinitionLoader.cs
	abstract class FORMTEXTResourceResolverBase : ResolverBase
	{
		/// <summary>
		/// The attribute marks the basic control type and keeps the form type always shown in the
		/// grid.
		/// </summary>
		[FormType(ControlType=ControlType.Basic, GridVisibility=GridVisibility.Always)]
		protected override IFormType FormType
		{
			// Every resolver derived from this base reports the same basic text-block form type.
			get { return FormTypeFactory.GetFormType(Strings.BasicRendering, Strings.BasicDescription, Images.BasicRendering, ClassIDConstants.TEXT, SubType.TextBlock); }
		}
	}
#endif
	#endregion

	#region HelpKeyword property resolver
#if REPEATED_CLASS // FORMTEXTHelpKeywordResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTHelpKeywordResolver : HelpKeywordResolver
		{
			public override string TechDocObjName		
			{			
				get	
				{
                    // The help keyword is looked up by the class description, not by the element's
                    // name.
                    return ObjClass.Description;                    
				}
			}
		}
#endif
	#endregion

	#region FormType property resolver
#if REPEATED_CLASS // FORMTEXTFormTypeResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTFormTypeResolver : FormTypeResolver {}
#endif
	#endregion

	#region Name property resolver
#if REPEATED_CLASS // FORMTEXTNameResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTNameResolver : NameResolver
		{
			public override string Get(IPropertyBag propertyBag)
			{
				// An attribute name read from the bag takes over naming; when it is null or empty
				// the name comes from the element's Text property instead.
				string attName = PF.TryToGetObjectProperty(propertyBag, ClassIDConstants.ATTRIBUTE, "AttriButeName") as string;
				if (!String.IsNullOrEmpty(attName))
				{
                    // The attribute name may hold an XML fragment with a Tag element. If reading
                    // it throws, the empty catch keeps the raw attribute name, so naming never
                    // fails here.
                    try
                    {
						using (MemoryStream tempStream = new MemoryStream())
						{
							StreamWriter sw =new StreamWriter(tempStream, System.Text.Encoding.Default);
							sw.Write(attName);
							// Flush pushes the written characters into the memory stream before
							// the reader is built on it; without it the stream would still be
							// empty.
							sw.Flush();
							XmlReader reader = new XmlReader(tempStream);
							// The Tag value replaces the attribute name only when that element is
							// found; otherwise the raw name is used.
							if (reader.Read("Tag"))
								attName = reader.Value as string;
						}  
                    }
					catch {} 
					// Names built from an attribute get the DataViewText prefix, so two texts
					// bound to the same attribute resolve to the same predefined name.
					return PredefinedNamesHelper.GetPredefinedName(NamePrefixes.DataViewText + attName);
				}
				// Without an attribute, the name is derived from the Text property, with the class
				// name passed as the fallback.
				return this.GetSpecific(PF.GetProperty(propertyBag, ObjClass.Name + ".Text"), ObjClass.Name);
			}
		}
#endif
	#endregion

	#region Tag property resolver
#if REPEATED_CLASS // FORMTEXTTagResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTTagResolver : StringResolver<IWebForm>
		{
		}
#endif
	#endregion

	#region Text property resolver
#if REPEATED_CLASS // FORMTEXTTextResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTTextResolver : StringResolver<IWebForm>
		{
		}
#endif
	#endregion

	#region CaptionExpression property resolver
#if REPEATED_CLASS // FORMTEXTCaptionExpressionResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTCaptionExpressionResolver : StringResolver<IWebForm>
		{
		}
#endif
	#endregion

	#region FromDefault property resolver
#if REPEATED_CLASS // FORMTEXTFromDefaultResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTFromDefaultResolver : FromDefaultResolver {}
#endif
	#endregion

	#region FromStyle property resolver
#if REPEATED_CLASS // FORMTEXTFromStyleResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTFromStyleResolver : FromStyleResolver {}
#endif
	#endregion

	#region Enabled property resolver
#if REPEATED_CLASS // FORMTEXTEnabledResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTEnabledResolver : IntResolver<IWebForm>
		{
			/// <summary>
			/// Inside a contextual bag, Enabled defaults to State.Hide; elsewhere the integer base
			/// default applies.
			/// </summary>
			public override bool GetDefaultValue(IPropertyBag propertyBag, out Object value)  
			{
				if (IsContextual(propertyBag))
				{
					value = State.Hide;
					return true;
				}
				
				return base.GetDefaultValue(propertyBag, out value);
			}

			/// <summary>
			/// Applicability depends only on the UserMode found in the context, compared with
			/// Normal.
			/// </summary>
			public override bool IsApplicable(IPropertyBag propertyBag)
			{
				return (TypedCompareFromContext<IntResolver<IWebForm>>(propertyBag, "UserMode", (int)TableSecurityMode.Normal) != 0);
			}
		}
#endif
	#endregion

	#region visible property resolver
#if REPEATED_CLASS // FORMTEXTvisibleResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTvisibleResolver : IntResolver<IWebForm>
		{
		}
#endif
	#endregion

	#region Wrap property resolver
#if REPEATED_CLASS // FORMTEXTWrapResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTWrapResolver : BoolResolver
		{
		}
#endif
	#endregion
	
	#region Backstyle property resolver
#if REPEATED_CLASS // FORMTEXTBackstyleResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTBackstyleResolver : BackstyleResolver {}
#endif
	#endregion

	#region HorizontalAlignment property resolver
#if REPEATED_CLASS // FORMTEXTHorizontalAlignmentResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTHorizontalAlignmentResolver : HorizontalAlignmentResolver
		{
		}
#endif
	#endregion

	#region BackColor property resolver
#if REPEATED_CLASS // FORMTEXTBackColorResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTBackColorResolver : BackColorResolver<IWebForm> 
		{}
#endif
	#endregion

	#region BackColorText property resolver
#if REPEATED_CLASS // FORMTEXTBackColorTextResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTBackColorTextResolver : BackColorTextResolver<IWebForm> 
		{}
#endif
	#endregion

	#region ForeColor property resolver
#if REPEATED_CLASS // FORMTEXTForeColorResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTForeColorResolver : ForeColorResolver<IWebForm> 
		{}
#endif
	#endregion

	#region ForeColorText property resolver
#if REPEATED_CLASS // FORMTEXTForeColorTextResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTForeColorTextResolver : ForeColorTextResolver<IWebForm> 
		{}
#endif
	#endregion

	#region BorderStyle property resolver
#if REPEATED_CLASS // FORMTEXTBorderStyleResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTBorderStyleResolver : BorderStyleResolver 
		{}
#endif
	#endregion

	#region BorderWidth property resolver
#if REPEATED_CLASS // FORMTEXTBorderWidthResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTBorderWidthResolver : BorderWidthResolver 
		{}
#endif
	#endregion

	#region Font property resolver
#if REPEATED_CLASS // FORMTEXTFontResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTFontResolver : ResolverBase
		{}
#endif
	#endregion

	#region FontSize property resolver
#if REPEATED_CLASS // FORMTEXTFontSizeResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTFontSizeResolver : FontSizeResolver
		{}
#endif
	#endregion

	#region FontName property resolver
#if REPEATED_CLASS // FORMTEXTFontNameResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTFontNameResolver : FontNameResolver
		{}
#endif
	#endregion

	#region FontBold property resolver
#if REPEATED_CLASS // FORMTEXTFontBoldResolver is built from FORMTBLDefinitionLoader.cs
		class FORMTEXTFontBoldResolver : FontBoldResolver
		{}
#endif
	#endregion
	
	#region FontItalic property resolver
		sealed class FORMTEXTFontItalicResolver : FORMTEXTResourceResolverBase, IVisibleResolver, IApplyResolver
		{
			/// <summary>
			/// Italic, underline and strikethru are hidden when the context's ControlType equals
			/// Table and shown for every other control type.
			/// </summary>
			public bool IsVisible(IPropertyBag propertyBag)
			{
				if (TypedCompareFromContext(propertyBag, "ControlType", (int)ControlType.Table) == 0)
					return false; 
				return true;	
			}

			/// <summary>
			/// These font styles apply only in Normal user mode.
			/// </summary>
			public bool IsApplicable(IPropertyBag propertyBag)
			{
				return (TypedCompareFromContext(propertyBag, "UserMode", (int)TableSecurityMode.Normal) == 0);
			}

			public string[] GetDependencies() {return null;}
		}
	#endregion
	
	#region FontUnderline property resolver
		sealed class FORMTEXTFontUnderlineResolver : FORMTEXTResourceResolverBase, IVisibleResolver, IApplyResolver
		{
			public bool IsVisible(IPropertyBag propertyBag)
			{
				if (TypedCompareFromContext(propertyBag, "ControlType", (int)ControlType.Table) == 0)
					return false; 
				return true;	
			}

			public bool IsApplicable(IPropertyBag propertyBag)
			{
				return (TypedCompareFromContext(propertyBag, "UserMode", (int)TableSecurityMode.Normal) == 0);
			}
			public string[] GetDependencies() {return null;}
		}
	#endregion
	
	#region FontStrikethru property resolver
		sealed class FORMTEXTFontStrikethruResolver : FORMTEXTResourceResolverBase, IVisibleResolver, IApplyResolver
		{
			public bool IsVisible(IPropertyBag propertyBag)
			{
				if (TypedCompareFromContext(propertyBag, "ControlType", (int)ControlType.Table) == 0)
					return false; 
				return true;	
			}

			public bool IsApplicable(IPropertyBag propertyBag)
			{
				return (TypedCompareFromContext(propertyBag, "UserMode", (int)TableSecurityMode.Normal) == 0);
			}
			public string[] GetDependencies() {return null;}
		}
	#endregion
	
	#region AutoResize property resolver
		sealed class FORMTEXTAutoResizeResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IValidResolver, IApplyResolver
		{
			/// <summary>
			/// FormType is listed so that validity and applicability are checked again whenever the
			/// form type changes.
			/// </summary>
			static string[] m_dependencies = new string[]{"FormType"};

			/// <summary>
			/// A new element starts with auto-resize on, which also makes Width and Height
			/// read-only from the start.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value = true;
				return true;
			}

			/// <summary>
			/// False is rejected only when FormType is "Text", so that form type cannot turn
			/// auto-resize off. Any other form type accepts either value.
			/// </summary>
			public bool IsValid(IPropertyBag propertyBag, object value)
			{
				// The first comparison tests the incoming value, not the stored one, so an edit is
				// checked before it is kept.
				if (TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "FormType", "Text") == 0)
					return false; 
				return true;
			}

			/// <summary>
			/// AutoResize is offered only in Developer user mode and never for the "Text" form
			/// type. Autosize below uses the same FormType rule but Normal mode.
			/// </summary>
			public bool IsApplicable(IPropertyBag propertyBag)
			{
				return ((TypedCompareFromContext(propertyBag, "UserMode", (int)TableSecurityMode.Developer) == 0)
					&& TypedCompare(propertyBag, "FormType", "Text") != 0);
			}
			public string[] GetDependencies() {return m_dependencies;}
		}
	#endregion

    #region Autosize property resolver
        sealed class FORMTEXTAutosizeResolver : FORMTEXTResourceResolverBase, IApplyResolver
        {
            static string[] m_dependencies = new string[]{"FormType"};

            public bool IsApplicable(IPropertyBag propertyBag)
            {
                return ((TypedCompareFromContext(propertyBag, "UserMode", (int)TableSecurityMode.Normal) == 0)
                    && TypedCompare(propertyBag, "FormType", "Text") != 0);
            }
            public string[] GetDependencies() {return m_dependencies;}
        }
    #endregion
			
	#region Left property resolver
		sealed class FORMTEXTLeftResolver : FORMTEXTResourceResolverBase, IDefaultResolver
		{
			/// <summary>
			/// New elements are placed 10 units in from the left edge; Top uses the same offset.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value = 10;
				return true;
			}
			public string[] GetDependencies() {return null;}
		}
	#endregion

	#region Top property resolver
		sealed class FORMTEXTTopResolver : FORMTEXTResourceResolverBase, IDefaultResolver
		{
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value = 10;
				return true;
			}
			public string[] GetDependencies() {return null;}
		}
	#endregion

	#region Width property resolver
		sealed class FORMTEXTWidthResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IReadOnlyResolver
		{
			/// <summary>
			/// These properties affect the measured size, so a change to any of them makes the grid
			/// refresh Width's state.
			/// </summary>
			static string[] m_dependencies = new string[]{"AutoResize","Font","BorderStyle","BorderWidth", "AttID" };

			/// <summary>
			/// Width 30 is this resolver's default; a separate custom default resolver is also
			/// registered for Width in the factory.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value = 30;
				return true;
			}

			/// <summary>
			/// While AutoResize is true the width is computed, not typed, so it is locked. Any
			/// other value, including an unset one, leaves it editable.
			/// </summary>
			public bool IsReadOnly(IPropertyBag propertyBag)
			{
				if ( TypedCompare(propertyBag, "AutoResize", true) == 0 )
				{
					return true;
				}

				return false;
			}
			public string[] GetDependencies() {return m_dependencies;}
		}
	#endregion

	#region Height property resolver
		sealed class FORMTEXTHeightResolver : FORMTEXTResourceResolverBase, IDefaultResolver, IReadOnlyResolver
		{
			static string[] m_dependencies = new string[]{"AutoResize","Font","BorderStyle","BorderWidth","AttID" };

			/// <summary>
			/// Height 17 sits beside a custom default resolver registered for Height in the
			/// factory, in the same way as Width.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value = 17;
				return true;
			}

			/// <summary>
			/// Height is read-only under auto-resize on the same rule as Width.
			/// </summary>
			public bool IsReadOnly(IPropertyBag propertyBag)
			{
				if ( TypedCompare(propertyBag, "AutoResize", true) == 0 )
					return true;
				return false;
			}
			public string[] GetDependencies() {return m_dependencies;}
		}
	#endregion
	
	#region Master factory
	/// <summary>
	/// Factory para obtener los resolvers para cada u(na)s propiedad(es)
	/// </summary>
	public sealed class FORMTEXTPropertyResolverFactory : ResolverFactoryBase
	{
		public FORMTEXTPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword"                                   , new FORMTEXTHelpKeywordResolver());
			m_BasicResolvers.Add("FormType"                                      , new FORMTEXTFormTypeResolver());
			m_BasicResolvers.Add("Name"                                          , new FORMTEXTNameResolver());
			// Name values are also checked by the shared control-name validation, alongside the
			// naming resolver above.
			m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
			m_BasicResolvers.Add("Tag"                                           , new FORMTEXTTagResolver());
			// The default caption for Text comes from the shared button caption default resolver.
			m_CustomDefaultResolver.Add("Text", new BtnCaptionDefaultResolver());
            m_BasicResolvers.Add("Text"                                          , new FORMTEXTTextResolver());
			m_BasicResolvers.Add("CaptionExpression"                             , new FORMTEXTCaptionExpressionResolver());
            // After CaptionExpression is set, a shared handler runs on the new value.
            m_AfterSetHandlersResolver.Add("CaptionExpression", new Common.Resolvers.Handlers.CaptionExpressionAfterSetValueHandler());
			m_BasicResolvers.Add("FromDefault"                                   , new FORMTEXTFromDefaultResolver());
			m_BasicResolvers.Add("FromStyle"                                     , new FORMTEXTFromStyleResolver());
			m_BasicResolvers.Add("Enabled"                                       , new FORMTEXTEnabledResolver());
			m_BasicResolvers.Add("visible"                                       , new FORMTEXTvisibleResolver());
			m_BasicResolvers.Add("Wrap"                                          , new FORMTEXTWrapResolver());
			m_BasicResolvers.Add("Backstyle"                                     , new FORMTEXTBackstyleResolver());
			m_BasicResolvers.Add("HorizontalAlignment"                           , new FORMTEXTHorizontalAlignmentResolver());
			m_BasicResolvers.Add("BackColor"                                     , new FORMTEXTBackColorResolver());
			m_BasicResolvers.Add("BackColorText"                                 , new FORMTEXTBackColorTextResolver());
			m_BasicResolvers.Add("ForeColor"                                     , new FORMTEXTForeColorResolver());
			m_BasicResolvers.Add("ForeColorText"                                 , new FORMTEXTForeColorTextResolver());
			m_BasicResolvers.Add("BorderStyle"                                   , new FORMTEXTBorderStyleResolver ());
			m_BasicResolvers.Add("BorderWidth"                                   , new FORMTEXTBorderWidthResolver());
			m_BasicResolvers.Add("Font"                                          , new FORMTEXTFontResolver());
			// Font gets its default from the shared text font default resolver, while FontSize,
			// FontName and FontBold use their own resolvers.
			m_CustomDefaultResolver.Add("Font", new DefaultTextFontDefaultResolver());
			m_BasicResolvers.Add("FontSize"                                      , new FORMTEXTFontSizeResolver());
			m_BasicResolvers.Add("FontName"                                      , new FORMTEXTFontNameResolver());
			m_BasicResolvers.Add("FontBold"                                      , new FORMTEXTFontBoldResolver());
			m_BasicResolvers.Add("FontItalic"                                    , new FORMTEXTFontItalicResolver());
			m_BasicResolvers.Add("FontUnderline"                                 , new FORMTEXTFontUnderlineResolver());
			m_BasicResolvers.Add("FontStrikethru"                                , new FORMTEXTFontStrikethruResolver());
			m_BasicResolvers.Add("AutoResize"                                    , new FORMTEXTAutoResizeResolver());
            m_BasicResolvers.Add("Autosize"                                      , new FORMTEXTAutosizeResolver());
			m_BasicResolvers.Add("Left"                                          , new FORMTEXTLeftResolver());
			m_BasicResolvers.Add("Top"                                           , new FORMTEXTTopResolver());
			m_BasicResolvers.Add("Width"                                         , new FORMTEXTWidthResolver());
			m_CustomDefaultResolver.Add("Width", new FormTextWidthDefaultResolver());
			m_BasicResolvers.Add("Height"                                        , new FORMTEXTHeightResolver());
			m_CustomDefaultResolver.Add("Height", new FormTextHeightDefaultResolver());
			// The context resolver's dependency list names the context keys read above, such as
			// UserMode, ControlType and AutoResize, so a change to any of them makes dependent
			// properties refresh.
			m_ContextResolver = new FORMWNDContextResolver();
		}
		#region FORMWNDContextResolver
		private class FORMWNDContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = new String[] {"UserMode", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection", "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA", "GxObjClass", "IsAbstractLayoutControl", "idIsSDControl", "AttType", "BorderStyle", "ControlType", "AutoResize", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl" };
			public override string[] GetDependencies() {return m_Dependencies;}
			}
		#endregion // FORMWNDContextResolver
	}

	#endregion // Master factory
}
