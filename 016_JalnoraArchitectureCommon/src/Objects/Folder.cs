/*
 * Defines the folder object kind, a KBObject of the built-in folder type that can parent other
 * objects. Its static helpers look folders up in a model's typed object collection by id or
 * qualified name. Children are not stored on the folder; they are asked of the model on each
 * access, so the listings follow the model's current state.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
    [KBObjectDescriptor(EntityType.BuiltInType.FolderStr, "Folder", "fld", 
        "Jalnora.Architecture.Common.Resources.Icons,Folder", ObjectTypeFlags.NoCreatable, Namespace = "Folders")]
    [Guid("00000000-0000-0000-0000-000000000008")]
    public class Folder : KBObject, IKBObjectParent
    {
        public Folder(KBModel model, string name)
            : base(model, EntityType.BuiltInType.Folder)
        {
            Name = name;
        }
        public Folder(KBModel model)
            : base(model, EntityType.BuiltInType.Folder)
        { }

        #region static Create and Get methods
        public static Folder Create(KBModel model)
        {
            return KBObject.Create<Folder>(model);
        }
        public static Folder Get(KBModel model, int id)
        {
            return model.GetObjects<Folder>().Get(id);
        }
        public static Folder Get(KBModel model, QualifiedName name)
        {
            return model.GetObjects<Folder>().Get(name);
        }
        public static IEnumerable<Folder> GetAll(KBModel model)
        {
            return model.GetObjects<Folder>();
        }

        #endregion

        /// <summary>
        /// Answered from the model's references to this folder's key, not by enumerating Objects.
        /// </summary>
        public bool HasObjects
        {
            get { return Model.HasReferencesTo(Key); }
        }

        #region IKBObjectParent Members


        /// <summary>
        /// Lazily filters the direct children from Objects, so each enumeration queries the model
        /// again. Folders nested inside subfolders are not yielded.
        /// </summary>
        public IEnumerable<Folder> SubFolders
        {
            get
            {
                foreach (KBObject obj in Objects)
                {
                    if (obj is Folder)
                        yield return (Folder)obj;
                }
            }
        }


        public IEnumerable<KBObject> Objects
        {
            get
            {
                return Model.Objects.GetChildren(this);
            }
        }

        /// <summary>
        /// Unlike Objects, this uses the model's GetAllChildren rather than GetChildren.
        /// </summary>
        public IEnumerable<KBObject> AllObjects
        {
            get { return Model.Objects.GetAllChildren(this); }
        }



        #endregion

        #region IKBObject Members

        /// <summary>
        /// Both explicit IKBObject members only forward to the base KBObject values.
        /// </summary>
        System.Guid IKBObject.Type
        {
            get { return base.Type ; }
        }

        int IKBObject.Id
        {
            get { return base.Id; }
        }

        #endregion
    }
}
