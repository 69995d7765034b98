/*
 * Compares one devices pattern part across two documents. It keeps the left and right document
 * parts and a comparer form built from both, and the form is what the view exposes as its control.
 * CompareParts returns Equal or Different based on the business-layer content comparison. Swapping
 * sides, colour changes and release are all passed straight to the form.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.FrameworkDE.Comparer;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Comparer
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506")] // avoid excessive class coupling
	class WWDevicesComparerView : ComparerView
	{
		private readonly IGxDocumentPart m_LeftDoc;
		private readonly IGxDocumentPart m_RightDoc;
		private readonly WWDevicesComparerForm m_ComparerForm;

		internal WWDevicesComparerView(string viewName, IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
			:
			base(viewName)
		{
			m_LeftDoc = leftDoc;
			m_RightDoc = rightDoc;
			m_ComparerForm = new WWDevicesComparerForm(m_LeftDoc, rightDoc);
		}

		public override Control Control { get { return m_ComparerForm; } }

		public override PartMode CompareParts()
		{
			// Any difference in content gives Different; no other result is produced besides
			// Equal.
			if (!BLServices.Comparer.AreEqualInContent(m_LeftDoc.Part, m_RightDoc.Part, true))
				return PartMode.Different;

			return PartMode.Equal;
		}

		public override void SwapSides()
		{
			m_ComparerForm.SwapSides();
		}

		public override void OnColorChanged()
		{
			m_ComparerForm.OnColorChanged();
		}

		public override void Release()
		{
			m_ComparerForm.Release();
		}
	}
}
