/*
 * Shows a BPMN sub-process that points to another process. Double-clicking opens the application
 * that process references as a document. The shape's events compartment is kept in step with the
 * model, both at first load and on each property change. Hooks for the plus image and for creating
 * the compartment let subclasses change this behaviour.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.Graph;
using Jalnora.Aldanix.Common.Definitions;
using Jalnora.Aldanix.Parser;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.UI.BPMNEditor.Properties;
using Jalnora.Aldanix.UI.BPMNEditor.Management;
using Jalnora.Aldanix.UI.BPMNEditor.MenuServices;

using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class ReusableSubProcessDesigner : ActivityDesigner
	{
		public ReusableSubProcessDesigner()
			: this(new SubProcess())
		{
		}

		public ReusableSubProcessDesigner(SubProcess subprocess)
			: base(subprocess)
		{
		}

		public SubProcess SubProcess
		{
			get { return Element as SubProcess; }
		}

		/// <summary>
		/// Returns false, meaning the click is not handled; expandable subclasses override this.
		/// </summary>
		public virtual bool OnPlusImageClick(GoInputEventArgs args, GoView view)
		{
			return false;
		}

		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            var process = SubProcess.Process;
            // Opens a document only when the process, its application reference and its key are
            // all present; the key is looked up in the knowledge base's design model.
            if (process != null && process.ApplicationReference != null && process.ApplicationReference.EntityKey != null)
            {
                KBObject application = KBObject.Get(UIServices.KB.WorkingEnvironment.DesignModel, process.ApplicationReference.EntityKey);
                if (application != null)
                {
                    UIServices.DocumentManager.OpenDocument(application, new OpenDocumentOptions());
                }
            }

			return true;
		}

		public override void InitializeFromModel()
		{
			base.InitializeFromModel();

			// Sets the flag on both this designer and the compartment so the refreshes below do
			// not cause repeated layout; layout runs once at the end.
			base.Initializing = true;
			
			ActivityEventsCompartmentDesigner eventDesigner = EventsCompartmentDesigner;
			if (eventDesigner != null)
			{
				eventDesigner.Initializing = true;

                eventDesigner.UpdatePen();
                eventDesigner.UpdateBrush();
                eventDesigner.UpdateTopImage();
                eventDesigner.UpdateBottomImages();
                eventDesigner.UpdateText();

				eventDesigner.Initializing = false;
			}

			base.Initializing = false;

			LayoutChildren(null);
		}

		public override void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
		{
			base.UpdateFromModel(args);

			ActivityEventsCompartmentDesigner eventDesigner = EventsCompartmentDesigner;
			if (eventDesigner != null)
			{
				eventDesigner.Initializing = true;

				// Graphical property changes refresh pen and brush; each named task property
				// refreshes only its own part of the compartment.
				if (args.Owner == Element.GraphicalProperties)
				{
					eventDesigner.UpdatePen();
					eventDesigner.UpdateBrush();
				}
				else if (args.Name == "PWFTaskName")
				{
					eventDesigner.UpdateText();
				}
                else if (args.Name == "PWFTaskLopType")
                {
                    eventDesigner.UpdateBottomImages();
                }
                else if (args.Name == "PWFTaskPrcIsTrn")
                {
                    eventDesigner.UpdatePen();
                }

				eventDesigner.Initializing = false;
			}
		}

		#region Coordinate + Class + Image

		/// <summary>
		/// Factory hook called by the base class to make the events compartment; subclasses return
		/// their own kind.
		/// </summary>
		protected override ActivityEventsCompartmentDesigner CreateEventsCompartment()
		{
			return new SubProcessEventsCompartmentDesigner();
		}

		#endregion
	}
}
