/*
 * Wraps an external theme object for generated program code. ExternalInstance holds the wrapped
 * theme and creates an empty one on the first read if none was assigned. gxTpr_Styles wraps the
 * theme's styles in a new SdtSolnoNotylePart that shares this context. get looks up a theme by
 * model and key through the wrapped instance and returns it in a fresh wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A theme of a knowledge base in the KB facade: its styles.
	/// </summary>
	[Serializable]
	public class SdtGxTheme : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Objects.GxTheme GxTheme_externalReference = null ;
		public SdtGxTheme( )
		{
			initialize();
		}

		public SdtGxTheme( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			// The map is created empty and only this class can reach it, so every lookup returns
			// null.
			return (string)mapper[value]; ;
		}

		public SdtSolnoNotylePart gxTpr_Styles
		{
			get
			{
				SdtSolnoNotylePart intValue = new SdtSolnoNotylePart(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxTheme)ExternalInstance).Styles;
				return intValue;
			}
		}

		public SdtGxTheme get( SdtGxKBModel gxTp_model ,
		                       SdtGxEntityKey gxTp_key )
		{
			SdtGxTheme sdt = new SdtGxTheme(context);
			// Both arguments must wrap the expected proxy types, or these casts throw
			// InvalidCastException.
			sdt.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxTheme)ExternalInstance).Get((CaldaTro.WebIdeProxy.GxKBModel)gxTp_model.ExternalInstance, (CaldaTro.WebIdeProxy.GxEntityKey)gxTp_key.ExternalInstance);
			return sdt ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxTheme_externalReference == null )
				{
					GxTheme_externalReference = new CaldaTro.WebIdeProxy.Objects.GxTheme(null);
				}
				return GxTheme_externalReference;
			}

			set 
			{
				GxTheme_externalReference = (CaldaTro.WebIdeProxy.Objects.GxTheme)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
