/*
 * Defaults a transition from enter_effect using a table of push pairs plus fade and none. It also
 * decides whether the enter or exit effect length applies: only a gx_fade effect makes it not
 * apply.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class TransitionsDefaultResolver : IDefaultResolver
	{
		private static string[] m_dependencies = new string[] { "enter_effect" };
		private static Dictionary<string, string> m_defaults = GetDefaults();

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			string effect = properties.GetPropertyValue<string>("enter_effect");
			// A null enter_effect has no default.
			if (effect != null && m_defaults.ContainsKey(effect))
			{
				value = m_defaults[effect];
				return true;
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static Dictionary<string, string> GetDefaults()
		{
			Dictionary<string, string> defaults = new Dictionary<string, string>();

			// Each push direction maps to its opposite, for example gx_push_left to gx_push_right.
			// Any other enter effect, including the slide and curl effects, gives no default.
			defaults.Add("gx_push_up", "gx_push_down");
			defaults.Add("gx_push_down", "gx_push_up");
			defaults.Add("gx_push_left", "gx_push_right");
			defaults.Add("gx_push_right", "gx_push_left");
			defaults.Add("gx_fade", "gx_fade");
			defaults.Add("gx_none", "gx_none");

			return defaults;
		}
	}

	public class EnterEffectLengthApplyResolver : IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "enter_effect" };

		public bool IsApplicable(IPropertyBag properties)
		{
			string effect = properties.GetPropertyValue<string>("enter_effect");
			// Calling Equals on the literal makes a null effect compare unequal, so a missing
			// enter_effect leaves the length applicable. The comparison is case-sensitive.
			return !"gx_fade".Equals(effect);
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	public class ExitEffectLengthApplyResolver : IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "close_effect" };

		public bool IsApplicable(IPropertyBag properties)
		{
			string effect = properties.GetPropertyValue<string>("close_effect");
			// Same rule as the enter length, read from close_effect instead.
			return !"gx_fade".Equals(effect);
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
