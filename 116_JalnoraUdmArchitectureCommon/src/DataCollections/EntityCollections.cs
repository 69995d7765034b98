/*
 * Seven typed collections of entity and model data objects, each deriving from BaseCollection and
 * adding one SortByKey method. Every SortByKey gives base.Sort a comparison delegate that calls
 * CompareTo on the two elements' Key values. The collection is reordered in place, in ascending
 * key order. The classes share no state and need no call order, beyond filling a collection before
 * sorting it.
 */
using System;

using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.DataCollections
{
    #region EntityPropertyDataCollection

    /// <summary>
    /// Serializable lets instances go through .NET serialization together with their elements, so
    /// the element types must be serializable as well.
    /// </summary>
    [Serializable]
    public class EntityPropertyDataCollection : BaseCollection<EntityPropertyData>
    {
        public void SortByKey()
        {
            // A negative result puts x before y, which gives ascending order; swapping x and y
            // here would sort descending instead.
            base.Sort(delegate(EntityPropertyData x, EntityPropertyData y) { return x.Key.CompareTo(y.Key); });
        }
    }

    #endregion

    #region EntityVersionDataCollection

    [Serializable]
    public class EntityVersionDataCollection : BaseCollection<EntityVersionData>
    {
        public void SortByKey()
        {
            base.Sort(delegate(EntityVersionData x, EntityVersionData y) { return x.Key.CompareTo(y.Key); });
        }
    }

    #endregion

    #region ModelCrossReferenceDataCollection

    [Serializable]
    public class ModelCrossReferenceDataCollection : BaseCollection<ModelCrossReferenceData>
    {
        public void SortByKey()
        {
            base.Sort(delegate(ModelCrossReferenceData x, ModelCrossReferenceData y) { return x.Key.CompareTo(y.Key); });
        }
    }

    #endregion

    #region ModelEntityOutputDataCollection

    [Serializable]
    public class ModelEntityOutputDataCollection : BaseCollection<ModelEntityOutputData>
    {
        public void SortByKey()
        {
            base.Sort(delegate(ModelEntityOutputData x, ModelEntityOutputData y) { return x.Key.CompareTo(y.Key); });
        }
    }

    #endregion

    #region ModelEntityToTableDataCollection

    [Serializable]
    public class ModelEntityToTableDataCollection : BaseCollection<ModelEntityToTableData>
    {
        public void SortByKey()
        {
            base.Sort(delegate(ModelEntityToTableData x, ModelEntityToTableData y) { return x.Key.CompareTo(y.Key); });
        }
    }

    #endregion

    #region ModelEntityVersionDataCollection

    [Serializable]
    public class ModelEntityVersionDataCollection : BaseCollection<ModelEntityVersionData>
    {
        public void SortByKey()
        {
            base.Sort(delegate(ModelEntityVersionData x, ModelEntityVersionData y) { return x.Key.CompareTo(y.Key); });
        }
    }

    #endregion

    #region EntityTypeDataCollection

    [Serializable]
    public class EntityTypeDataCollection : BaseCollection<EntityTypeData>
    {
        public void SortByKey()
        {
            // As with every other collection here, sorting an empty or one-element collection
            // leaves it unchanged.
            base.Sort(delegate(EntityTypeData x, EntityTypeData y) { return x.Key.CompareTo(y.Key); });
        }
    }

    #endregion
}
