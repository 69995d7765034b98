/*
 * Reads, lists and adds event names for a pattern instance element. When the owner object has an
 * EventsPart, event names come from the event reference converter. Otherwise they are parsed from
 * the text in the panel element's "events" property, and user events are the parsed names that
 * start with a quote. AddUserEvent appends a new empty event block to that same property text.
 * AddQuotesIfNeeded uses the same EventsPart check to choose the context it passes to the
 * converter.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.UI;
using CaldaTro.Common.Services;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;
using Jalnora.Common;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices
{
	public static class EventReferenceHelper
	{
        /// <summary>
        /// Tokenizes the panel's event code and returns each event name the tokenizer reports, in
        /// the order reported. With no panel or with empty code, it returns an empty sequence.
        /// </summary>
        internal static IEnumerable<string> GetEventNames_SD(PatternInstanceElement element)
        {
            PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(element);
            if (panelElement != null)
            {
                string code = panelElement.Attributes.GetPropertyValue<string>("events");

                if (!String.IsNullOrEmpty(code))
                {
                    // Parse

                    List<string> eventNames = new List<string>();

                    // The tokenizer calls this for each event definition it finds, so the list is
                    // complete once Tokenize returns.
                    EventHandler<EventDefinitionArgs> eventHandler = (sender, e) =>
                    {
                        eventNames.Add(e.Name);
                    };

                    // Create a Language engine and tokenizer.

                    IParserEngine engine = CalroRaServices.Language.CreateEngine();
                    SubscriberTokenizer subscriber = new SubscriberTokenizer(eventHandler, null);

                    // Create a parser info and parse the code.

                    ParserInfo pi = WorkWithDevicesSources.GetParserInfoForElement(panelElement, ParserType.UrlObject);
                    engine.Tokenize(subscriber, false/*referencesOnly*/, pi, code);
                    return eventNames;
                }
                return Enumerable.Empty<string>();
            }
            return Enumerable.Empty<string>();
        }

        internal static IEnumerable<string> GetValidEventNames(this PatternInstanceElement element)
        {
            KBObject obj = element.Instance.OwnerObject;
            if (obj != null && obj.Parts.Get<EventsPart>() != null)
            {
                return GxEventReferenceConverter.GetEvents( new TypeDescriptorContext( null, obj ) );
            }
            return GetUserEventNames_SD(element);
        }

        internal static IEnumerable<string> GetUserEventNames_SD(PatternInstanceElement element)
        {
            // Keeps names whose first character is a single or double quote; the length check
            // keeps empty names from being indexed.
            return GetEventNames_SD(element).Where(name => (name.Length > 0 && (name[0] == '\'' || name[0] == '"')));
        }

        internal static void AddUserEvent(this PatternInstanceElement element, string eventName)
        {
            if (element.Instance.OwnerObject.Parts.Get<EventsPart>() != null)
            {
                // We do not add the events to Event part. This is a known limitation. 
                // If we support panels that extend from BC/Trn/WWP, we should extend this feature.
                return;
            }
            bool validEventName = false;
            // Compares ignoring case, so adding an event that already exists in any letter case
            // leaves the code unchanged.
            foreach (string eventname in GetUserEventNames_SD(element))
            {
                if (0 == String.Compare(eventName, eventname, true))
                {
                    validEventName = true;
                    break;
                }
            }
            if (!validEventName)
            {
                PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(element);
                if (panelElement != null)
                {
                    string code = panelElement.Attributes.GetPropertyValue<string>("events");
                    // Puts a blank line between the existing code and the new block. Code that
                    // ends without a newline gets two newlines, and code that already ends with
                    // one gets one more. Null or empty code gets no prefix.
                    if (code == null)
                    {
                        code = "";
                    }
                    else if (code.Length > 0)
                    {
                        if (code[code.Length - 1] != '\n')
                        {
                            code += "\n";
                        }
                        code += "\n";
                    }
                    // For eventName 'Save' this appends Event 'Save', a blank line and Endevent.
                    code += "Event " + eventName + "\n\nEndevent";
                    panelElement.Attributes.SetPropertyValue("events", code);
                }
            }
        }

        internal static string AddQuotesIfNeeded(this PatternInstanceElement elem, string name )
        {
            // Without an EventsPart, the converter gets a null context.
            ITypeDescriptorContext context = null;
            KBObject obj = elem.Instance.OwnerObject;
            if( obj != null && obj.Parts.Get<EventsPart>() != null )
            {
                context = new TypeDescriptorContext( null, obj );
            }
            return GxEventReferenceConverter.AddQuotesIfNeeded(context, name);
        }
    }
}
