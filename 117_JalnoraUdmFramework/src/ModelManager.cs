/*
 * Static helpers that link a model to a base model or remove it. SaveCrossReference moves the
 * model's data references onto the base model and saves them there. Delete removes the model's
 * entity, then the records found by its UdmModelKey, and the UdmModel last.
 */
using System.Collections.Generic;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// The Model manager.
	/// </summary>
	public class ModelManager
	{
		/// <summary>
		/// Saves the cross reference.
		/// </summary>
		/// <param name="baseModel">The base model.</param>
		/// <param name="model">The model.</param>
		public static void SaveCrossReference(Model baseModel, Model model)
		{
			List<EntityReference> data = new List<EntityReference>();
			foreach (EntityReference reference in model.GetEntityReferences(ReferenceSource.Data))
			{
				// Each data reference now belongs to the base model, and From records the source
				// model.
				reference.Model = baseModel;
				reference.From = model.Key;
				data.Add(reference);
			}
			baseModel.SaveCrossReferences(model, data);
		}

		public static void Delete(Model baseModel, Model model)
		{
			model.Model.DeleteEntity(model);
			UdmModelKey modelKey = model.UdmKey;
			Managers.ModelCrossReferenceManager.DeleteByUdmModel(modelKey);
			// If the model is its own base, there is no separate cross reference on the base to
			// delete.
			if (baseModel.UdmKey != modelKey)
			{
				baseModel.DeleteCrossReference(model, true);
			}
			Managers.ModelEntityHistoryManager.DeleteByUdmModel(modelKey);
			Managers.ModelEntityOutputManager.DeleteByUdmModel(modelKey);
			Managers.EntityPropertyManager.DeleteByUdmModel(modelKey);
			Managers.ModelEntityVersionManager.DeleteByUdmModel(modelKey);
			Managers.ModelEntityToTableManager.DeleteByUdmModel(modelKey);
			Managers.UdmModelManager.Delete(model.UdmModel);
		}
	}
}
