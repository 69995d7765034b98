/*
 * Declares how IModelEntityOutput objects are created: from a data record, from another instance,
 * or from a model, an entity version, an output type id and an output type version.
 */
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Factories
{
    public interface IModelEntityOutputFactory
    {
		IModelEntityOutput CreateModelEntityOutput(ModelEntityOutputData modelEntityOutput);
		IModelEntityOutput CreateModelEntityOutput(IModelEntityOutput modelEntityOutput);
		/// <summary>
		/// Unlike the sibling model factories, this overload is tied to an entity version rather
		/// than an entity.
		/// </summary>
		IModelEntityOutput CreateModelEntityOutput(UdmModelKey udmModel, EntityVersionKey entityVersion, int outputTypeId, int outputTypeVersion);
		IModelEntityOutput CreateModelEntityOutput(IUdmModel udmModel, IEntityVersion entityVersion, int outputTypeId, int outputTypeVersion);
    }
}
