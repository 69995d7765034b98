/*
 * Presents one source reference to generated code. Name, Type and Keystring each cast the object
 * held through ExternalInstance and return its property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A reference found in a part's source, in the KB facade: its type, name and the key of what it names.
	/// </summary>
	[Serializable]
	public class SdtSourceReference : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Created empty on first use and never filled, so JsonMap gives null for every name.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Helpers.SourceReference SourceReference_externalReference = null ;
		public SdtSourceReference( )
		{
			initialize();
		}

		public SdtSourceReference( IGxContext context )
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

		public string gxTpr_Name
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.SourceReference)ExternalInstance).Name; }
		}

		public int gxTpr_Type
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.SourceReference)ExternalInstance).Type; }
		}

		public string gxTpr_Keystring
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.SourceReference)ExternalInstance).KeyString; }
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			// Unlike the other wrappers, this getter replaces a missing reference with a new
			// SourceReference on first read, so the getters never see null. They then return that
			// new object's default values, and later reads see the same object.
			get 
			{
				if ( SourceReference_externalReference == null )
				{
					SourceReference_externalReference = new CaldaTro.WebIdeProxy.Helpers.SourceReference();
				}
				return SourceReference_externalReference;
			}

			set 
			{
				SourceReference_externalReference = (CaldaTro.WebIdeProxy.Helpers.SourceReference)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
