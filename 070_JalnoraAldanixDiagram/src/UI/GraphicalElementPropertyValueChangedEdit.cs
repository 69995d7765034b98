/*
 * Records one property change on a diagram element so it can be undone and redone. Undo writes the
 * old value back and Redo writes the new value again, both through the owner's SetPropertyValue.
 * Each write is wrapped in a pause and resume of model document event handling on the view
 * document, so the replayed write is made while that handling is paused.
 */
using Northwoods.Go;
using Jalnora.Common.Properties;
using System;

namespace Jalnora.Aldanix.Diagram.UI
{
    public class GraphicalElementPropertyValueChangedEdit : IGoUndoableEdit
    {
        public GraphicalElementPropertyValueChangedEdit(DiagramViewDocument viewDocument, GraphicalElementPropertyValueChangedEventArgs eventArgs)
        {
            ViewDocument = viewDocument;
            EventArgs = eventArgs;
        }

        public DiagramViewDocument ViewDocument { get; set; }
        public GraphicalElementPropertyValueChangedEventArgs EventArgs { get; set; }

        public bool CanRedo()
        {
            return true;
        }

        public bool CanUndo()
        {
            return true;
        }

        public void Clear()
        {
        }

        public string PresentationName
        {
            get { return "Property changed"; }
        }

        public void Redo()
        {
            ViewDocument.PauseModelDocumentEventHandling();
            PropertiesObject po = EventArgs.Owner as PropertiesObject;

            // If the Owner is not a PropertiesObject, nothing is written and the edit only pauses
            // and resumes event handling.
            if (po != null)
                po.SetPropertyValue(EventArgs.Name, EventArgs.Value);
            ViewDocument.ResumeModelDocumentEventHandling();
        }

        public void Undo()
        {
            ViewDocument.PauseModelDocumentEventHandling();
            PropertiesObject po = EventArgs.Owner as PropertiesObject;
            if (po != null)
                po.SetPropertyValue(EventArgs.Name, EventArgs.OldValue);
            ViewDocument.ResumeModelDocumentEventHandling();
        }
    }
}
