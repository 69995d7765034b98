/*
 * Checks whether a dashboard's event code can be expressed as actions. It loads the events data
 * with the dashboard's parser info and passes it to the shared validator. It returns false when
 * loading yields null or when the validator reports an error; in that case the error is added to
 * output with its position.
 */
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.Dashboard.Custom;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Patterns.Dashboard.Helpers
{
	internal partial class SerializationHelper
	{
		public static bool ValidateEventsCanBeConvertedToActions(PatternBase instance, OutputMessages output)
		{
			EventsPart eventsPart = instance.Parts.Get<EventsPart>();
			VariablesPart variablesPart = instance.Parts.Get<VariablesPart>();
			if (eventsPart == null && variablesPart != null)
			{
				return false;
			}

			ParserInfo info = DashboardOneSource.GetParserInfo(instance);
			var eventsData = ActionSerializationHelper.LoadEventsData(info, eventsPart, variablesPart, eventsPart.Source, null, false, true);

			if (eventsData == null)
			{
				return false;
			}

			// output is passed to the validator as well, and the error the validator returns is
			// added to it as an OutputError.
			IErrorAction err = ActionSerializationHelper.ValidateEventsCanBeConvertedToActions(eventsData, output);
			if (err != null)
			{
				output.Add(new OutputError(err.Message, err.Position));
				return false;
			}

			return true;
		}

    }

}
