/*
 * Maps the repository connection SDT onto its table for the rowbusinesscomponent base. The table
 * name and column lists say which columns exist, and the key and value methods move data between
 * object arrays and the bound SDT in those columns' order. Bind must run before the other
 * overrides, since they all read the SDT it stores.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of a repository's connection ([RepositoryConnection], SdtRepositoryConnection's transaction), keyed by
	/// repository and connection name.
	/// </summary>
	public class repositoryconnection_bc : rowbusinesscomponent
	{
		public repositoryconnection_bc( )
		{
		}

		public repositoryconnection_bc( IGxContext context ) : base(context)
		{
		}

		protected override string Table => "RepositoryConnection";
		protected override Column[] KeyColumns => new Column[] {new Column("RepId", 'i'), new Column("RepConName", 's')};
		/// <summary>
		/// GetValues and SetValues follow this order: user, key, password, language, expire, server
		/// flag; changing one list means changing all three.
		/// </summary>
		protected override Column[] DataColumns => new Column[] {new Column("RepConUser", 's'), new Column("RepConKey", 's'), new Column("RepConPwd", 's'), new Column("RepConLng", 's'), new Column("RepConChaExpire", 'i'), new Column("RepConSrvSpecify", 'b')};

		protected override void Bind( GxSilentTrnSdt sdt )
		{
			bcRepositoryConnection = (SdtRepositoryConnection)sdt;
		}

		protected override Object[] GetKey( )
		{
			return new Object[] {bcRepositoryConnection.gxTpr_Repid, bcRepositoryConnection.gxTpr_Repconname};
		}

		protected override void SetKey( Object[] values )
		{
			bcRepositoryConnection.gxTpr_Repid = (int)values[0];
			bcRepositoryConnection.gxTpr_Repconname = (string)values[1];
		}

		protected override Object[] GetValues( )
		{
			return new Object[] {bcRepositoryConnection.gxTpr_Repconuser, bcRepositoryConnection.gxTpr_Repconkey, bcRepositoryConnection.gxTpr_Repconpwd, bcRepositoryConnection.gxTpr_Repconlng, bcRepositoryConnection.gxTpr_Repconchaexpire, bcRepositoryConnection.gxTpr_Repconsrvspecify};
		}

		protected override void SetValues( Object[] values )
		{
			bcRepositoryConnection.gxTpr_Repconuser = (string)values[0];
			bcRepositoryConnection.gxTpr_Repconkey = (string)values[1];
			bcRepositoryConnection.gxTpr_Repconpwd = (string)values[2];
			bcRepositoryConnection.gxTpr_Repconlng = (string)values[3];
			// Unboxing needs the exact type: values[4] must be a boxed int and values[5] a boxed
			// bool, or the cast throws.
			bcRepositoryConnection.gxTpr_Repconchaexpire = (int)values[4];
			bcRepositoryConnection.gxTpr_Repconsrvspecify = (bool)values[5];
		}

		private SdtRepositoryConnection bcRepositoryConnection ;
	}
}
