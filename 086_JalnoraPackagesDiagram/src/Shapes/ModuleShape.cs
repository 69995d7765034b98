/*
 * Diagram node for a Module knowledge-base object, drawn with the Module style sheet. The shape
 * shows the module description as editable detail text, and edits are written back to the Module.
 * GetSubModules and GetReferences build new ModuleShape instances for child modules and referenced
 * modules, and can skip modules the document already shows. These shapes are not added to the
 * document. CreateNode serializes the shape into a ModuleNode.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Diagram;
using Jalnora.Architecture.Common;

namespace Jalnora.Packages.Diagram.Shapes
{
	public class ModuleShape : KBObjectShape
	{
		public ModuleShape()
		{			
			StyleSheetName = NodeStyles.ModuleStyleName;
		}
		public ModuleShape(Module module) : base(module)
		{			
			StyleSheetName = NodeStyles.ModuleStyleName;
		}
		public ModuleShape(ModuleNode moduleNode, KBModel model) : base(moduleNode, model)
		{			
			StyleSheetName = NodeStyles.ModuleStyleName;
		}
		public Module Module
		{
			get
			{
				// Null when the wrapped object is missing or is not a Module, so callers check
				// before use.
				return Object as Module;
			}
		}
		public override void UpdateShapeFromKBObjectInfo()
		{
			base.UpdateShapeFromKBObjectInfo();
			
			if (Module != null)
			{
				// Detail-text edits go to OnTextChanged, which stores the new text in
				// Module.Description and then re-fits the detail text bounds.
				SetDetailText(Module.Description, (s)=>OnTextChanged(s));
			}
		}
		private void OnTextChanged(string text)
		{
			Module.Description = text;
			UpdateDetailTextBounds();
		}
		public IEnumerable<ModuleShape> GetSubModules(bool onlyNew)
		{
			if (Object != null)
			{				
				// The iterator is lazy, so the model is only queried when the caller enumerates
				// it. With onlyNew set, each child is checked against the document by id.
				foreach (Module subModule in Model.Objects.GetChildren(Object, KBObjectClasses.Module))
				{
					if (onlyNew && ShapeUtils.ExistModuleShape(Document, subModule.Id))
						continue;
					
					yield return new ModuleShape(subModule);
				}
			}
		}
		public IEnumerable<ModuleShape> GetReferences(bool onlyNew)
		{
			if (Object != null)
			{
				HashSet<int> references = DiagramDocument.GetModuleReferencesHash(Module);
				foreach (int moduleId in references)
				{
					if (onlyNew && ShapeUtils.ExistModuleShape(Document, moduleId))
						continue;
					
					// Referenced ids whose module cannot be loaded from the model are skipped
					// without error.
					Module module = Module.Get(Model, moduleId);
					if (module != null)
						yield return new ModuleShape(module);
				}
			}
		}
		
		/* SERIALIZATION */
		public override Node CreateNode()
		{
			ModuleNode node = new ModuleNode(UniqueId);
			node.Bounds = Bounds.ToRectangleF();
			node.KBObjectReference = ObjectId;
			node.Expanded = Expanded;
			return node;
		}
	}
}
