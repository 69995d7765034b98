/*
 * Gives generated code read-only access to one member of a structured data type through gxTpr_
 * properties. Each getter casts the object stored through ExternalInstance back to its type and
 * returns one of its members directly. Nothing here writes to that object or wraps its children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A member of a structured data type in the KB facade: its name, description, data type, whether it is a collection.
	/// </summary>
	[Serializable]
	public class SdtGxSDTMember : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Created on the first JsonMap call and left empty, so that method returns null for any
		/// name.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxSDTMember GxSDTMember_externalReference = null ;
		public SdtGxSDTMember( )
		{
			initialize();
		}

		public SdtGxSDTMember( IGxContext context )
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
			get { return ((CaldaTro.WebIdeProxy.Parts.GxSDTMember)ExternalInstance).Name; }
		}

		public bool gxTpr_Iscollection
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxSDTMember)ExternalInstance).IsCollection; }
		}

		public string gxTpr_Description
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxSDTMember)ExternalInstance).Description; }
		}

		public string gxTpr_Collectionitemname
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxSDTMember)ExternalInstance).CollectionItemName; }
		}

		public string gxTpr_Datatypestring
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxSDTMember)ExternalInstance).DataTypeString; }
		}

		#region ExternalInstance
		/// <summary>
		/// The setter throws InvalidCastException for an object of another type. Null is accepted,
		/// after which every getter throws NullReferenceException.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxSDTMember_externalReference == null )
				{
					GxSDTMember_externalReference = null;
				}
				return GxSDTMember_externalReference;
			}

			set 
			{
				GxSDTMember_externalReference = (CaldaTro.WebIdeProxy.Parts.GxSDTMember)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
