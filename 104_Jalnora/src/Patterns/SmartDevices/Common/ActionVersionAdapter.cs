using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Parts;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace Jalnora.Patterns.SmartDevices.Common
{
	/// <summary>
	/// Upgrade of actions stored as XML (call="Type-Name" or the called text, parameters/parameter
	/// value="...", the form ActionSerializationHelper writes) to event code: each action becomes
	/// Event 'Name' ... EndEvent in the events source, written from its callers (the Dashboard's
	/// version adapter).
	/// </summary>
	public static class ActionVersionAdapter
	{
		/// <summary>
		/// Adds to codeList the event code of each action among the nodes. With allNodesAreActions
		/// every element is an action; otherwise only the items without a Link are (the others are
		/// links).
		/// </summary>
		public static void ConvertActionToCodeBefore(PatternBaseData instance, XmlNodeList actionNodes, IList<string> codeList, VariablesPart variablesPart, bool allNodesAreActions)
		{
			foreach (XmlElement action in actionNodes.OfType<XmlElement>())
			{
				if (!allNodesAreActions && !string.IsNullOrEmpty(action.GetAttribute("Link")))
					continue;

				string call = action.GetAttribute("call");
				if (string.IsNullOrEmpty(call))
					continue;

				string name = action.GetAttribute("Name");
				if (string.IsNullOrEmpty(name))
					name = action.GetAttribute("name");

				// "Type-Name" is called by the object's name.
				int dash = call.IndexOf('-');
				string target = dash >= 0 ? call.Substring(dash + 1) : call;
				string method = action.GetAttribute("method");
				if (!string.IsNullOrEmpty(method))
					target += "." + method;

				List<string> parameters = new List<string>();
				foreach (XmlElement parameter in action.SelectNodes("parameters/parameter"))
				{
					parameters.Add(parameter.GetAttribute("value"));
				}

				StringBuilder code = new StringBuilder();
				code.AppendFormat("Event '{0}'\r\n", name);
				code.AppendFormat("\t{0}({1})\r\n", target, string.Join(", ", parameters.ToArray()));
				code.Append("EndEvent");
				codeList.Add(code.ToString());
			}
		}
	}
}
