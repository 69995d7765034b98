/*
 * Declares an inspector that reports through a bool result and an out parameter the KBObjects
 * found for a name, description and parent. It also declares a service that loads inspectors from
 * a directory and exposes them as a collection.
 */
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Services
{
	public interface IExternalObjectInspector
	{
        string Name { get; }
		string Description { get; }
		Icon Icon { get; }
		Bitmap Bitmap { get; }
		Properties.EXO.Type_Enum Type { get; }
        bool Inspect(KBModel model, string name, string description, IKBObjectParent parent, out IEnumerable<KBObject> objects);
	}

	public interface IExternalObjectInspectorService : IGxService
	{
		void LoadFrom(string inspectorsDirectory);
		ICollection<IExternalObjectInspector> Inspectors { get; }
	}
}
