/*
 * Re-specifies a semicolon-separated list of objects with a forced rebuild, reading model
 * information from a separate model id. Options holds the raw build flags, and DetailedNavigation
 * sets or clears one bit of them.
 */
using CaldaTro.Common.Commands;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using Microsoft.Build.Framework;

namespace Elderen.MsBuild.Tasks
{
	public class NavigationOnly : SpecifyOnlyBase
	{
		private BuildOptions m_Options;
		private int m_ModelInfoId;
		private string m_Objects;

		public int Options
		{
			set { m_Options = (BuildOptions)value; }
			get { return (int)m_Options; }
		}

		public bool DetailedNavigation
		{
			get
			{
				return (m_Options & BuildOptions.DetailedNavigation) != 0;
			}
			set
			{
				if (value) m_Options |= BuildOptions.DetailedNavigation;
				else m_Options &= ~BuildOptions.DetailedNavigation;
			}
		}

		public int ModelInfo
		{
			set { m_ModelInfoId = value; }
			get { return m_ModelInfoId; }
		}

		[Required]
		public string ObjectNames
		{
			set { m_Objects = value; }
			get { return m_Objects; }
		}

		protected override bool Specify()
		{
			var model = GetModel(Model);

			var keys = GetObjects(model, m_Objects);
			if (keys == null)
				return false;

			var model_info = GetModel(m_ModelInfoId);
			// ForceRebuild is OR-ed onto the stored flags for this call only; the Options property
			// keeps its value.
			return CalroRaServices.Specifier.SpecifyObjects(model_info, model, keys, m_Options | BuildOptions.ForceRebuild);
		}
	}
}
