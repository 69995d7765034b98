// Stand-in for the GeneXus .NET runtime (see Data.cs): the WHERE builder that the generated SQL
// helpers of dynamic statements (getDynamicStatement) use.
using System.Text;

namespace GeneXus.Data.NTier
{
	public partial class DataStoreHelperBase
	{
		/// <summary>
		/// Adds a condition to a dynamic statement's WHERE clause: the first one opens it with
		/// " WHERE ", each further one is joined with " and ".
		/// </summary>
		protected void AddWhere(StringBuilder whereString, string condition)
		{
			whereString.Append(whereString.Length == 0 ? " WHERE " : " and ");
			whereString.Append(condition);
		}
	}
}
