/*
 * Rebuilds an external object's properties, methods and events from XML. Each of the three
 * collections is cleared and then refilled from its own container path. Every item is created with
 * the part as its owner, and its own Properties child is applied through DeserializeItem. Methods
 * and events first gather their parameters, each also read through DeserializeItem. Errors are not
 * collected into messages; any exception from the item deserialization reaches the caller.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Parts;
using Jalnora.Common.Collections.Tables;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using System.Xml.XPath;

namespace CaldaTro.Common.KMW
{
	internal class ExternalObjectStructure
	{
		internal static void Deserialize(EXOStructurePart part, XPathNavigator xPath)
		{
			// Clearing before the select means a missing ExternalProperties container leaves the
			// collection empty rather than keeping older entries.
			part.ExternalProperties.Clear();
			XPathNodeIterator paramNodes = xPath.Select("ExternalProperties/ExternalProperty");
			if (paramNodes != null)
			{
				foreach (XPathNavigator node in paramNodes)
				{
					Parts.ExternalObject.ExternalObjectProperty newProperty = DeserializeProperty(part, node);
					part.ExternalProperties.Add(newProperty);
				}
			}

			part.ExternalMethods.Clear();
			paramNodes = xPath.Select("ExternalMethods/ExternalMethod");
			if (paramNodes != null)
			{
				foreach (XPathNavigator node in paramNodes)
				{
					Parts.ExternalObject.ExternalObjectMethod newMethod = DeserializeMethod(part, node);
					part.ExternalMethods.Add(newMethod);
				}
			}

			part.ExternalEvents.Clear();
			paramNodes = xPath.Select("ExternalEvents/ExternalEvent");
			if (paramNodes != null)
			{
				foreach (XPathNavigator node in paramNodes)
				{
					Parts.ExternalObject.ExternalObjectEvent newEvent = DeserializeEvent(part, node);
					part.ExternalEvents.Add(newEvent);
				}
			}
		}

		private static Parts.ExternalObject.ExternalObjectProperty DeserializeProperty(EXOStructurePart part, XPathNavigator navigator)
		{
			Parts.ExternalObject.ExternalObjectProperty property = new Parts.ExternalObject.ExternalObjectProperty(part);

			DeserializeItem(navigator, property);

			return property;
		}

		/// <summary>
		/// Moves into the Properties child and then back to the parent, so the caller's navigator
		/// is left on the item element again. An item without a Properties child keeps its
		/// defaults.
		/// </summary>
		private static void DeserializeItem(XPathNavigator navigator, Parts.ExternalObject.IExternalObjectItem item)
		{
			if (navigator.MoveToChild("Properties", string.Empty))
			{
				item.DeserializeFromXml<KMString>(navigator.OuterXml);
				navigator.MoveToParent();					
			}
		}

		private static Parts.ExternalObject.ExternalObjectMethod DeserializeMethod(EXOStructurePart part, XPathNavigator navigator)
		{
			Parts.ExternalObject.ExternalObjectMethod method = new Parts.ExternalObject.ExternalObjectMethod(part);
			// Parameters are attached before the method's own properties are applied, and they
			// keep document order.
			XPathNodeIterator paramNodes = navigator.Select("Parameters/Parameter");
			if (paramNodes != null)
			{
				foreach (XPathNavigator node in paramNodes)
				{
					Parts.ExternalObject.ExternalObjectParameter param = DeserializeParameter(node, method);
					method.AddParameter(param);
				}
			}

			DeserializeItem(navigator, method);

			return method;
		}

		private static Parts.ExternalObject.ExternalObjectEvent DeserializeEvent(EXOStructurePart part, XPathNavigator navigator)
		{
			Parts.ExternalObject.ExternalObjectEvent evt = new Parts.ExternalObject.ExternalObjectEvent(part);
			XPathNodeIterator paramNodes = navigator.Select("Parameters/Parameter");
			if (paramNodes != null)
			{
				foreach (XPathNavigator node in paramNodes)
				{
					// The event is passed where an ExternalObjectMethod is expected, so events
					// share the method's parameter handling.
					Parts.ExternalObject.ExternalObjectParameter param = DeserializeParameter(node, evt);
					evt.AddParameter(param);
				}
			}

			DeserializeItem(navigator, evt);

			return evt;
		}

		private static Parts.ExternalObject.ExternalObjectParameter DeserializeParameter(XPathNavigator navigator, CaldaTro.Common.Parts.ExternalObject.ExternalObjectMethod method)
		{
			// Each parameter is created with its owning method or event, and only the parameter's
			// own Properties child is read.
			Parts.ExternalObject.ExternalObjectParameter param = new Parts.ExternalObject.ExternalObjectParameter(method);

			DeserializeItem(navigator, param);

			return param;
		}
	}
}
