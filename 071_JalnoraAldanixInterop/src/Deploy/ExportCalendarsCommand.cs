/*
 * Writes one calendars XML element to the shared writer. It holds one serialized record per
 * calendar entity, carrying the calendar's id, description and name, in the order the entity
 * collection yields them.
 */
namespace Jalnora.Aldanix.Interop.Deploy
{
    using System;
    using System.Xml;
    using System.Collections.Generic;

    using Jalnora.Udm.Framework;
    using Jalnora.Aldanix.Common.Objects;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;

    class ExportCalendarsCommand : ExportEntityCommand<CalendarObject>
    {
        public ExportCalendarsCommand(KBModel targetModel, string deployPath, DeployExportOptions options,
            XmlWriter writer, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, output)
        { }

        public ExportCalendarsCommand(KBModel targetModel, string deployPath, DeployExportOptions options,
            XmlWriter writer, IEnumerable<CalendarObject> entities, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, entities, output)
        { }

        /// <summary>
        /// Returns true even when a cancel stops the loop partway, so the result does not show
        /// whether every calendar was written. The end element is still written after a cancel,
        /// which keeps the XML balanced.
        /// </summary>
        public override bool Do()
        {
            Writer.WriteStartElement(TAG_CALENDARS);

            foreach (CalendarObject calendar in Entities)
            {
                if (CancelPending) { break; }

                // Each calendar gets a fresh record object, so no values carry over from the
                // previous calendar.
                DataLines dataLines = new DataLines();
                dataLines.Type = TYPE_CALENDAR;
                dataLines.Add(CalendarDeployProperties.ID, calendar.Id.ToString());
                dataLines.Add(CalendarDeployProperties.DESC, calendar.Description);
                dataLines.Add(CalendarDeployProperties.NAME, calendar.Name);

                DataLines.Serialize(Writer, dataLines);
            }
            Writer.WriteEndElement();

            return true;
        }

        /// <summary>
        /// Key names written inside each calendar record.
        /// </summary>
        class CalendarDeployProperties
        {
            public const string ID = "PWFCalId";
            public const string NAME = "PWFCalName";
            public const string DESC = "PWFCalDsc";
        }

        const string TAG_CALENDARS = "calendars";
        const string TYPE_CALENDAR = "Calendar";
    }
}
