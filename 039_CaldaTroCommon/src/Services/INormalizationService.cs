/*
 * Declares save and delete operations for transactions, attributes, groups, tables, data views,
 * domains and generic objects. It also declares calls that bracket a normalization run, plus
 * model-wide steps for renaming temporary table names, defining indexes and reprocessing objects.
 */
using System; 

using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects; 
using Jalnora.Architecture.Common.Services; 
using Jalnora.Common.Objects;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Common.Strategies;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Services
{ 
  public interface INormalizationService
  {
	/// <summary>
	/// Takes no arguments, so whatever caches it clears belong to the implementation.
	/// </summary>
	void ClearAllCaches();
	void SaveTransaction(CaldaTro.Common.Objects.Transaction transaction);
	void SaveTransactionTableData(CaldaTro.Common.Objects.Transaction transaction);
	void SaveAttribute(CaldaTro.Common.Objects.Attribute attribute);
	void SaveGroup(CaldaTro.Common.Objects.Group group);
    void SaveTable(CaldaTro.Common.Objects.Table table);
    /// <summary>
    /// SaveDataView is the only save here that receives a value besides the object itself: the id
    /// of the previously associated table.
    /// </summary>
    void SaveDataView(CaldaTro.Common.Objects.DataView dataview, int oldAssocTableId);
	/// <summary>
	/// StartingNormalization and EndNormalization take no arguments, so any state kept between them
	/// lives in the implementation.
	/// </summary>
	void StartingNormalization();
	void EndNormalization(); 
	void RenameTemporaryTableNames(Jalnora.Architecture.Common.Objects.KBModel model, bool bAbortOnError);
	void DefineAllIndexes(Jalnora.Architecture.Common.Objects.KBModel model);
	void DeleteTransaction(CaldaTro.Common.Objects.Transaction transaction);
	void DeleteTable(CaldaTro.Common.Objects.Table transaction);
	void DeleteAttribute(CaldaTro.Common.Objects.Attribute attribute);
	void DeleteGroup(CaldaTro.Common.Objects.Group group);
    void DeleteDataView(CaldaTro.Common.Objects.DataView dataview);
    void DeleteObject(Jalnora.Architecture.Common.Objects.KBObject kbObject);
	void SaveDomain(CaldaTro.Common.Objects.Domain domain);
    void ReprocessObjects(Jalnora.Architecture.Common.Objects.KBModel model);
  }
  
}
