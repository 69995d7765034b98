/*
 * Records save points and fetches new ids for six kinds of UDM model data through the native-style
 * calls on Module1. Each wrapper's static SavePosition builds a new data object from the one
 * passed in and pairs it with the integer offset reported by that kind's own Module1 save call.
 * The GetNextId methods first point ISAMManager at the key's knowledge base, then ask Module1 for
 * the next id, so the two calls must stay in that order. The instance side only provides an empty
 * dispose pattern.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace GXIOWrapper
{   
    #region UdmModelData
    public partial class GXIOUdmModelWrapper : IDisposable
    {
        /// <summary>
        /// Holds a saved point: the data object as it stood when saved, plus the offset Module1
        /// reported at that moment.
        /// </summary>
        public class GXIOUdmModelWrapperPosition
        {
            public UdmModelData Data;
            public int Offset;
        };

        public GXIOUdmModelWrapper()
        { }

        /// <summary>
        /// Builds Data with the CreateUdmModelData factory rather than storing the caller's
        /// reference, then reads the offset.
        /// </summary>
        public static GXIOUdmModelWrapperPosition SavePosition(UdmModelData data)
        {            
            UdmModelData newData = UdmModelData.CreateUdmModelData(data);
            GXIOUdmModelWrapperPosition pos = new GXIOUdmModelWrapperPosition();
            pos.Data = newData;
            // mdl_SavePos takes no argument, so the offset reflects Module1's current state, not
            // anything inside data.
            pos.Offset = Module1.mdl_SavePos();
            return pos;
        }

        /// <summary>
        /// Returns whatever id Module1 hands out for the knowledge base named in key.KB; key.Id is
        /// not used here.
        /// </summary>
        public static int GetNextId(UdmModelKey key)
        {
            // Must run before the id request, because ioc_GetNextUdmModelId takes no location
            // argument and so relies on the location already set.
            ISAMManager.SetCurrentKBLocation(key.KB);
            return Module1.ioc_GetNextUdmModelId();
        }


        #region IDisposable Members
        /// <summary>
        /// Has no body, so disposing releases nothing; the U1 attribute marshals the flag as a
        /// single byte if the method is exposed to native code.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bCheck)
        {
        }

        public void Dispose()
        {
            // Goes through the virtual overload so a subclass override still runs when Dispose is
            // called.
            this.Dispose(true);
            // Tells the garbage collector not to run a finalizer for this object once it has been
            // disposed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    #endregion
    #region UdmEntityData
    public partial class GXIOUdmEntityWrapper : IDisposable
    {
        public class GXIOUdmEntityWrapperPosition
        {
            public UdmEntityData Data;
            public int Offset;
        };

        public GXIOUdmEntityWrapper()
        { }

        /// <summary>
        /// Same steps as the model version, but the offset comes from entity_SavePos.
        /// </summary>
        public static GXIOUdmEntityWrapperPosition SavePosition(UdmEntityData data)
        {
            UdmEntityData newData = UdmEntityData.CreateUdmEntityData(data);
            GXIOUdmEntityWrapperPosition pos = new GXIOUdmEntityWrapperPosition();
            pos.Data = newData;
            pos.Offset = Module1.entity_SavePos();
            return pos;
        }

        /// <summary>
        /// For an entity, the location comes from the type key's KB, and Module1 also receives the
        /// type id and the entity id.
        /// </summary>
        public static int GetNextId(UdmEntityKey key)
        {
            ISAMManager.SetCurrentKBLocation(key.TypeKey.KB);
            return Module1.ioc_GetNextUdmEntityId(key.TypeKey.Id, key.Id);
        }


        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bCheck)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    #endregion
    #region ModelEntityData
    public partial class GXIOModelEntityVersionWrapper : IDisposable
    {
        public class GXIOModelEntityVersionWrapperPosition
        {
            public ModelEntityVersionData Data;
            public int Offset;
        };

        public GXIOModelEntityVersionWrapper()
        { }

        /// <summary>
        /// Pairs a new version data object with the offset from mdlentver_SavePos; this wrapper
        /// offers no GetNextId.
        /// </summary>
        public static GXIOModelEntityVersionWrapperPosition SavePosition(ModelEntityVersionData data)
        {
            ModelEntityVersionData newData = ModelEntityVersionData.CreateModelEntityVersionData(data);
            GXIOModelEntityVersionWrapperPosition pos = new GXIOModelEntityVersionWrapperPosition();
            pos.Data = newData;
            pos.Offset = Module1.mdlentver_SavePos();
            return pos;
        }


        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bCheck)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    #endregion
    #region ModelEntityHistoryData
    public partial class GXIOModelEntityHistoryWrapper : IDisposable
    {
        public class GXIOModelEntityHistoryWrapperPosition
        {
            public ModelEntityHistoryData Data;
            public int Offset;
        };

        public GXIOModelEntityHistoryWrapper()
        { }

        public static GXIOModelEntityHistoryWrapperPosition SavePosition(ModelEntityHistoryData data)
        {
            ModelEntityHistoryData newData = ModelEntityHistoryData.CreateModelEntityHistoryData(data);
            GXIOModelEntityHistoryWrapperPosition pos = new GXIOModelEntityHistoryWrapperPosition();
            pos.Data = newData;
            pos.Offset = Module1.mdlenthistory_SavePos();
            return pos;
        }

        /// <summary>
        /// Combines two keys: for example, a key whose model lives in knowledge base A yields an id
        /// from A, whatever KB the entity's type key names.
        /// </summary>
        public static int GetNextId(ModelEntityHistoryKey key)
        {
            ISAMManager.SetCurrentKBLocation(key.UdmModelKey.KB);
            // Passes the model id, the entity type id and the entity id, in that order.
            return Module1.ioc_GetNextHistoryId(key.UdmModelKey.Id, key.UdmEntityKey.TypeKey.Id, key.UdmEntityKey.Id);
        }


        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bCheck)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    #endregion
    #region ModelEntityOutputData
    public partial class GXIOModelEntityOutputWrapper : IDisposable
    {
        public class GXIOModelEntityOutputWrapperPosition
        {
            public ModelEntityOutputData Data;
            public int Offset;
        };

        public GXIOModelEntityOutputWrapper()
        { }

        /// <summary>
        /// The offset comes from mdlentout_SavePos, read after the new output data object is built.
        /// </summary>
        public static GXIOModelEntityOutputWrapperPosition SavePosition(ModelEntityOutputData data)
        {
            ModelEntityOutputData newData = ModelEntityOutputData.CreateModelEntityOutputData(data);
            GXIOModelEntityOutputWrapperPosition pos = new GXIOModelEntityOutputWrapperPosition();
            pos.Data = newData;
            pos.Offset = Module1.mdlentout_SavePos();
            return pos;
        }


        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bCheck)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    #endregion
    #region ModelEntityToTableData
    public partial class GXIOModelEntityToTableWrapper : IDisposable
    {
        public class GXIOModelEntityToTableWrapperPosition
        {
            public ModelEntityToTableData Data;
            public int Offset;
        };

        public GXIOModelEntityToTableWrapper()
        { }

        /// <summary>
        /// Follows the same pattern, with the offset taken from mdlenttotbl_SavePos.
        /// </summary>
        public static GXIOModelEntityToTableWrapperPosition SavePosition(ModelEntityToTableData data)
        {
            ModelEntityToTableData newData = ModelEntityToTableData.CreateModelEntityToTableData(data);
            GXIOModelEntityToTableWrapperPosition pos = new GXIOModelEntityToTableWrapperPosition();
            pos.Data = newData;
            pos.Offset = Module1.mdlenttotbl_SavePos();
            return pos;
        }


        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bCheck)
        {
        }

        public void Dispose()
        {
            // As in the other wrappers, this calls the empty overload and then suppresses
            // finalization.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    #endregion

}
