/*
 * Defaults a transition effect from sd_enter_effect by looking it up in a fixed table. The table
 * pairs each directional effect with its opposite, and non-directional entries map to themselves.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class SDTransitionsDefaultResolver : IDefaultResolver
	{
		private static string[] m_dependencies = new string[] { "sd_enter_effect" };
		/// <summary>
		/// Built once when the type is first used and shared by all instances. GetDependencies
		/// likewise returns one shared array.
		/// </summary>
		private static Dictionary<string, string> m_defaults = GetDefaults();

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			string effect = properties.GetPropertyValue<string>("sd_enter_effect");
			// A null sd_enter_effect has no default.
			if (effect != null && m_defaults.ContainsKey(effect))
			{
				// Example: gx_slide_left yields gx_slide_right. An effect missing from the table
				// gives false and null.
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

			// Unlike TransitionsDefaultResolver, this table also lists gx_default and the curl,
			// flip and slide pairs.
			defaults.Add("gx_default", "gx_default");

			defaults.Add("gx_curl_up", "gx_curl_down");
			defaults.Add("gx_curl_down", "gx_curl_up");
			defaults.Add("gx_flip_from_left", "gx_flip_from_right");
			defaults.Add("gx_flip_from_right", "gx_flip_from_left");
			defaults.Add("gx_slide_up", "gx_slide_down");
			defaults.Add("gx_slide_down", "gx_slide_up");
			defaults.Add("gx_slide_left", "gx_slide_right");
			defaults.Add("gx_slide_right", "gx_slide_left");
			defaults.Add("gx_push_up", "gx_push_down");
			defaults.Add("gx_push_down", "gx_push_up");
			defaults.Add("gx_push_left", "gx_push_right");
			defaults.Add("gx_push_right", "gx_push_left");
			defaults.Add("gx_fade", "gx_fade");
			defaults.Add("gx_none", "gx_none");

			return defaults;
		}
	}
}
