/*
 * Exposes a part's source references to generated code as a GeneXus external collection. The part
 * object is set through ExternalInstance, and each read of References casts it back and wraps its
 * References in a new collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A part holding source (rules, events, conditions, procedure ...) in the KB facade.
	/// </summary>
	[Serializable]
	public class SdtGxSourcePart : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Empty after creation, so JsonMap returns null for any name.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxSourcePart GxSourcePart_externalReference = null ;
		public SdtGxSourcePart( )
		{
			initialize();
		}

		public SdtGxSourcePart( IGxContext context )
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
			return (string)mapper[value]; ;
		}

		/// <summary>The references found in the part's source (objects, attributes, variables ...).</summary>
		public IGxCollection gxTpr_References
		{
			get
			{
				// These strings name SdtSourceReference in GeneXus.Programs as the item type and
				// must keep matching that class.
				GxExternalCollection intValue = new GxExternalCollection( context, "SdtSourceReference", "GeneXus.Programs");
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxSourcePart)ExternalInstance).References;
				return intValue;
			}
		}

		#region ExternalInstance
		/// <summary>
		/// Reading References before this is set throws NullReferenceException, and setting an
		/// object of another type throws InvalidCastException.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxSourcePart_externalReference == null )
				{
					GxSourcePart_externalReference = null;
				}
				return GxSourcePart_externalReference;
			}

			set 
			{
				GxSourcePart_externalReference = (CaldaTro.WebIdeProxy.Parts.GxSourcePart)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
