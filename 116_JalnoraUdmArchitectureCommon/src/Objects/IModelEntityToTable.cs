/*
 * Declares the contract linking a model entity to a table, extending IKBObject. The model and
 * entity are each held as a key and as an object, while the table is only an int TableId with a
 * string TablePK.
 */
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.Objects
{
    public interface IModelEntityToTable : IKBObject
    {
        Jalnora.Common.Mode Mode { set; get; }
        void SetModeUnchanged();
        Jalnora.Udm.Architecture.Common.Keys.ModelEntityToTableKey Key { set; get; }
        Jalnora.Udm.Architecture.Common.Keys.UdmModelKey UdmModelKey { set; get; }
        Jalnora.Udm.Architecture.Common.Keys.UdmEntityKey UdmEntityKey { set; get; }
        int TableId { set; get; }
        string TablePK { set; get; }
        Jalnora.Udm.Architecture.Common.Objects.IUdmModel UdmModel { set; get; }
        Jalnora.Udm.Architecture.Common.Objects.IUdmEntity UdmEntity { set; get; }
        /// <summary>
        /// Returns the record as a ModelEntityToTableData object.
        /// </summary>
        Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData GetModelEntityToTableData();
    }
}
