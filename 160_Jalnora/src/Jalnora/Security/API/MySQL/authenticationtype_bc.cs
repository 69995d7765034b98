/*
 * Maps the authentication type SDT onto the generic row business component. The base is given the
 * table and the typed key and data columns, and it reads or writes the bound SDT through the four
 * accessors. Their value order must match KeyColumns and DataColumns position by position.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of a repository's authentication type ([AuthenticationType], SdtAuthenticationType's transaction),
	/// keyed by repository and name.
	/// </summary>
	public class authenticationtype_bc : rowbusinesscomponent
	{
		public authenticationtype_bc( )
		{
		}

		public authenticationtype_bc( IGxContext context ) : base(context)
		{
		}

		protected override string Table => "AuthenticationType";
		protected override Column[] KeyColumns => new Column[] {new Column("RepId", 'i'), new Column("AutTypeName", 's')};
		/// <summary>
		/// The letters give each column's type. AutTypeIsEna is the one 'b' column, which SetValues
		/// unboxes as bool, so its value must arrive boxed as a bool.
		/// </summary>
		protected override Column[] DataColumns => new Column[] {new Column("AutTypeType", 's'), new Column("AutTypeFunc", 's'), new Column("AutTypeIsEna", 'b'), new Column("AutTypeDsc", 's')};

		protected override void Bind( GxSilentTrnSdt sdt )
		{
			// Any other SDT type fails this cast. The accessors below need Bind to have run,
			// because the field stays null until then.
			bcAuthenticationType = (SdtAuthenticationType)sdt;
		}

		protected override Object[] GetKey( )
		{
			return new Object[] {bcAuthenticationType.gxTpr_Repid, bcAuthenticationType.gxTpr_Auttypename};
		}

		protected override void SetKey( Object[] values )
		{
			bcAuthenticationType.gxTpr_Repid = (int)values[0];
			bcAuthenticationType.gxTpr_Auttypename = (string)values[1];
		}

		protected override Object[] GetValues( )
		{
			return new Object[] {bcAuthenticationType.gxTpr_Auttypetype, bcAuthenticationType.gxTpr_Auttypefunc, bcAuthenticationType.gxTpr_Auttypeisena, bcAuthenticationType.gxTpr_Auttypedsc};
		}

		protected override void SetValues( Object[] values )
		{
			bcAuthenticationType.gxTpr_Auttypetype = (string)values[0];
			bcAuthenticationType.gxTpr_Auttypefunc = (string)values[1];
			bcAuthenticationType.gxTpr_Auttypeisena = (bool)values[2];
			bcAuthenticationType.gxTpr_Auttypedsc = (string)values[3];
		}

		private SdtAuthenticationType bcAuthenticationType ;
	}
}
