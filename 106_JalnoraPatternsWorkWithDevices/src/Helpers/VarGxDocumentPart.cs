/*
 * Presents a VariablesPart as a document part. Most members return constant values. GetDocument
 * wraps this object in a new VarGxDocument, and Part and GetData both return the wrapped part.
 * Setting Dirty to true raises PartStatusChanged with the Dirty status, but reading Dirty always
 * returns false.
 */
using System;
using CaldaTro.Common.Parts.SDPanel;
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Objects;
using CaldaTro.Common.Parts.SDDialog;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	public class VarGxDocumentPart:IGxDocumentPart, IViewed
	{
		private VariablesPart m_Part;
		public VarGxDocumentPart(VariablesPart part)
		{
			m_Part = part;
		}
		#region IGxDocumentPart Members

		public string Name
		{
			get { return "VarSDPartDoc"; }
		}

		public Guid Type
		{
			get { return CaldaTro.Common.PartType.Variables; }
		}

		public string Description
		{
			get { return "?"; }
		}

		public string Uri
		{
			get { return string.Empty; }
		}

		public Icon Icon
		{
			get { return null; }
		}

		/// <summary>
		/// Always reads false. Setting true only raises PartStatusChanged, and setting false does
		/// nothing.
		/// </summary>
		public bool Dirty
		{
			get
			{
				return false;
			}
			set
			{
				if (value)
					OnPartStatusChanged(DocumentStatus.Dirty);
			}
		}

		public void CreateDefault()
		{
		}

		public IGxDocument GetDocument()
		{
			return new VarGxDocument(this);
		}

		public Jalnora.Architecture.Common.Objects.KBObjectPart Part
		{
			get
			{
				return m_Part;
			}
		}

		#endregion

		#region IViewed Members

		public bool Visible
		{
			get { return true; }
		}

		/// <summary>
		/// Always reports true, and the setter ignores its value.
		/// </summary>
		public bool EditorCreated
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		/// <summary>
		/// Handlers receive the new status and this part, and the Dirty setter raises the event.
		/// </summary>
		public event StatusChanged PartStatusChanged;
		private void OnPartStatusChanged(DocumentStatus status)
		{
			if (PartStatusChanged != null)
				PartStatusChanged(status, this);
		}

		public event PartDataChangedHandler PartDataChanged;
		private void OnPartDataChanged()
		{
			if (PartDataChanged != null)
				PartDataChanged(this, null);
		}

		public event EventHandler EditorCreatedEvent;
		private void OnEditorCreatedEvent()
		{
			if (EditorCreatedEvent != null)
				EditorCreatedEvent(this, EventArgs.Empty);
		}

		#endregion

		public object GetData()
		{
			return m_Part;
		}
	}
}
