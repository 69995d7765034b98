/*
 * Designer for a BPMN task on the diagram, wrapping a Task model element and creating a
 * TaskEventsCompartmentDesigner through CreateEventsCompartment. InitializeFromModel and
 * UpdateFromModel push model state into that compartment while its Initializing flag is set. On
 * initialization every part of the compartment is refreshed, while on an update only the parts
 * tied to the changed property are refreshed. Double-clicking opens the application that a script
 * or user task refers to.
 */
using System;
using Jalnora.Aldanix.Diagram;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Udm.Framework;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
    [Serializable]
    public class TaskDesigner : ActivityDesigner
    {
        #region Public Constructors/Finalizers

        /// <summary>
        /// The parameterless form wraps a freshly created Task element.
        /// </summary>
        public TaskDesigner()
            : this(new Task())
        {
        }
        
        public TaskDesigner(Task task)
            : base(task)
        {
        }
        #endregion

        #region Properties

        public Task Task
        {
            get
            {
                // Null when Element is not a Task.
                return Element as Task;
            }
        }
        #endregion
        #region Methods

        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            ApplicationDeclaration applicationDeclaration = null;
            // Only Script and User tasks carry an application; for other types
            // applicationDeclaration stays null and nothing is opened.
            switch (Task.TaskType)
            {
                case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Script:
                    applicationDeclaration = Task.BatchApplication;
                    break;
                case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.User:
                    applicationDeclaration = Task.WebApplication;

                    // No web application defined: fall back to the service discovery application
                    if (ApplicationDeclaration.IsEmpty(applicationDeclaration))
                    {
                        applicationDeclaration = Task.GetPropertyValue<ApplicationDeclaration>("PWFTaskSDApp");
                    }
                    break;
            }

            // Every link of the chain must be set before the lookup; the object is resolved in the
            // design model of the current working environment and opened only if it is found.
            if (applicationDeclaration != null && applicationDeclaration.ApplicationReference != null && applicationDeclaration.ApplicationReference.EntityKey != null)
            {
                KBObject o = KBObject.Get(UIServices.KB.WorkingEnvironment.DesignModel, applicationDeclaration.ApplicationReference.EntityKey);
                if (o != null)
                    UIServices.DocumentManager.OpenDocument(o, new OpenDocumentOptions());
            }

            // Returns true even when nothing was opened, so the double-click counts as handled.
            return true;
        }

        public override void InitializeFromModel()
        {
            // The Initializing flags bracket the base and compartment updates, and the layout runs
            // only after both flags are cleared again.
            Initializing = true;
            base.InitializeFromModel();

            ActivityEventsCompartmentDesigner designer = EventsCompartmentDesigner;
            if (designer != null)
            {                
                designer.Initializing = true;
                designer.UpdatePen();
                designer.UpdateBrush();
                designer.UpdateTopImage();
                designer.UpdateBottomImages();
                designer.UpdateText();
                designer.Initializing = false;
            }

            Initializing = false;
            LayoutChildren(null); // to arrange the now initialized children
        }

        public override void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
        {
            base.UpdateFromModel(args);

            ActivityEventsCompartmentDesigner designer = EventsCompartmentDesigner;
            if (designer != null)
            {
                designer.Initializing = true;

                // Changes to the graphical properties or to the task type restyle the pen, brush
                // and top icon. A name change updates only the text, and a loop-type change
                // updates only the bottom images. Any other property leaves the compartment
                // untouched.
                if (args.Owner == this.Element.GraphicalProperties || args.Name == "PWFTaskType")
                {
                    designer.UpdatePen();
                    designer.UpdateBrush();
                    designer.UpdateTopImage();
                }
                else if (args.Name == "PWFTaskName")
                    designer.UpdateText();
                else if (args.Name == "PWFTaskLopType")
                    designer.UpdateBottomImages();

                designer.Initializing = false;
            }
        }

        /// <summary>
        /// Supplies the task-specific compartment whose Update methods the code above calls.
        /// </summary>
        protected override ActivityEventsCompartmentDesigner CreateEventsCompartment()
        {
            return new TaskEventsCompartmentDesigner();
        }
        #endregion
    }
}
