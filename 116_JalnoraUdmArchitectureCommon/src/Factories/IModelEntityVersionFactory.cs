/*
 * Declares how IModelEntityVersion objects are created: from a data record, from an existing
 * instance, or from a model and entity pair given as keys or as objects.
 */
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Factories
{
    public interface IModelEntityVersionFactory
    {
		IModelEntityVersion CreateModelEntityVersion(ModelEntityVersionData modelEntityVersion);
		IModelEntityVersion CreateModelEntityVersion(IModelEntityVersion modelEntityVersion);
		IModelEntityVersion CreateModelEntityVersion(UdmModelKey udmModel, UdmEntityKey udmEntity);
		IModelEntityVersion CreateModelEntityVersion(IUdmModel udmModel, IUdmEntity udmEntity);
    }
}
