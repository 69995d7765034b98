using System;
using System.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Selection;
using Jalnora.FrameworkDE.Selection;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's selection tracking (UIServices.TrackSelection), which the start registers: the editors
	/// and the document tabs tell it what is selected; it keeps the current selection context, the
	/// selection container and the document (KB object) it belongs to.
	/// </summary>
	internal sealed class TrackSelectionService : AbstractService, ITrackSelectionService
	{
		private readonly SelectionContext m_Current = new SelectionContext();

		public override Guid Id { get { return UIServicesGuid.STrackSelectionService; } }

		public SelectionContext Current { get { return m_Current; } }

		public void OnSelectChange(object selectionContainer)
		{
			m_Current.Container = selectionContainer as ISelectionContainer;
		}

		public void OnSelectChange(object selectedObject, object objectToSave)
		{
			m_Current.Container = selectedObject as ISelectionContainer;
			m_Current.Document = objectToSave as KBObject;
		}

		public void OnSelectChange(object selectedObject, ICollection objectsToSave, object position)
		{
			m_Current.Container = selectedObject as ISelectionContainer;
			m_Current.Document = null;
			if (objectsToSave != null)
				foreach (object objectToSave in objectsToSave)
					m_Current.Document = m_Current.Document ?? objectToSave as KBObject;
		}
	}
}
