/*
 * Lets a property grid edit an activity's document list in a modal dialog, then copies any new
 * documents into the owning diagram's process-level document list. EditValue reads and writes the
 * list through a referenced property descriptor rather than the grid's own, then re-reads the
 * returned value from the grid's descriptor.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Common.Helpers;
using System.Linq;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityDocumentsEditor
{
	public class ActivityDocumentsUITypeEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			// Without a referenced descriptor, the original value is returned unchanged and no
			// dialog opens.
			PropertyDescriptor propertyCategory = PropertiesHelper.GetReferencedPropertyDescriptor(context);
			if (propertyCategory == null)
				return value;

			ActivityDocumentList documentList = propertyCategory.GetValue(context.Instance) as ActivityDocumentList;
			// A missing or differently typed list becomes an empty one, so the dialog always
			// receives a list.
			if (documentList == null)
				documentList = new ActivityDocumentList();

			using(ActivityDocumentsDialog dialog = new ActivityDocumentsDialog())
			{
				dialog.Documents = documentList;
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					ActivityDocumentList list = dialog.Documents;
					propertyCategory.SetValue(context.Instance,list);
					// The value is read after the write, so the grid shows what its own property
					// now reports.
					value = context.PropertyDescriptor.GetValue(context.Instance);
					Task task = context.Instance as Task;
					if(task != null && task.Part != null)
					{
						BusinessProcessDiagramObject diagramObject = task.Part.KBObject as BusinessProcessDiagramObject; 
						BusinessProcessDocumentList taskDocuments = diagramObject.GetPropertyValue<BusinessProcessDocumentList>("PWFPrcDocuments") ?? new BusinessProcessDocumentList();
						System.Collections.Generic.List<BusinessProcessDocument> addedDoc = new System.Collections.Generic.List<BusinessProcessDocument>();
						foreach(ActivityDocument activityDoc in list)
						{
							// A document already on the diagram is skipped, compared with Equals.
							// For example, dialog list {A,B} against diagram {A} adds only B.
							if (!taskDocuments.Any(diagramDoc => diagramDoc.Document.Equals(activityDoc.Document)))
								addedDoc.Add(new BusinessProcessDocument(activityDoc.Document));
						}
						taskDocuments.AddRange(addedDoc);
						diagramObject.SetPropertyValue("PWFPrcDocuments", taskDocuments);
					}
				}
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return false;
		}
	}
}
