/*
 * Extends IDataSource with a collection of LayoutElement layouts and a WorkWithDevicesInstance.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Collections;

namespace Jalnora.Patterns.WorkWithDevices
{
    public interface IDataView : IDataSource
    {
        IBaseCollection<LayoutElement> Layouts { get; }

		WorkWithDevicesInstance Instance { get; }
    }
 
}
