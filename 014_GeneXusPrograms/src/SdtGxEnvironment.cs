using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An entry of a model's environment tree in the KB facade (Gx_Environment): the KB's and the version's
	/// properties, an environment, its generators and data stores, each with its id, type, description and icon.
	/// </summary>
	[Serializable]
	public class SdtGxEnvironment : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Gx_Environment Gx_Environment_externalReference = null ;
		public SdtGxEnvironment( )
		{
			initialize();
		}

		public SdtGxEnvironment( IGxContext context )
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

		public string gxTpr_Id
		{
			get { return ((CaldaTro.WebIdeProxy.Gx_Environment)ExternalInstance).Id; }
		}

		public string gxTpr_Type
		{
			get { return ((CaldaTro.WebIdeProxy.Gx_Environment)ExternalInstance).Type; }
		}

		public string gxTpr_Description
		{
			get { return ((CaldaTro.WebIdeProxy.Gx_Environment)ExternalInstance).Description; }
		}

		public string gxTpr_Icon
		{
			get { return ((CaldaTro.WebIdeProxy.Gx_Environment)ExternalInstance).Icon; }
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( Gx_Environment_externalReference == null )
				{
					Gx_Environment_externalReference = new CaldaTro.WebIdeProxy.Gx_Environment();
				}
				return Gx_Environment_externalReference;
			}

			set 
			{
				Gx_Environment_externalReference = (CaldaTro.WebIdeProxy.Gx_Environment)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
