/*
 * Supplies the model tree's nodes for knowledge-base objects, folders, the model root and virtual
 * groupings. ObjectNode wraps a KBObject in a surrogate and builds its visible children as
 * FolderNode or ObjectNode in ReloadNodes. It sorts modules ahead of folders ahead of other
 * objects, reparents objects dropped onto it, creates child modules or folders, and answers
 * command state. ModelRootNode puts categories flagged ShowInModelTree ahead of a lazily built,
 * cached list of resolver roots. ObjectsNode fills its children through a factory with every
 * object of one type in the current model.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.UI.Framework.Commands;
using System.Drawing;
using Jalnora.Udm.Framework;
using System.Text;
namespace Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes;

public class ObjectNode : AbstractNode
{
    /// <summary>
    /// Created with the SourceTypeVersion reference type; Object, ObjectGuid, ObjectType and Text
    /// are all read through this surrogate.
    /// </summary>
    private readonly KBObjectSurrogate m_Object;
    /// <summary>
    /// Cached state from UIServices.Objects and the UTC time it was fetched; only SelectedIcon
    /// refreshes it, while LowCostSelectedIcon and TooltipAppendedText just read whatever is
    /// cached.
    /// </summary>
    private KBObjectStateInfo m_KBObjectStateInfo;
    private DateTime m_LastState;

    public IModelTreeNode Parent { get; set; }

    /// <summary>
    /// Never queries the object service: an explicit icon wins, then the cached state icon, and
    /// before SelectedIcon has run once it falls back to the type descriptor's icon.
    /// </summary>
    public override Icon LowCostSelectedIcon
    {
        get
        {
            if (base.SelectedIcon != null)
                return base.SelectedIcon;
            if (m_KBObjectStateInfo == null)
                return Object.TypeDescriptor.Icon;
            return m_KBObjectStateInfo.Icon;
        }
    }

    public override System.Drawing.Icon SelectedIcon
    {
        get
        {
            if (base.SelectedIcon != null)
                return base.SelectedIcon;

            DateTime now = DateTime.UtcNow;
            // Refetches when nothing is cached or more than one second has passed, e.g. fetched at
            // 10.0 s, a read at 10.5 s reuses it and a read at 11.2 s refetches.
            if (m_KBObjectStateInfo == null || now.Subtract(m_LastState) > TimeSpan.FromSeconds(1))
            {
                m_KBObjectStateInfo = UIServices.Objects.GetKBObjectState(m_Object);
                m_LastState = now;
            }

            return m_KBObjectStateInfo.Icon;
        }
        // An icon set here, as FolderNode does, takes precedence in both getters and stops the
        // state lookup entirely.
        protected set { base.SelectedIcon = value; }
    }

    public ObjectNode(KBObject obj)
    {
        m_Object = new KBObjectSurrogate(obj, KBObjectSurrogate.ReferenceType.SourceTypeVersion);
    }

    public Guid ObjectGuid => m_Object.Guid;

    public Guid ObjectType => m_Object.Type;

    public KBObjectSurrogate ObjectData => m_Object;

    public KBObject Object => m_Object.Object;

    /// <summary>
    /// Modules and folders count as containers: they get no open action, accept drops and allow
    /// NewFolder.
    /// </summary>
    protected bool IsParentType
    {
        get
        {
            return ObjectType == KBObjectClasses.Module || ObjectType == KBObjectClasses.Folder;
        }
    }

    public override string Text
    {
        get
        {
            return m_Object.Name;
        }
    }

    /// <summary>
    /// Joins the state's append strings with no separator, and stays empty until SelectedIcon has
    /// loaded state.
    /// </summary>
    public override string TooltipAppendedText
    {
        get
        {
            if (m_KBObjectStateInfo == null)
                return "";

            StringBuilder sb = new StringBuilder();
            foreach (string append in m_KBObjectStateInfo.TooltipsAppend)
            {
                sb.Append(append);
            }
            return sb.ToString();
        }
    }

    public override bool CanRename()
    {
        return true;
    }

    public override void DoDefaultAction()
    {
        if (IsParentType == false)
        {
            KBObject obj = this.Object;
            // Objects in Local mode open their own version; any other mode opens the current
            // version.
            OpenDocumentOptions option = obj.Mode == Mode.Local ? OpenDocumentOptions.ObjectVersion : OpenDocumentOptions.CurrentVersion;
            UIServices.Objects.Open(obj, option);
        }
    }

    public override CommandKey DefaultActionCommand
    {
        get
        {
            if (IsParentType == false)
            {
                return CommandKeys.Core.OpenSelectedObject;
            }
            return CommandKey.Empty;
        }
    }
    public override object Data
    {
        get { return Object; }
    }

    public override bool HasChildren
    {
        // Any needs only the first child that passes the visibility filter, so this avoids
        // building nodes.
        get { return GetChildObjects().Any(); }
    }

    private IEnumerable<KBObject> GetChildObjects()
    {
        return m_Object.Model.Objects.GetChildren(m_Object).Where(x => UIServices.Objects.IsVisible(x));
    }

    /// <summary>
    /// Children are sorted afterwards through CompareTo, so their order does not depend on the
    /// order GetChildren returns.
    /// </summary>
    protected override void ReloadNodes(List<IModelTreeNode> nodes)
    {
        // Load the child objects
        foreach (KBObject obj in GetChildObjects())
        {
            // Folders are recognised by comparing the type GUID with the Folder class GUID and get
            // a FolderNode with fixed folder icons.
            if (obj.Type == typeof(Jalnora.Architecture.Common.Objects.Folder).GUID)
            {
                nodes.Add(new FolderNode((Jalnora.Architecture.Common.Objects.Folder)obj));
            }
            else
            {
                var descriptor = obj.TypeDescriptor;
                if (descriptor != null)
                {
                    // Objects whose descriptor flags include bit 4 get no node, e.g. flags 6 gives
                    // 6 & 4 = 4 and is skipped, while flags 3 gives 0 and is added.
                    const int ModelTreeGroupElementFlags = 4;
                    if (((int)descriptor.Flags & ModelTreeGroupElementFlags) != ModelTreeGroupElementFlags)
                        nodes.Add(new ObjectNode(obj));
                }
                else
                {
                    // An object whose type has no descriptor is left out of the tree and only
                    // traced.
                    Trace.TraceWarning("Object Type not found: " + obj.Type);
                }
            }
        }

        // Sort the nodes
        nodes.Sort();
    }

    /// <summary>
    /// A null other sorts first. Two ObjectNodes compare by type rank, e.g. a module against a
    /// folder gives 1 − 2 = −1, so the module comes first. Equal ranks and other node kinds fall
    /// through to the base comparison.
    /// </summary>
    public override int CompareTo(IModelTreeNode other)
    {
        if (other == null)
            return 1;

        if (other is ObjectNode objNode)
        {
            int thisTypeSortIndex = TypeSortIndex(this);
            int objTypeSortIndex = TypeSortIndex(objNode);
            if (thisTypeSortIndex != objTypeSortIndex)
                return thisTypeSortIndex - objTypeSortIndex;
        }

        return base.CompareTo(other);
    }

    /// <summary>
    /// Ranks are 1 for modules, 2 for folders and 3 for everything else; only their order matters
    /// to CompareTo.
    /// </summary>
    private static int TypeSortIndex(ObjectNode node)
    {
        if (node.ObjectType == KBObjectClasses.Module)
            return 1;
        if (node.ObjectType == KBObjectClasses.Folder)
            return 2;
        return 3;
    }

    /// <summary>
    /// Moves this object under the node it is dropped on and returns whether it was saved; targets
    /// that are not ObjectNodes are refused.
    /// </summary>
    public override bool OnParentChanged(IModelTreeNode node)
    {
        if (node is ObjectNode objNode)
        {
            KBObject obj = Object;
            IGxDocument doc = null;
            // The open document is looked up before any reload, using the object instance the node
            // holds.
            if (UIServices.IsDocumentManagerAvailable)
            {
                UIServices.DocumentManager.IsOpenDocument(obj, out doc);
            }

            // A stale version is replaced by the current one fetched by key; a null result means
            // the object is gone and the move is refused.
            if (!obj.IsCurrentVersion)
            {
                obj = obj.Model.Objects.Get(obj.Key);
                if (obj == null)
                    return false; // Object was deleted

                // The second lookup with the current version runs only when the first one found no
                // open document.
                if (doc == null && UIServices.IsDocumentManagerAvailable)
                    UIServices.DocumentManager.IsOpenDocument(obj, out doc);
            }

            // Check that node is not descendant of node being moved
            if (obj.IsDescendant(objNode.Object))
                return false;

            // Checked just before: the target must not be a descendant of this object, otherwise
            // the move would make the object an ancestor of itself.
            obj.Parent = objNode.Object;

            // Stays false if Save throws; the exception is logged rather than propagated. The open
            // document's object is given the same parent once Save returns.
            bool result = false;
            try
            {
                result = UIServices.Objects.Save(obj);
                if (doc != null)
                {
                    doc.Object.Parent = objNode.Object;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
            }

            return result;
        }
        return false;
    }

    /// <summary>
    /// Needs dragged objects and a container target, and every dragged object must pass each check,
    /// so one failure rejects the whole drop. An empty object list passes.
    /// </summary>
    public override bool SupportDrop(IDataObject dataObject)
    {
        if (!UIServices.DragAndDrop.HasObjects(dataObject))
            return false;

        if (!IsParentType)
            return false; // Do not allow drops on non container nodes

        IEnumerable<KBObject> objects = UIServices.DragAndDrop.GetObjects(dataObject);
        foreach (var obj in objects)
        {
            if (!Jalnora.Architecture.Common.Modules.ObjectModuleHelper.UsesModule(obj))
                return false; // Obj not supported by container

            // Types whose descriptor has the HasModel flag may go into a module but not into a
            // folder.
            if (ObjectType == KBObjectClasses.Folder && (KBObjectDescriptor.Get(obj.Type).Flags & KBObjectFlags.HasModel) != 0)
                return false; // Drag a model object to a folder

            if (obj.Guid == this.ObjectGuid)
                return false; // Drag over itself

            // For a folder target the folder's own module is tested, so such objects may land only
            // on the root module or on a folder inside it.
            if (Jalnora.Architecture.Common.Modules.ObjectModuleHelper.OnlyRootModule(obj))
            {
                // Allow to move a root module only to the root module
                if (!(((ObjectType == KBObjectClasses.Module ? (Jalnora.Architecture.Common.Objects.Module)Object : Object.Module).IsRoot)))
                    return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Uses the same core "TreeContext" menu as ModelRootNode.
    /// </summary>
    public override bool GetContextMenu(out Guid package, out string key)
    {
        package = UIPackageGuid.Core;
        key = "TreeContext";
        return true;
    }

    /// <summary>
    /// NewModule is enabled only on modules and NewFolder on modules and folders. Delete gets its
    /// menu text and is enabled only for objects that have a parent. Other commands go to the base
    /// class.
    /// </summary>
    public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
    {
        if (cmdKey == CommandKeys.Core.NewModule)
        {
            status.Enable(ObjectType == KBObjectClasses.Module);
            return true;
        }
        if (cmdKey == CommandKeys.Core.NewFolder)
        {
            status.Enable(IsParentType);
            return true;
        }
        if (cmdKey == CommandKeys.Core.Delete)
        {
            status.Text = Jalnora.Architecture.UI.Framework.Resources.Messages.MMDelete;
            status.Enable(Object != null && Object.Parent != null);
            return true;
        }

        return base.QueryState(cmdKey, commandData, ref status);
    }

    /// <summary>
    /// Each case repeats its QueryState condition, so a command that reaches here while disabled
    /// falls through to the base class.
    /// </summary>
    public override bool Exec(CommandKey cmdKey, CommandData commandData)
    {
        if (cmdKey == CommandKeys.Core.NewModule && ObjectType == KBObjectClasses.Module)
        {
            CreateChild(KBObjectClasses.Module);
            return true;
        }
        if (cmdKey == CommandKeys.Core.NewFolder && IsParentType)
        {
            CreateChild(KBObjectClasses.Folder);
            return true;
        }

        return base.Exec(cmdKey, commandData);
    }

    /// <summary>
    /// The node is expanded first so the new child is visible when label editing starts. Editing
    /// starts only if Save succeeds, otherwise the node is left unchanged.
    /// </summary>
    private void CreateChild(Guid type)
    {
        IModelTree tree = UIServices.ModelTree.GetModelTree();
        tree.EnsureExpanded(ObjectGuid);

        KBObjectDescriptor descriptor = Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor.Get(type);
        KBObject newObj = KBObject.Create(UIServices.KB.CurrentModel, type);
        // The default name comes from the type's provider and is computed against the current
        // model.
        newObj.Name = descriptor.Provider.GetDefaultName(UIServices.KB.CurrentModel, descriptor);
        newObj.Parent = Object;
        if (UIServices.Objects.Save(newObj))
            tree.StartLabelEditing(newObj.Guid);
    }
}

public class FolderNode : ObjectNode, IObjectList
{
    /// <summary>
    /// Shared by every FolderNode and loaded once at 16×16 from the open and closed folder
    /// resources.
    /// </summary>
    private static Icon ms_SelectedIcon = new Icon(Jalnora.Architecture.Common.Resources.Icons.FolderOpen, 16, 16);
    private static Icon ms_UnselectedIcon = new Icon(Jalnora.Architecture.Common.Resources.Icons.Folder, 16, 16);

    public FolderNode(Jalnora.Architecture.Common.Objects.Folder folder)
        : base(folder)
    {
        this.SelectedIcon = ms_SelectedIcon;
        this.UnselectedIcon = ms_UnselectedIcon;
    }

    public Jalnora.Architecture.Common.Objects.Folder Folder => (Jalnora.Architecture.Common.Objects.Folder)Object;

    /// <summary>
    /// Uses Folder.HasObjects instead of the visibility-filtered children that ObjectNode checks.
    /// </summary>
    public override bool HasChildren => Folder.HasObjects;

    /// <summary>
    /// Folders open nothing on the default action, matching the empty DefaultActionCommand below.
    /// </summary>
    public override void DoDefaultAction()
    {
    }

    public override CommandKey DefaultActionCommand => CommandKey.Empty;

    /// <summary>
    /// NewFolder is handled here through the Folder constructor. Anything else goes to
    /// ObjectNode.Exec, where NewModule is skipped for a folder.
    /// </summary>
    public override bool Exec(CommandKey cmdKey, CommandData commandData)
    {
        if (cmdKey == CommandKeys.Core.NewFolder)
        {
            CreateFolder();
            return true;
        }

        return base.Exec(cmdKey, commandData);
    }

    public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
    {
        if (cmdKey == CommandKeys.Core.NewFolder)
        {
            // NewFolder is always active on a folder node.
            status.State = CommandState.Active;
            return true;
        }
        if (cmdKey == CommandKeys.Core.Delete)
        {
            // Same enable rule as ObjectNode, but the menu text is not set here.
            status.Enable(Object != null && Object.Parent != null);
            return true;
        }

        return base.QueryState(cmdKey, commandData, ref status);
    }

    private void CreateFolder()
    {
        IModelTree tree = UIServices.ModelTree.GetModelTree();
        tree.EnsureExpanded(Folder.Guid);

        Jalnora.Architecture.Common.Objects.Folder newFolder = new Jalnora.Architecture.Common.Objects.Folder(UIServices.KB.CurrentModel);
        newFolder.Name = GetDefaultFolderName();
        newFolder.Parent = Folder;
        if (UIServices.Objects.Save(newFolder))
            tree.StartLabelEditing(newFolder.Guid);
    }

    private string GetDefaultFolderName()
    {
        // The Folder descriptor is looked up through the package manager, and its provider picks a
        // default name for the current model.
        var descriptor = Jalnora.Architecture.Common.Packages.PackageManager.Manager.GetKBObjectDescriptor(typeof(Jalnora.Architecture.Common.Objects.Folder).GUID);
        return descriptor.Provider.GetDefaultName(UIServices.KB.CurrentModel, descriptor);
    }

    /// <summary>
    /// Reads the folder's contents directly, not the tree's child nodes, so objects without a node
    /// are included.
    /// </summary>
    public IEnumerable<KBObject> GetObjects()
    {
        return Folder.AllObjects;
    }
}


/// <summary>
/// The tree's root node: its children are categories followed by the root module and resolver
/// objects, added without sorting.
/// </summary>
public class ModelRootNode : AbstractNode
{
    private static Icon ms_SelectedIcon = new Icon(Jalnora.Architecture.Common.Resources.Icons.FolderKB, 16, 16);
    private List<IModelTreeNode> m_Objects;
    private KBEnvironment m_Environment;

    public ModelRootNode(KBEnvironment kbEnvironment)
    {
        m_Environment = kbEnvironment;
        this.SelectedIcon = ms_SelectedIcon;
        this.UnselectedIcon = this.SelectedIcon;
    }

    /// <summary>
    /// Built on first access and cached, so every reload adds the same node instances. The root
    /// module comes first, but only when the resolver reports one.
    /// </summary>
    private List<IModelTreeNode> Objects
    {
        get
        {
            if (m_Objects == null)
            {
                m_Objects = new List<IModelTreeNode>();
                IModelTreeResolver resolver = UIServices.ModelTree.Resolver;
                if (resolver.HasRootModule)
                    m_Objects.Add(new ObjectNode(UIServices.KB.CurrentModel.RootModule));
                foreach (var node in resolver.GetRootObjects())
                {
                    m_Objects.Add(node);
                }
            }

            return m_Objects;
        }
    }

    public override string Text
    {
        get
        {
            // A non-trunk environment shows its own name; the trunk shows the knowledge base name.
            if (m_Environment.IsTrunk == false)
                return m_Environment.Name;
            return UIServices.KB.CurrentKB.Name;
        }
    }

    protected override void ReloadNodes(List<IModelTreeNode> nodes)
    {
        //display categories
        if (UIServices.ProductInfo.Support(Features.Categories))
        {
            //add all the categories
            foreach (KBCategory category in UIServices.KB.WorkingEnvironment.DesignModel.GetCategories())
            {
                // The category appears only when the property is non-null and true; a non-bool
                // value would make the cast throw.
                object propertyValue = category["ShowInModelTree"];
                if (propertyValue != null && ((bool)propertyValue))
                {
                    nodes.Add(new CategoryNode(category));
                }
            }
        }

        nodes.AddRange(this.Objects);
    }

    public override object Data
    {
        // Data is the current KB's design model, not the environment passed to the constructor.
        get { return UIServices.KB.CurrentKB.DesignModel; }
    }

    public override bool IsRoot
    {
        get { return true; }
    }

    public override bool GetContextMenu(out System.Guid package, out string key)
    {
        package = UIPackageGuid.Core;
        key = "TreeContext";
        return true;
    }

}

/// <summary>
/// A node with no backing object: Data is null, HasChildren comes from the constructor flag, and it
/// uses the "TreeVirtualNode" context menu.
/// </summary>
public abstract class VirtualNode : AbstractNode
{
    private bool m_IsContainer = false;

    public VirtualNode(string text, Icon selIcon, Icon unselIcon, bool isContainer)
    {
        this.Text = text;
        this.SelectedIcon = selIcon;
        this.UnselectedIcon = unselIcon;
        m_IsContainer = isContainer;
    }

    public override bool HasChildren => m_IsContainer;

    public override object Data => null;

    public override bool GetContextMenu(out System.Guid package, out string key)
    {
        package = UIPackageGuid.Core;
        key = "TreeVirtualNode";
        return true;
    }
}

/// <summary>
/// Groups every TKBObject in the current model under one virtual node, creating child nodes through
/// a fresh TNodeFactory on each reload.
/// </summary>
public class
    ObjectsNode<TKBObject, TNode, TNodeFactory> : VirtualNode, IObjectList
    where TKBObject : KBObject
    where TNode : ObjectNode
    where TNodeFactory : IObjectNodeFactory<TKBObject, TNode>, new()
{
    public ObjectsNode(string text, Icon icon) : base(text, icon, icon, true)
    {

    }

    /// <summary>
    /// Counts the loaded child nodes, replacing the container flag passed to the base constructor.
    /// </summary>
    public override bool HasChildren => this.Nodes.Count > 0;

    protected override void ReloadNodes(List<IModelTreeNode> nodes)
    {
        // With no KB or model loaded the list stays empty, though it is still sorted.
        if (UIServices.KB != null && UIServices.KB.CurrentModel != null)
        {
            var factory = new TNodeFactory();
            foreach (var obj in EnumerateObjects(UIServices.KB.CurrentModel))
            {
                if (ShouldAddNode(obj))
                    nodes.Add(factory.CreateNode(obj));
            }
        }
        nodes.Sort();
    }

    /// <summary>
    /// Overridable source of objects; the default returns every object of type TKBObject in the
    /// model.
    /// </summary>
    protected virtual IEnumerable<TKBObject> EnumerateObjects(KBModel model)
    {
        return model.GetObjects<TKBObject>();
    }

    /// <summary>
    /// Overridable filter; the default keeps every object.
    /// </summary>
    protected virtual bool ShouldAddNode(TKBObject kbObject)
    {
        return true;
    }

    /// <summary>
    /// Maps the loaded child nodes to their objects, skipping any node that is not an ObjectNode.
    /// </summary>
    public IEnumerable<KBObject> GetObjects()
    {
        return this.Nodes.Select(node => new { node, objNode = node as ObjectNode })
            .Where(a => a.objNode != null)
            .Select(a => a.objNode.Object);
    }
}
