/*
 * Declares TableRelation lookups for one table, as all, subordinated or superordinated relations.
 * It also declares lookups for a set of tables within a KBModel, optionally narrowed by the
 * integer onlyThis.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Services
{
	public interface ITableRelationsService
	{
		ICollection<TableRelation> GetRelations(CaldaTro.Common.Objects.Table table);
		ICollection<TableRelation> GetSubordinated(CaldaTro.Common.Objects.Table table);
		ICollection<TableRelation> GetSuperordinated(CaldaTro.Common.Objects.Table table);
		IEnumerable<TableRelation> GetRelations(KBModel model, IEnumerable<CaldaTro.Common.Objects.Table> tables);
		IEnumerable<TableRelation> GetRelations(KBModel model, IEnumerable<CaldaTro.Common.Objects.Table> tables, int onlyThis);
	}
}
