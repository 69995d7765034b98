/*
 * Fixed description of a native, parameterless method named "Call" with signature "Call()".
 * DashboardTypeObjectInfo offers it as the one member of a dashboard type.
 */
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using System.Collections.Generic;

namespace Jalnora.Patterns.Dashboard.Helpers
{
	/// <summary>
	/// Method that declares a call, includes in every type.
	/// </summary>
	public class CallMethodInfo : IMethodInfo
	{
		#region IMethodInfo Members

		/// <summary>
		/// Minimum and maximum are both zero, which agrees with Parameters yielding nothing.
		/// </summary>
		public int MinParameterCount { get { return 0; } }

		public int MaxParameterCount  { get { return 0; } }

		public IEnumerable<IParameterInfo> Parameters
		{
			get
			{
				yield break;
			}
		}

		#endregion

		#region IMemberInfo Members

		public PEMType PEMType { get { return PEMType.Method; } }

		/// <summary>
		/// A null Type and an empty TypeName mean the method declares no return type.
		/// </summary>
		public ITypedObjectInfo Type { get { return null; } }

		public string TypeName { get { return string.Empty; } }

		public string Signature { get { return "Call()"; } }

		public MemberStatus Status { get { return MemberStatus.Native; } }

		#endregion

		#region IBaseInfo Members

		public string Name { get { return "Call"; } }

		public string Namespace { get { return null; } }

		/// <summary>
		/// The full name is built by BaseInfo.FullName from this object's Name and its null
		/// Namespace.
		/// </summary>
		public string FullName { get { return BaseInfo.FullName(this); } }

		#endregion
	}
}
