/*
 * Defines the diagram package's command identifiers, each pairing the package guid with a distinct
 * string id. Every key is built once in a static initializer and exposed through a read-only
 * static property, so all callers share the same instances.
 */
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Packages.Diagram
{
	public class CommandKeys
	{
        /// <summary>
        /// All keys use DiagramPackage.guid, so two keys are told apart only by their string id.
        /// </summary>
        private static CommandKey
			addSubordinated = new CommandKey(DiagramPackage.guid, "idAddSubordinated"),
			addSuperordinated = new CommandKey(DiagramPackage.guid, "idAddSuperordinated"),
            addRelated = new CommandKey(DiagramPackage.guid, "idAddRelated"),
            addExtended = new CommandKey(DiagramPackage.guid, "idAddExtended"),
            addAllRelated = new CommandKey(DiagramPackage.guid, "idAddAllRelated"),
            arrangeNodes = new CommandKey(DiagramPackage.guid, "idArrangeNodes"),
            addSubModules = new CommandKey(DiagramPackage.guid, "idAddSubModules"),
            addAllSubModules = new CommandKey(DiagramPackage.guid, "idAddAllSubModules"),
            addReferences = new CommandKey(DiagramPackage.guid, "idAddReferences"),
            addAllReferences = new CommandKey(DiagramPackage.guid, "idAddAllReferences"),
            saveAsTgf = new CommandKey(DiagramPackage.guid, "idSaveAsTgf"),
            saveAsImage = new CommandKey(DiagramPackage.guid, "idSaveAsImage"),
            copyBitmapToClipboard = new CommandKey(DiagramPackage.guid, "idCopyBitmapToClipboard"),
			showModuleReferences = new CommandKey(DiagramPackage.guid, "idShowModuleReferences");
        
		/// <summary>
		/// These properties have no setters and return the stored instance, so the keys cannot be
		/// replaced and the same object comes back on every call.
		/// </summary>
		public static CommandKey AddSubordinated { get { return addSubordinated; } }
        public static CommandKey AddSuperordinated { get { return addSuperordinated; } }
        public static CommandKey AddExtended { get { return addExtended; } }
        public static CommandKey AddRelated { get { return addRelated; } }
        public static CommandKey AddAllRelated { get { return addAllRelated; } }
        public static CommandKey ArrangeNodes { get { return arrangeNodes; } }
        public static CommandKey AddSubModules { get { return addSubModules; } }
        public static CommandKey AddAllSubModules { get { return addAllSubModules; } }
        public static CommandKey AddReferences { get { return addReferences; } }
        public static CommandKey AddAllReferences { get { return addAllReferences; } }
        public static CommandKey SaveAsTgf { get { return saveAsTgf; } }
        public static CommandKey SaveAsImage { get { return saveAsImage; } }
        public static CommandKey CopyBitmapToClipboard { get { return copyBitmapToClipboard; } }
	    public static CommandKey ShowModuleReferences { get { return showModuleReferences; } }
	}
}
