using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The KB facade's protection helper: whether the business layer runs and may start (the licence
	/// check), and its start.
	/// </summary>
	[Serializable]
	public class SdtProtectionHelper : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Helpers.ProtectionHelper ProtectionHelper_externalReference = null ;
		public SdtProtectionHelper( )
		{
			initialize();
		}

		public SdtProtectionHelper( IGxContext context )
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

		public bool gxTpr_Isblstarted
		{
			get { return CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.IsBLStarted; }
		}

		public bool gxTpr_Canstartbl
		{
			get { return CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.CanStartBL; }
		}

		public void startbl( )
		{
			CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.StartBL();
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( ProtectionHelper_externalReference == null )
				{
					ProtectionHelper_externalReference = new CaldaTro.WebIdeProxy.Helpers.ProtectionHelper();
				}
				return ProtectionHelper_externalReference;
			}

			set 
			{
				ProtectionHelper_externalReference = (CaldaTro.WebIdeProxy.Helpers.ProtectionHelper)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
