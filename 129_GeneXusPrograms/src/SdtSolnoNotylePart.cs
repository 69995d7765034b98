/*
 * Wraps an external styles part and exposes getchildrenof, which returns the part's children as a
 * GxExternalCollection of SdtSolnoNotyle items. ExternalInstance creates an empty part when none
 * was assigned, while SdtGxTheme.gxTpr_Styles assigns the theme's own part.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The styles part of a theme in the KB facade.
	/// </summary>
	[Serializable]
	public class SdtSolnoNotylePart : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.SolnoNotylePart SolnoNotylePart_externalReference = null ;
		public SdtSolnoNotylePart( )
		{
			initialize();
		}

		public SdtSolnoNotylePart( IGxContext context )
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

		/// <summary>The styles right under the path given (e.g. "classes/Form/").</summary>
		public IGxCollection getchildrenof( string gxTp_fullPath )
		{
			// The type name and namespace identify SdtSolnoNotyle in GeneXus.Programs, so renaming
			// that class means changing these strings.
			GxExternalCollection returncollection = new GxExternalCollection( context, "SdtSolnoNotyle", "GeneXus.Programs");
			returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.SolnoNotylePart)ExternalInstance).GetChildrenOf(gxTp_fullPath);
			return returncollection ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( SolnoNotylePart_externalReference == null )
				{
					SolnoNotylePart_externalReference = new CaldaTro.WebIdeProxy.Parts.SolnoNotylePart();
				}
				return SolnoNotylePart_externalReference;
			}

			set 
			{
				SolnoNotylePart_externalReference = (CaldaTro.WebIdeProxy.Parts.SolnoNotylePart)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
