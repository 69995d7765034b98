using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// The external objects of a model as datatypes.
	/// </summary>
	internal static class ExternalObjectInfoProvider
	{
		public static IEnumerable<ITypedObjectInfo> GetDatatypes(KBModel model)
		{
			foreach (ExternalObject obj in ExternalObject.GetAll(model))
				yield return DataTypeProvider.GetProvider(model).GetObjectInfo(model, obj);
		}

		/// <summary>
		/// The external object with the name, plain or module-qualified, without regard to case;
		/// null when there is none.
		/// </summary>
		public static ITypedObjectInfo GetDatatype(KBModel model, string name)
		{
			foreach (ExternalObject obj in ExternalObject.GetAll(model))
			{
				if (string.Equals(obj.Name, name, StringComparison.OrdinalIgnoreCase) ||
					string.Equals(obj.QualifiedName.ToString(), name, StringComparison.OrdinalIgnoreCase))
					return DataTypeProvider.GetProvider(model).GetObjectInfo(model, obj);
			}
			return null;
		}
	}
}
