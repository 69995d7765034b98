/*
 * Describes a data source: its LevelElement, whether it is a collection with SdtCollectionName and
 * SdtItemName, and its DataSelector with a parameters string.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Collections;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
    public interface IDataSource
    {
        LevelElement Level { get; }

        bool IsCollection{ get;}
        string SdtCollectionName{ get;}
        string SdtItemName{ get;}

        DataSelector DataSelector{ get;}
        string DataSelectorParameters{get;}
    }
}
