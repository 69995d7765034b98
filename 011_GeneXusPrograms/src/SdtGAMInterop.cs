/*
 * Wraps the external GAMInterop class for generated code. The secure-server flag, the local
 * authentication name and the RSS check are static calls on that class, so they work without any
 * instance being made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The server's security interop (GAMInterop): whether the server is secure.
	/// </summary>
	[Serializable]
	public class SdtGAMInterop : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected global::Jalnora.Common.GAMInterop.GAMInterop GAMInterop_externalReference = null ;
		public SdtGAMInterop( )
		{
			initialize();
		}

		public SdtGAMInterop( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap( string value )
		{
			// The shared table is created on first use, and nothing here adds to it, so every
			// lookup yields null.
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public bool gxTpr_Issecureserver
		{
			get { return global::Jalnora.Common.GAMInterop.GAMInterop.IsSecureServer; }
		}

		public string gxTpr_Localauthname
		{
			get { return global::Jalnora.Common.GAMInterop.GAMInterop.LocalAuthName; }
		}

		public bool hasrssenabled( )
		{
			return global::Jalnora.Common.GAMInterop.GAMInterop.HasRssEnabled();
		}

		#region ExternalInstance
		/// <summary>
		/// The instance is made on first read. Assigning null makes the next read create a fresh
		/// one, and assigning any other type throws on the cast.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GAMInterop_externalReference == null )
				{
					GAMInterop_externalReference = new global::Jalnora.Common.GAMInterop.GAMInterop();
				}
				return GAMInterop_externalReference;
			}

			set 
			{
				GAMInterop_externalReference = (global::Jalnora.Common.GAMInterop.GAMInterop)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
