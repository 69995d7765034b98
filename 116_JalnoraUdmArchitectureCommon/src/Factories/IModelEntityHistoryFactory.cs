/*
 * Declares how IModelEntityHistory objects are created: from a data record, from an existing
 * instance, or from a model and entity pair given either as keys or as the objects themselves.
 */
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Factories
{
    public interface IModelEntityHistoryFactory
    {
		IModelEntityHistory CreateModelEntityHistory(ModelEntityHistoryData modelEntityHistory);
		IModelEntityHistory CreateModelEntityHistory(IModelEntityHistory modelEntityHistory);
		IModelEntityHistory CreateModelEntityHistory(UdmModelKey udmModel, UdmEntityKey udmEntity);
		IModelEntityHistory CreateModelEntityHistory(IUdmModel udmModel, IUdmEntity udmEntity);
    }
}
