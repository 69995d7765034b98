/*
 * Conversion step that sets WebUX to "COMPATIBLE" on each EldeRen-type model whose WebUX is still
 * the default, saving each changed model on its own. Execute returns true in every case, and
 * IsNeededFrom90 reports false.
 */
using System;
using System.Linq;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.CalroRa.Resources;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Conversion
{
	/// <summary>
	/// Upgrade step that gives EldeRen models still on the default WebUX the "COMPATIBLE" value.
	/// </summary>
	internal class VersionPropertyWebUserExperience : IConversion
	{
		public const string ID = "ENVIRONMENT_PROPERTY_WEBUSEREXPERIENCE";
		#region IConversion Members
		public string Id
		{
			get { return ID; }
		}

		public string Message
		{
			get { return Messages.ProcessingEnvironmentWebUserExperience; }
		}

		public bool Execute(KnowledgeBase kb)
		{
			foreach (KBModel m in kb.Models.Where(m => m.Type == ModelType.EldeRen))
			{
				if (m.IsPropertyDefault("WebUX"))
				{
					// Models that already have an explicit WebUX value are left untouched.
					m.SetPropertyValue("WebUX", "COMPATIBLE");
					m.Save();
				}
			}
			return true;
		}

		public bool IsNeededFrom90
		{
			get { return false; }
		}
		#endregion
	}
}
