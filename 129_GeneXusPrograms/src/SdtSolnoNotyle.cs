/*
 * Read-only wrapper over an external style object. Each gxTpr_ property casts ExternalInstance and
 * returns the matching value straight from it, keeping no copy. ExternalInstance creates an empty
 * style on the first read when none is assigned, so the properties never read from null. The
 * setter's cast throws for an object of another type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A style of a theme in the KB facade: its name, class type, base class and whether it holds other styles.
	/// </summary>
	[Serializable]
	public class SdtSolnoNotyle : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.SolnoNotyle SolnoNotyle_externalReference = null ;
		public SdtSolnoNotyle( )
		{
			initialize();
		}

		public SdtSolnoNotyle( IGxContext context )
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

		public string gxTpr_Name
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.SolnoNotyle)ExternalInstance).Name; }
		}

		public bool gxTpr_Haschildren
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.SolnoNotyle)ExternalInstance).HasChildren; }
		}

		public short gxTpr_Classtype
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.SolnoNotyle)ExternalInstance).ClassType; }
		}

		public string gxTpr_Baseclassname
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.SolnoNotyle)ExternalInstance).BaseClassName; }
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( SolnoNotyle_externalReference == null )
				{
					SolnoNotyle_externalReference = new CaldaTro.WebIdeProxy.Parts.SolnoNotyle();
				}
				return SolnoNotyle_externalReference;
			}

			set 
			{
				SolnoNotyle_externalReference = (CaldaTro.WebIdeProxy.Parts.SolnoNotyle)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
