using System;
using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Packages.Debugx.UI
{
	/// <summary>
	/// The object types a debug session can step through: those whose specification the debug
	/// specifier rewrites (transactions, procedures, reports, work panels, web panels and data
	/// providers).
	/// </summary>
	public static class DebuggableObjectTypes
	{
		public static IEnumerable<Guid> Types
		{
			get
			{
				yield return ObjClass.Transaction;
				yield return ObjClass.Procedure;
				yield return ObjClass.Report;
				yield return ObjClass.WorkPanel;
				yield return ObjClass.WebPanel;
				yield return ObjClass.DataProvider;
			}
		}

		/// <summary>
		/// The descriptors of the types that the loaded packages declare.
		/// </summary>
		public static IEnumerable<KBObjectDescriptor> Descriptors
		{
			get
			{
				foreach (Guid type in Types)
				{
					KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(type);
					if (descriptor != null)
						yield return descriptor;
				}
			}
		}

		public static bool IsDebuggable(Guid type)
		{
			foreach (Guid debuggable in Types)
			{
				if (debuggable == type)
					return true;
			}
			return false;
		}
	}
}
