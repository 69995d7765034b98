using System;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class EventReferenceTypeConverter : IPatternCustomTypeConverter
	{
		#region IPatternCustomTypeConverter Members
		/// <summary>
		/// The flag is static, so one guard is shared by every converter instance while the
		/// new-event dialog is open.
		/// </summary>
		static bool s_IgnoreNew = false;
		public object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue)
		{
			string eventName = strValue;
			if (source == CustomTypeConversion.ComboBox && eventName == "<none>")
				eventName = "";
			else if (source != CustomTypeConversion.Storage)
			{
				//Supports referenced of the form: "<#catName#>.<#EvtName#>" or "[#Control#].<#EvtName#>"
				if (!s_IgnoreNew)
				{
					s_IgnoreNew = true; // prevent reentrancy while showing the dialog

					if (eventName.Equals("<new>"))
					{
						using (CaldaTro.Common.CustomTypes.NewEventDialog dlg = new CaldaTro.Common.CustomTypes.NewEventDialog())
						{
							if (dlg.ShowDialog(Architecture.UI.Framework.Services.UIServices.Environment.MainWindow) == System.Windows.Forms.DialogResult.OK)
							{
								// Cancelling the dialog leaves an empty name, and so does an empty
								// name from an accepted dialog. An empty name adds no user event
								// and gives an empty reference.
								eventName = dlg.EventName;
								if (eventName.Length > 0)
								{
									eventName = EventReferenceHelper.AddQuotesIfNeeded(element, eventName);
									EventReferenceHelper.AddUserEvent(element, eventName);
								}
							}
							else
								eventName = "";
						}
					}

					s_IgnoreNew = false;
				}

				// Names starting with '<', such as "<default>" or "<Go To Next Field>" from the
				// editor's combo, are special entries and stay unquoted.
				if (eventName.Length > 0 && eventName[0] != EventReferenceTypeEditor.SPECIAL_EVENT_FIRST_CHAR)
					eventName = EventReferenceHelper.AddQuotesIfNeeded(element, eventName);
			}

			return new GxEventReference(eventName);
		}

		public string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value)
		{
			if (value is GxEventReference)
			{
				if (target == CustomTypeConversion.ComboBox && ((GxEventReference)value).Key == "")
					return "<none>";
				else
					return ((GxEventReference)value).Key;
			}
			if (value == null)
				return string.Empty;
			return value.ToString();
		}
		#endregion
	}
}
