using System.Collections;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Tells the environment what is selected, so the properties and the commands follow it.
	/// </summary>
	public interface ITrackSelectionService
	{
		void OnSelectChange(object selectionContainer);

		void OnSelectChange(object selectedObject, object objectToSave);

		void OnSelectChange(object selectedObject, ICollection objectsToSave, object position);
	}
}
