using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// The types the external objects of a model define.
	/// </summary>
	internal static class ExternalObjectInfoProvider
	{
		public static IEnumerable<ITypedObjectInfo> GetDatatypes(KBModel model)
		{
			DataTypeProvider provider = DataTypeProvider.GetProvider(model);
			return ExternalObject.GetAll(model).Select(exo => provider.GetObjectInfo(model, exo));
		}

		/// <summary>
		/// The external object of that (qualified) name, or null.
		/// </summary>
		public static ITypedObjectInfo GetDatatype(KBModel model, string name)
		{
			ExternalObject exo = string.IsNullOrEmpty(name) ? null : ExternalObject.Get(model, new QualifiedName(name));
			return exo == null ? null : DataTypeProvider.GetProvider(model).GetObjectInfo(model, exo);
		}
	}
}
