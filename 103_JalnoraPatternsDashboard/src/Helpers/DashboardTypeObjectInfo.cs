/*
 * Type information for a dashboard as seen by the language's member lookup. Its name is the
 * pattern's name, it has no namespace, and its only member is the Call method.
 */
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Architecture.UI.Framework.Language.Datatypes;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Parser.PEMDefinitions;
using System.Collections.Generic;
using Jalnora.Patterns.Dashboard.Custom;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.Dashboard.Helpers
{
	public class DashboardTypeObjectInfo : PEMClassDefinition
	{
		#region Fields

		private PatternBase m_Instance;

		#endregion

		#region Constructor

		public DashboardTypeObjectInfo(PatternBase pattern)
		{
			m_Instance = pattern;
		}

		#endregion

		#region Overrides

		public override string Name
		{
			get { return m_Instance.Name; }
		}

		public override string Namespace
		{
			get { return null; }
		}

		/// <summary>
		/// A new CallMethodInfo is yielded only for All or Method queries with a modifier other
		/// than Private. Any other query yields nothing.
		/// </summary>
		public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			if (type == PEMType.All || type == PEMType.Method)
			{
				if (modifier != PEMModifier.Private)
				{
					yield return new CallMethodInfo();
				}
			}
		}

		#endregion

	}
}
