/*
 * Removes user-disabled commands from a composite build command tree when the custom-build feature
 * flag is on, and puts a warning command ahead of it that names what was removed. The table of
 * enabled and disabled command names is static, loaded lazily from a comma-separated user setting,
 * and written back by Flush. Names not yet in the table are added as enabled when they are first
 * seen, so the stored setting comes to list each command met.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.Common.Commands
{
	public class BuildCommandFilter
	{
		const string SUFFIX = "Command";
		private static string SETTINGS_NAME = "CustomBuild.EnableCommands";
		private static bool s_FilterEnabled;
		/// <summary>
		/// A null value means the setting has not been read yet; CheckDataLoaded uses this as its
		/// loaded marker.
		/// </summary>
		private static IDictionary<string, bool> s_EnabledCommands;

		class FilterWarningCommand : GxCommand
		{
			private string m_Filtered;

			public FilterWarningCommand(string filtered)
				: base(UIPackageGuid.ElderenUI, "CustomBuild")
			{
				m_Filtered = filtered;
			}

			public override bool Do()
			{
				CommonServices.Output.AddWarningLine("CustomBuild, the following commands are disabled: " + m_Filtered);
				return true;
			}
		}

		public static IGxCompositeCommand Filter(IGxCompositeCommand command)
		{
			if (HiddenFeatureFlag.CustomBuild)
			{
				List<string> filtered = new List<string>();
				// Disabled names ending in "BuildEvent" are only listed in the warning; nothing is
				// removed from the tree for them here.
				AddFilteredEvents(filtered);
				FilterCommands(command, filtered);
				if (filtered.Count > 0)
				{
					// The original tree becomes the second child, so the warning is added to
					// output before any of its commands run.
					IGxCompositeCommand newCmd = new BuildCommandFactory.CompositeCommandWithContinue();
					newCmd.AddCommand(new FilterWarningCommand(string.Join(", ", filtered.ToArray())));
					newCmd.AddCommand(command);
					command = newCmd;
				}
			}
			return command;
		}

		private static void AddFilteredEvents(List<string> filtered)
		{
			if(FilterEnabled)
			{
				foreach(KeyValuePair<string,bool> cmd in EnabledCommands)
				{
					if(!cmd.Value && cmd.Key.EndsWith("BuildEvent"))
					{
						filtered.Add(cmd.Key);		
					}
				}
			}
		}

		public static bool FilterEnabled
		{
			get
			{
				CheckDataLoaded();
				return s_FilterEnabled;
			}
			set { s_FilterEnabled = value; }
		}
		public static IDictionary<string, bool> EnabledCommands
		{
			get
			{
				CheckDataLoaded();
				return s_EnabledCommands;
			}
		}

		private static void FilterCommands(IGxCompositeCommand parent, IList<string> filtered)
		{
			// Removals are gathered and applied after the loop so that parent.Commands is not
			// changed while it is being enumerated.
			IList<IGxCommand> filteredCmd = new List<IGxCommand>();

			foreach(IGxCommand cmd in parent.Commands)
			{
				IGxCompositeCommand composite = cmd as IGxCompositeCommand;
				if(composite != null)
				{
					FilterCommands(composite, filtered);
					continue;
				}
				IGxFixedCommandContainer fixecCmd = cmd as IGxFixedCommandContainer;
				if(fixecCmd != null)
				{
					foreach(IGxCompositeCommand children in fixecCmd.Commands)
					{
						FilterCommands(children, filtered);		
					}
					continue;
				}

				string name = GetName(cmd);
				bool enabled;
				// A name seen for the first time is stored as enabled and kept, so it cannot be
				// filtered on that pass.
				if(!EnabledCommands.TryGetValue(name, out enabled))
				{
					EnabledCommands.Add(name, true);
					continue;
				}
				if(!enabled && s_FilterEnabled)
				{
					filteredCmd.Add(cmd);
					filtered.Add(name);
					continue;
				}

			}
			foreach(IGxCommand cmd in filteredCmd)
			{
				parent.RemoveCommand(cmd);		
			}
		}

		/// <summary>
		/// Returns false only when the feature flag and filtering are both on and the name is
		/// stored as disabled. In every other case it returns true, and while the flag is on it
		/// still registers unknown names as enabled.
		/// </summary>
		public static bool IsEnabled(string name)
		{
			if(HiddenFeatureFlag.CustomBuild)
			{
				if (s_FilterEnabled)
				{
					bool enabled;
					if(EnabledCommands.TryGetValue(name, out enabled))
					{
						return enabled;
					}
					EnabledCommands.Add(name, true);
					return true;
				}
				else if(!EnabledCommands.ContainsKey(name))
				{
					EnabledCommands.Add(name, true);
				}
			}
			return true;
		}

		private static string GetName(IGxCommand command)
		{
			// Strips one trailing "Command" from the type name: "CompileCommand" gives "Compile",
			// and a type named just "Command" gives an empty string.
			string name = command.GetType().Name;
			if (name.EndsWith(SUFFIX))
			{
				name = name.Remove(name.Length - SUFFIX.Length);
			}
			return name;
		}

		private static void CheckDataLoaded()
		{
			if(s_EnabledCommands != null)
				return;

			s_FilterEnabled = false;
			s_EnabledCommands = new Dictionary<string, bool>();
			// The first item turns filtering on only if it is "1". Each later item is a name: a
			// "+" prefix marks it enabled, anything else disabled. "1,Compile,+Run" gives
			// filtering on, Compile disabled and Run enabled. A repeated name makes Dictionary.Add
			// throw.
			string data = ConfigurationHelper.GetUserSetting(SETTINGS_NAME, null);
			if(!string.IsNullOrEmpty(data))
			{
				string[] items = data.Split(',');
				if (items.Length > 0 && items[0].Equals("1"))
				{
					s_FilterEnabled = true;
				}
				for (int i = 1; i < items.Length; i++)
				{
					if (items[i].Length > 0 && items[i][0] == '+')
					{
						s_EnabledCommands.Add(items[i].Substring(1), true);
					}
					else
					{
						s_EnabledCommands.Add(items[i], false);
					}
				}

			}

		}
		/// <summary>
		/// Writes the table back in the format CheckDataLoaded reads. Disabled names are always
		/// written, but enabled ones only while filtering is on, so filtering off with Compile
		/// disabled and Run enabled gives "0,Compile". Does nothing if the table was never loaded.
		/// </summary>
		public static void Flush()
		{
			if (s_EnabledCommands == null)
				return;
			List<string> items = new List<string>();
			items.Add(s_FilterEnabled?"1":"0");
			foreach(KeyValuePair<string, bool> item in s_EnabledCommands)	
			{
				if(!item.Value)
				{
					items.Add(item.Key);						
				}
				else if (s_FilterEnabled)
				{
					items.Add('+' + item.Key);
				}
			}
			{ 
			string data = string.Join(",", items.ToArray());
			ConfigurationHelper.SetUserSetting(SETTINGS_NAME, data);
			}
			

		}
	}
}
