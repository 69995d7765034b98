using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The main level of the repository's business component ([Repository], SdtRepository's transaction), keyed by the
	/// repository id: the repository's names, versions and its links to the anonymous user, the default role and the default
	/// security policy. (repository_bc.cs holds the sub-levels of another, fuller form of this component, whose main level is
	/// in no file; it stays out of the build.)
	/// </summary>
	public class repository_bc : rowbusinesscomponent
	{
		public repository_bc( )
		{
		}

		public repository_bc( IGxContext context ) : base(context)
		{
		}

		protected override string Table => "Repository";
		protected override Column[] KeyColumns => new Column[] {new Column("RepId", 'i')};
		protected override Column[] DataColumns => new Column[] {new Column("RepGUID", 's'), new Column("RepName", 's'), new Column("RepNameSpace", 's'), new Column("RepDsc", 's'), new Column("RepVer", 's'), new Column("RepUpg", 's'), new Column("RepDefAutTypeName", 's'), new Column("RepAnoUserGUID", 's'), new Column("RepDefRoleId", 'l', true), new Column("RepDefSecPolId", 'i', true)};

		protected override void Bind( GxSilentTrnSdt sdt )
		{
			bcRepository = (SdtRepository)sdt;
		}

		protected override Object[] GetKey( )
		{
			return new Object[] {bcRepository.gxTpr_Repid};
		}

		protected override void SetKey( Object[] values )
		{
			bcRepository.gxTpr_Repid = (int)values[0];
		}

		protected override Object[] GetValues( )
		{
			return new Object[] {bcRepository.gxTpr_Repguid, bcRepository.gxTpr_Repname, bcRepository.gxTpr_Repnamespace, bcRepository.gxTpr_Repdsc, bcRepository.gxTpr_Repver, bcRepository.gxTpr_Repupg, bcRepository.gxTpr_Repdefauttypename, bcRepository.gxTpr_Repanouserguid, bcRepository.gxTpr_Repdefroleid, bcRepository.gxTpr_Repdefsecpolid};
		}

		protected override void SetValues( Object[] values )
		{
			bcRepository.gxTpr_Repguid = (string)values[0];
			bcRepository.gxTpr_Repname = (string)values[1];
			bcRepository.gxTpr_Repnamespace = (string)values[2];
			bcRepository.gxTpr_Repdsc = (string)values[3];
			bcRepository.gxTpr_Repver = (string)values[4];
			bcRepository.gxTpr_Repupg = (string)values[5];
			bcRepository.gxTpr_Repdefauttypename = (string)values[6];
			bcRepository.gxTpr_Repanouserguid = (string)values[7];
			bcRepository.gxTpr_Repdefroleid = (long)values[8];
			bcRepository.gxTpr_Repdefsecpolid = (int)values[9];
		}

		private SdtRepository bcRepository ;
	}
}
