/*
 * Editor support for dashboard pattern instances. It supplies the tab description and icon, and it
 * offers the go-to-event command for Action elements. When an Action element is initialized from a
 * source object, it appends an event to the instance's Events part that calls that object. If an
 * event with the action's name already exists, it first gives the action a numbered name.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Service;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.Dashboard.Custom;
using Jalnora.Patterns.Dashboard.Editor;
using Jalnora.Patterns.Dashboard.Resources;
using Jalnora.Patterns.SmartDevices.Common;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Jalnora.Patterns.Dashboard.Helpers
{
	public class DashboardEditorHelper: PatternEditorHelper
	{
		#region Static Methods

		/// <summary>
		/// Returns the action's Name wrapped in single quotes. It returns null for any element that
		/// is not an Action, and for an empty name.
		/// </summary>
		public static string ItemEventName(PatternInstanceElement element)
		{
			if (element.Type == "Action")
			{
				string actionName = element.Attributes.GetPropertyValue<string>("Name");
				if (!string.IsNullOrEmpty(actionName))
				{
					return string.Format("'{0}'", actionName);
				}
			}
			return null;
		}

		#endregion

		#region Overrides

		public override string GetPartDescription()
		{
			return Strings.TabPartDescription;
		}

		public override Icon GetPartIcon()
		{
			return Elderen.UI.Resources.Images.ObjectDashboard;
		}

		/// <summary>
		/// Only writes code when the element is an Action with a Name, the instance has an Events
		/// part, and a source object was given. Otherwise the Events part is left untouched.
		/// </summary>
		public override void InitializeElement(PatternInstanceElement element, KBObject sourceObject)
		{
			base.InitializeElement(element, sourceObject);
			if (element.Type == "Action")
			{
				string actionName = element.Attributes.GetPropertyValue<string>("Name");
				EventsPart eventsPart = element.Instance.Parts.Get<EventsPart>();
				if (!string.IsNullOrEmpty(actionName) && eventsPart != null)
				{
					string source = eventsPart.Source;
					// Makes sure the new event is separated from existing code by a blank line. If
					// the text already ends in "\n", one "\r\n" is enough. Otherwise "\r\n\r\n"
					// first ends the last line and then adds the blank line.
					if (string.IsNullOrEmpty(source))
					{
						source = string.Empty;
					}
					else if (source.EndsWith("\n"))
					{
						source += "\r\n";
					}
					else
					{
						source += "\r\n\r\n";
					}

					//Search not existing item name
					int n = 1;
					string name = actionName;
					// The search includes the closing quote, so only exact names clash. For
					// example, with "Event 'Save'" and "Event 'Save1'" already present, it tries
					// Save1 and then settles on Save2, leaving n at 3.
					while (source.Contains(string.Format("Event '{0}'", name)))
					{
						name = actionName + (n++);
					}
					// The attribute is rewritten only when a numeric suffix was needed.
					if (n > 1)
					{
						element.Attributes.SetPropertyValue("Name", name);
					}

					string code;
					KBObject selectedObject = sourceObject; ;
					if (selectedObject != null)
					{
						// A transaction's event calls the Insert of its Work With Devices detail.
						// For transaction Customer with no such instance, the code is
						// "WorkWithDevicesCustomer.Customer.Detail.Insert()". With an instance,
						// its own name and first-level name are used instead.
						if (selectedObject.Type == ObjClass.Transaction)
						{
							string secondLevel = null;
							PatternInstance devicesWW = PatternInstance.Get(selectedObject, ObjClass.WorkWithDevices);
							string first;
							if (devicesWW == null)
							{
								first = "WorkWithDevices" + selectedObject.Name;
							}
							else
							{
								first = devicesWW.Name;
								secondLevel = SafeConvertionInfo.GetFirstLevelName(devicesWW);
							}
							code = string.Format("{0}.{1}.Detail.Insert()", first, secondLevel ?? selectedObject.Name);
						}
						else if (selectedObject.Type == ObjClass.WorkWithDevices)
						{
							// Calls the first panel of a Work With Devices instance, using an
							// empty panel name when there is none.
							PatternInstance ww = selectedObject as PatternInstance;
							string panel = null;
							if (ww != null)
								panel = SafeConvertionInfo.GetFirstPanel(ww);
							if (panel == null)
								panel = string.Empty;
							code = string.Format("{0}.{1}()", selectedObject.Name, panel);
						}
                        else if (selectedObject.Type == ObjClass.ExternalObject)
                        {
                            // External objects are referenced by bare name, without parentheses.
                            code = selectedObject.Name;
                        }
                        else
						{
							code = string.Format("{0}()", selectedObject.Name);
						}
						string moduleName = null;
						// Objects outside the model's root module get a qualified-name prefix, for
						// example "Sales.Customer()".
						if (selectedObject.Module != selectedObject.Model.RootModule)
						{
							moduleName = selectedObject.Module.QualifiedName + ".";
						}

						// Appends a block of the form "Event 'Save'\r\n\tCustomer()\r\nEndEvent"
						// and stores the whole text back into the Events part.
						source = source + string.Format("Event '{0}'\r\n\t{1}{2}\r\nEndEvent", name, moduleName, code);
						eventsPart.Source = source;
						eventsPart.OnInvalidate();
					}
				}
			}
		}

		public override IEnumerable<IPatternEditorCommand> GetCommands(PatternInstanceElement onElement)
		{
			if (onElement.Type == "Action")
				yield return new CommandGoToEvent(onElement);
		}

		#endregion
	}
}
