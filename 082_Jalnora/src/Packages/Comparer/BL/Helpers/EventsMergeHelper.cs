/*
 * Performs a three-way merge of an events part. The base, left and right sources are tokenized,
 * cut into per-event code blocks, paired by event name and environment, merged block by block, and
 * written back as the target object's part source. Tokenizer callbacks write into the private
 * collection properties, and MergeParts repoints those properties at a fresh set of collections
 * before tokenizing each version, so they are shared state that only means something during that
 * sequence. Each event's code runs from its start position to the first end-event marker after it.
 * GetMergableEventTriplets groups same-named events by environment, MergeItem decides per triplet
 * what reaches the result, and any exception in the merge is reported to the observer as a part
 * conflict.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enumerable = System.Linq.Enumerable;
using System.Text;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.Packages.Comparer.BL.Services;
using Jalnora.Common.Location;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Collections;
using System.Xml;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
	/// <summary>
	/// All per-merge state lives in the private properties below and is rebuilt by each MergeParts
	/// call, so two merges running at once on one instance would mix their collections.
	/// </summary>
	internal class EventsMergeHelper : MergePartHelper<EventsPart>
	{

		/// <summary>
		/// Holds the base, left and right version of one event that MergeItem compares; any slot
		/// may be null, and ResultEnvironment holds the environment GetMergableEventTriplets chose
		/// for the merged event.
		/// </summary>
		private class ToMergeTriplets
		{
			public ToMergeTriplets(Event baseEvent, Event leftEvent, Event rightEvent)
			{
				BaseEvent = baseEvent;
				LeftEvent = leftEvent;
				RightEvent = rightEvent;
			}

			public Event BaseEvent { get; private set; }

			public Event LeftEvent { get; private set; }

			public Event RightEvent { get; private set; }

			public ParserEnvironments ResultEnvironment { get; set; }
		}

		/// <summary>
		/// One event block from one version: its name key, start line and column as reported by the
		/// tokenizer, the environment flags it is declared for, the comment text before it, and its
		/// code lines, which MergeParts fills in after construction.
		/// </summary>
		internal class Event
		{
			#region Variables

			private string m_Name;
			private List<string> m_Code;
			/// <summary>
			/// A 1-based column; GetCodeFromSource drops the characters before it from the first
			/// code line.
			/// </summary>
			private int m_CharPosition;
			private int m_Line;
			private ParserEnvironments m_Environment;
			private string m_Comment;

			#endregion

			#region Constructor

			internal Event(string name, int line, int charPosition, List<string> code, ParserEnvironments environment, string comment)
			{
				m_Name = name;
				m_Line = line;
				m_CharPosition = charPosition;
				m_Code = code;
				m_Environment = environment;
				m_Comment = comment;
			}

			#endregion

			#region Properties

			internal string Name
			{
				get { return m_Name; }
			}

			internal int LineNumber
			{
				get { return m_Line; }
			}

			internal int CharPosition
			{
				get { return m_CharPosition; }
			}

			internal List<string> Code
			{
				get { return m_Code; }
				set { m_Code = value; }
			}

			internal ParserEnvironments Environments
			{
				get { return m_Environment; }
				set { m_Environment = value; }
			}

			internal string CommentsBeforeEvent
			{
				get { return m_Comment; }
				set { m_Comment = value; }
			}

			#endregion
		}

		/// <summary>
		/// Adds no members. MergeItem builds every merged result as a SubEvent, whatever the kind
		/// of its inputs.
		/// </summary>
		internal class SubEvent : Event
		{

			#region Constructor

			internal SubEvent(string name, int line, int charPosition, List<string> code, ParserEnvironments environment, string comment)
				: base(name, line, charPosition, code, environment, comment)
			{ }

			#endregion
		}

		class EventChange
		{ }

		#region PrivateProperties
		/// <summary>
		/// EventsMergeHelper EventSource.
		/// </summary>
		private List<string> EventSource { get; set; }

		/// <summary>
		/// Accepts EventDefinitionFounded events
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventMergeEventArgs</param>
		private void tokenizer_EventDefinitionFound(object sender, EventsMergeDefinitionArgs e)
		{
			// A MultiDictionary keeps several values per key, so same-named events declared for
			// different environments are all kept.
			EventDefinitions.Add(e.Name, e);
		}

		private MultiDictionary<string, EventsMergeDefinitionArgs> EventDefinitions { get; set; }

		/// <summary>
		/// Accepts SubroutineEventDefinitionFounded events
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">SubEventMergeEventArgs</param>
		private void tokenizer_SubroutineEventDefinitionFound(object sender, SubEventsMergeDefinitionArgs e)
		{
			// Subroutine event names are normalized through GetEventNameKey before they are used
			// as keys. Plain events keep the name as the tokenizer reports it.
			SubroutineEventDefinitions.Add(GetEventNameKey(e.Name), e);
		}

		private SortedList<int, TextDefinitionArgs> Comments { get; set; }

		private void tokenizer_CommentFounded(object sender, TextDefinitionArgs e)
		{
			// SortedList.Add throws ArgumentException when the line already has an entry.
			Comments.Add(e.Position.Line, e);
		}

		private SortedList<int, TextPosition> EndEventsLines { get; set; }

		private void tokenizer_EndEventFounded(object sender, TextDefinitionArgs e)
		{
			// Keyed by line, so the list holds at most one end marker per line and enumerates in
			// line order; GetCodeFromSource relies on that order to find the nearest end.
			EndEventsLines.Add(e.Position.Line, e.Position);
		}

		private MultiDictionary<string, SubEventsMergeDefinitionArgs> SubroutineEventDefinitions { get; set; }

		#endregion

		#region Methods

		public override void MergeParts(EventsPart basePart, EventsPart leftPart, EventsPart rightPart, KBObject targetObj, IMergeObserver observer)
		{
			// The target part is looked up by the base part's type outside the try, so a failure
			// here is not reported as a conflict. Its Source is assigned only when the whole merge
			// succeeds.
			EventsPart newlyCreatedPart = (EventsPart)targetObj.Parts[basePart.Type];

			IParserEngine engine = CaldaTro.Common.Services.CalroRaServices.Language.CreateEngine();
			// All three tokenizers share the same four handlers. What separates their results is
			// which collections the properties point at when each Tokenize call runs.
			EventsMergeTokenizer baseTokenizer = new EventsMergeTokenizer(
										 new EventHandler<EventsMergeDefinitionArgs>(tokenizer_EventDefinitionFound),
										 new EventHandler<SubEventsMergeDefinitionArgs>(tokenizer_SubroutineEventDefinitionFound),
									   new EventHandler<TextDefinitionArgs>(tokenizer_CommentFounded),
									   new EventHandler<TextDefinitionArgs>(tokenizer_EndEventFounded)
										 );
			EventsMergeTokenizer leftTokenizer = new EventsMergeTokenizer(
										 new EventHandler<EventsMergeDefinitionArgs>(tokenizer_EventDefinitionFound),
										 new EventHandler<SubEventsMergeDefinitionArgs>(tokenizer_SubroutineEventDefinitionFound),
										 new EventHandler<TextDefinitionArgs>(tokenizer_CommentFounded),
										 new EventHandler<TextDefinitionArgs>(tokenizer_EndEventFounded)
										 );

			EventsMergeTokenizer rightTokenizer = new EventsMergeTokenizer(
										 new EventHandler<EventsMergeDefinitionArgs>(tokenizer_EventDefinitionFound),
										 new EventHandler<SubEventsMergeDefinitionArgs>(tokenizer_SubroutineEventDefinitionFound),
										 new EventHandler<TextDefinitionArgs>(tokenizer_CommentFounded),
										 new EventHandler<TextDefinitionArgs>(tokenizer_EndEventFounded)
										 );

			// Start positions of every event and subroutine event per version, keyed by line. They
			// are assigned through the indexer, so a second start on the same line replaces the
			// first rather than throwing.
			SortedList<int, TextPosition> orderedEventsBaseLines = new SortedList<int, TextPosition>();
			SortedList<int, TextPosition> orderedEventsLeftLines = new SortedList<int, TextPosition>();
			SortedList<int, TextPosition> orderedEventsRightLines = new SortedList<int, TextPosition>();

			SortedList<int, TextPosition> baseEndEventsLines = new SortedList<int, TextPosition>();
			SortedList<int, TextPosition> leftEndEventsLines = new SortedList<int, TextPosition>();
			SortedList<int, TextPosition> rightEndEventsLines = new SortedList<int, TextPosition>();

			MultiDictionary<string, EventsMergeDefinitionArgs> baseEventsDefinitions = new MultiDictionary<string, EventsMergeDefinitionArgs>();
			MultiDictionary<string, EventsMergeDefinitionArgs> leftEventsDefinitions = new MultiDictionary<string, EventsMergeDefinitionArgs>();
			MultiDictionary<string, EventsMergeDefinitionArgs> rightEventsDefinitions = new MultiDictionary<string, EventsMergeDefinitionArgs>();

			MultiDictionary<string, SubEventsMergeDefinitionArgs> baseSubEventsDefinitions = new MultiDictionary<string, SubEventsMergeDefinitionArgs>();
			MultiDictionary<string, SubEventsMergeDefinitionArgs> leftSubEventsDefinitions = new MultiDictionary<string, SubEventsMergeDefinitionArgs>();
			MultiDictionary<string, SubEventsMergeDefinitionArgs> rightSubEventsDefinitions = new MultiDictionary<string, SubEventsMergeDefinitionArgs>();

			SortedList<int, TextDefinitionArgs> baseCommentsDefinitions = new SortedList<int, TextDefinitionArgs>();
			SortedList<int, TextDefinitionArgs> leftCommentsDefinitions = new SortedList<int, TextDefinitionArgs>();
			SortedList<int, TextDefinitionArgs> rightCommentsDefinitions = new SortedList<int, TextDefinitionArgs>();

			try
			{
				// Source split into lines; GetCodeFromSource indexes these with the tokenizer's
				// 1-based line numbers.
				List<string> baseSource = SourceMergeHelper.GetLinesList(basePart.Source);
				List<string> leftSource = SourceMergeHelper.GetLinesList(leftPart.Source);
				List<string> rightSource = SourceMergeHelper.GetLinesList(rightPart.Source);

				#region Tokenize

				// Each block repoints the handler targets before its Tokenize call. Without that,
				// a version's definitions would be added to the previous version's collections.
				EventSource = baseSource;
				EventDefinitions = baseEventsDefinitions;
				SubroutineEventDefinitions = baseSubEventsDefinitions;
				Comments = baseCommentsDefinitions;

				EndEventsLines = baseEndEventsLines;
				engine.Tokenize(baseTokenizer, false, new ParserInfo(basePart), basePart.Source);

				EventSource = leftSource;
				EventDefinitions = leftEventsDefinitions;
				SubroutineEventDefinitions = leftSubEventsDefinitions;
				EndEventsLines = leftEndEventsLines;
				Comments = leftCommentsDefinitions;

				engine.Tokenize(leftTokenizer, false, new ParserInfo(leftPart), leftPart.Source);

				EventSource = rightSource;
				EventDefinitions = rightEventsDefinitions;
				SubroutineEventDefinitions = rightSubEventsDefinitions;
				Comments = rightCommentsDefinitions;
				EndEventsLines = rightEndEventsLines;
				engine.Tokenize(rightTokenizer, false, new ParserInfo(rightPart), rightPart.Source);

				#endregion

				#region Events

				#region SubroutineEvents

				#region Ordered Subroutine events

				// Subroutine events start with empty code and are keyed by the normalized name.
				// Their code is cut out only after every start line has been recorded.
				MultiDictionary<string, SubEvent> baseOrderedSubEvents = new MultiDictionary<string, SubEvent>();
				foreach (SubEvent sub in from sub in baseSubEventsDefinitions
																 select new SubEvent(sub.Key, sub.Value.Position.Line, sub.Value.Position.Char, Enumerable.Empty<string>().ToList(), sub.Value.Environment, sub.Value.Comment))
				{
					baseOrderedSubEvents.Add(sub.Name, sub);
				}
				foreach (KeyValuePair<string, SubEvent> kvp in baseOrderedSubEvents)
				{
					orderedEventsBaseLines[kvp.Value.LineNumber] = new TextPosition(kvp.Value.LineNumber, kvp.Value.CharPosition);
				}

				MultiDictionary<string, SubEvent> leftOrderedSubEvents = new MultiDictionary<string, SubEvent>();
				foreach (SubEvent sub in from sub in leftSubEventsDefinitions
																 select new SubEvent(sub.Key, sub.Value.Position.Line, sub.Value.Position.Char, Enumerable.Empty<string>().ToList(), sub.Value.Environment, sub.Value.Comment))
				{
					leftOrderedSubEvents.Add(sub.Name, sub);
				}
				foreach (KeyValuePair<string, SubEvent> kvp in leftOrderedSubEvents)
				{
					orderedEventsLeftLines[kvp.Value.LineNumber] = new TextPosition(kvp.Value.LineNumber, kvp.Value.CharPosition);
				}

				MultiDictionary<string, SubEvent> rightOrderedSubEvents = new MultiDictionary<string, SubEvent>();
				foreach (SubEvent sub in from sub in rightSubEventsDefinitions
																 select new SubEvent(sub.Key, sub.Value.Position.Line, sub.Value.Position.Char, Enumerable.Empty<string>().ToList(), sub.Value.Environment, sub.Value.Comment))
				{
					rightOrderedSubEvents.Add(sub.Name, sub);
				}
				foreach (KeyValuePair<string, SubEvent> kvp in rightOrderedSubEvents)
				{
					orderedEventsRightLines[kvp.Value.LineNumber] = new TextPosition(kvp.Value.LineNumber, kvp.Value.CharPosition);
				}

				#endregion

				#endregion

				#region Events


				#region Base Events
				// Plain events are built the same way, and their start lines join the same
				// per-version line list as the subroutine events.
				MultiDictionary<string, Event> baseOrderedEvents = new MultiDictionary<string, Event>();
				foreach (KeyValuePair<string, EventsMergeDefinitionArgs> kvp in baseEventsDefinitions)
				{
					baseOrderedEvents.Add(kvp.Key, new Event(kvp.Key, kvp.Value.Position.Line, kvp.Value.Position.Char, Enumerable.Empty<string>().ToList(), kvp.Value.Environment, kvp.Value.Comments));
					orderedEventsBaseLines[kvp.Value.Position.Line] = new TextPosition(kvp.Value.Position.Line, kvp.Value.Position.Char);
				}
				#endregion

				#region Left Events
				MultiDictionary<string, Event> leftOrderedEvents = new MultiDictionary<string, Event>();
				foreach (KeyValuePair<string, EventsMergeDefinitionArgs> kvp in leftEventsDefinitions)
				{
					leftOrderedEvents.Add(kvp.Key, new Event(kvp.Key, kvp.Value.Position.Line, kvp.Value.Position.Char, Enumerable.Empty<string>().ToList(), kvp.Value.Environment, kvp.Value.Comments));
					orderedEventsLeftLines[kvp.Value.Position.Line] = new TextPosition(kvp.Value.Position.Line, kvp.Value.Position.Char);
				}
				#endregion

				#region Right Events
				MultiDictionary<string, Event> rightOrderedEvents = new MultiDictionary<string, Event>();
				foreach (KeyValuePair<string, EventsMergeDefinitionArgs> kvp in rightEventsDefinitions)
				{
					rightOrderedEvents.Add(kvp.Key, new Event(kvp.Key, kvp.Value.Position.Line, kvp.Value.Position.Char, Enumerable.Empty<string>().ToList(), kvp.Value.Environment, kvp.Value.Comments));
					orderedEventsRightLines[kvp.Value.Position.Line] = new TextPosition(kvp.Value.Position.Line, kvp.Value.Position.Char);
				}
				#endregion

				#endregion

				// Code is extracted in a second pass once all definitions are read.
				// GetCodeFromSource ends each block at the next end-event marker, not at the next
				// start.
				foreach (KeyValuePair<string, Event> kvp in baseOrderedEvents)
				{
					kvp.Value.Code = GetCodeFromSource(baseSource, kvp.Value.LineNumber, kvp.Value.CharPosition, orderedEventsBaseLines, baseEndEventsLines);
				}

				foreach (KeyValuePair<string, Event> kvp in leftOrderedEvents)
				{
					kvp.Value.Code = GetCodeFromSource(leftSource, kvp.Value.LineNumber, kvp.Value.CharPosition, orderedEventsLeftLines, leftEndEventsLines);
				}

				foreach (KeyValuePair<string, Event> kvp in rightOrderedEvents)
				{
					kvp.Value.Code = GetCodeFromSource(rightSource, kvp.Value.LineNumber, kvp.Value.CharPosition, orderedEventsRightLines, rightEndEventsLines);
				}

				foreach (KeyValuePair<string, SubEvent> kvp in baseOrderedSubEvents)
				{
					kvp.Value.Code = GetCodeFromSource(baseSource, kvp.Value.LineNumber, kvp.Value.CharPosition, orderedEventsBaseLines, baseEndEventsLines);
				}


				foreach (KeyValuePair<string, SubEvent> kvp in leftOrderedSubEvents)
				{
					kvp.Value.Code = GetCodeFromSource(leftSource, kvp.Value.LineNumber, kvp.Value.CharPosition, orderedEventsLeftLines, leftEndEventsLines);
				}

				foreach (KeyValuePair<string, SubEvent> kvp in rightOrderedSubEvents)
				{
					kvp.Value.Code = GetCodeFromSource(rightSource, kvp.Value.LineNumber, kvp.Value.CharPosition, orderedEventsRightLines, rightEndEventsLines);
				}

				// Collects the events to write in the order MergeItem adds them; subroutine events
				// are merged before plain events.
				List<Event> resultSource = new List<Event>();

				// Union yields each name once even when it occurs in several versions.
				// GetMergableEventTriplets then splits a name into one triplet per environment
				// match, so a name declared for two environments gives two results.
				foreach (string eventName in baseOrderedSubEvents.Keys.Union(leftOrderedSubEvents.Keys).Union(rightOrderedSubEvents.Keys))
				{
					foreach (ToMergeTriplets mergeItem in GetMergableEventTriplets(baseOrderedSubEvents, leftOrderedSubEvents, rightOrderedSubEvents, eventName))
					{
						MergeItem(mergeItem, resultSource);
					}
				}

				foreach (string eventName in baseOrderedEvents.Keys.Union(leftOrderedEvents.Keys).Union(rightOrderedEvents.Keys))
				{
					foreach (ToMergeTriplets mergeItem in GetMergableEventTriplets(baseOrderedEvents, leftOrderedEvents, rightOrderedEvents, eventName))
					{
						MergeItem(mergeItem, resultSource);
					}
				}

				StringBuilder newPartSource = new StringBuilder();
				string separator = string.Empty;
				// Merged events keep the base line, while events added on one side keep that
				// side's line, so positions from different versions are interleaved by raw number.
				// OrderBy is stable, so on equal lines subroutine events stay ahead of plain
				// events.
				foreach (Event ev in resultSource.OrderBy(item => item.LineNumber))
				{
					// The separator is empty for the first event and a newline afterwards. A
					// non-empty comment is written in place of the separator, not after it.
					if (string.IsNullOrEmpty(ev.CommentsBeforeEvent))
					{
						newPartSource.Append(separator);
					}
					else
					{
						newPartSource.Append(ev.CommentsBeforeEvent);
					}
					
					// The bracketed environment prefix goes on its own line before the code,
					// unless SerializeEnvironments returns empty for the default combination.
					string events = SerializeEnvironments(ev.Environments);
					if (events != string.Empty)
					{
						newPartSource.AppendLine(events);
					}

					newPartSource.Append(SourceMergeHelper.GetSource(ev.Code));
					separator = "\n";
				}

				// Comments the tokenizers did not attach to any event are merged across the three
				// versions and written after the last event.
				newPartSource.Append(GetCommentBeforeEvent(baseTokenizer.OrphanComment, leftTokenizer.OrphanComment, rightTokenizer.OrphanComment));

				#endregion

				newlyCreatedPart.Source = newPartSource.ToString();
			}
			catch
			{
				// Any failure lands here, including the GxException MergeItem throws when lists
				// cannot be merged. The observer decides, and only when it does not mark a
				// conflict is its chosen result copied into the target part.
				PartConflictFoundEventArgs e = new PartConflictFoundEventArgs(basePart, leftPart, rightPart);

				observer.OnPartConflictFound(this, e);
				if (!observer.Conflicted)
					MergeService.CopyKBObjectPart(e.Result, newlyCreatedPart, observer);
			}
		}

		/// <summary>
		/// Turns environment flags into a prefix of bracketed enum names. The one combination
		/// tested here yields an empty string, so events declared for it get no prefix. Otherwise
		/// each enum value except All whose bits are all set in the mask is appended, in
		/// Enum.GetValues order. For example, if Cardinal and WebPanel are single-bit members and
		/// the mask holds just those bits, the result is "[Cardinal][WebPanel]", provided no other
		/// member's bits fall within the mask.
		/// </summary>
		private string SerializeEnvironments(ParserEnvironments environments)
		{
			string ret = string.Empty;
			if (environments != (ParserEnvironments.Cardinal | ParserEnvironments.Categories | ParserEnvironments.Modules | ParserEnvironments.SDTItems | ParserEnvironments.WebPanel))
			{
				foreach (ParserEnvironments env in Enum.GetValues(typeof(ParserEnvironments)))
				{
					if (env != ParserEnvironments.All)
					{
						if ((env & environments) == env)
						{
							ret += '[' + Enum.GetName(typeof(ParserEnvironments), env) + ']';
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Decides what goes into resultSource from which slots are null. With all three present,
		/// the code is merged three ways. With base plus one side, that side is kept only if its
		/// code differs from base. With one side and no base, that side is added as is. With both
		/// sides and no base, they are merged against an empty base. Base alone, deleted on both
		/// sides, adds nothing. The merged comment is used only for the newly built SubEvents.
		/// </summary>
		private void MergeItem(ToMergeTriplets mergeItem, List<Event> resultSource)
		{
			string commentBeforeEvent = GetCommentBeforeEvent(mergeItem.BaseEvent != null ? mergeItem.BaseEvent.CommentsBeforeEvent : string.Empty,
																												mergeItem.LeftEvent != null ? mergeItem.LeftEvent.CommentsBeforeEvent : string.Empty,
																												mergeItem.RightEvent != null ? mergeItem.RightEvent.CommentsBeforeEvent : string.Empty);

			#region Event Change
			// The non-short-circuit & evaluates all three tests but gives the same result as && on
			// bools. Merged events take their name and position from base and the environment from
			// the triplet.
			if (mergeItem.LeftEvent != null & mergeItem.RightEvent != null & mergeItem.BaseEvent != null)
			{
				List<string> code = SourceMergeHelper.MergeStringLists(
																					mergeItem.BaseEvent.Code,
																					mergeItem.LeftEvent.Code,
																					mergeItem.RightEvent.Code,
																					true);


				if (code != null)
				{
					resultSource.Add(new SubEvent(mergeItem.BaseEvent.Name,
																mergeItem.BaseEvent.LineNumber,
																mergeItem.BaseEvent.CharPosition,
																code,
																mergeItem.ResultEnvironment,
																commentBeforeEvent));
				}
				else
				{
					// A null merge result means the line lists could not be merged. The exception
					// ends the try block in MergeParts, and the part is reported as a conflict.
					throw new GxException();
				}
			}
			#endregion

			#region Event No Change
			// Base is present and one side is missing, so that side deleted the event. If the
			// other side's joined source equals base, the deletion wins and nothing is added; if
			// it differs, the changed code is kept.
			if ((mergeItem.LeftEvent == null & mergeItem.RightEvent != null) || (mergeItem.LeftEvent != null & mergeItem.RightEvent == null))
			{
				if (mergeItem.BaseEvent != null)
				{
					Event changed = mergeItem.LeftEvent ?? mergeItem.RightEvent;

					if (!SourceMergeHelper.GetSource(mergeItem.BaseEvent.Code).Equals(SourceMergeHelper.GetSource(changed.Code)))
					{
						resultSource.Add(new SubEvent(mergeItem.BaseEvent.Name,
																	mergeItem.BaseEvent.LineNumber,
																	mergeItem.BaseEvent.CharPosition,
																	changed.Code,
																	mergeItem.ResultEnvironment,
																	commentBeforeEvent));
					}
				}
			}
			#endregion

			#region Event To Left
			// Added only on the left: the left event goes in unchanged, keeping its own line
			// number, environment and comment.
			if (mergeItem.BaseEvent == null & mergeItem.LeftEvent != null & mergeItem.RightEvent == null)
			{
				resultSource.Add(mergeItem.LeftEvent);
			}
			#endregion

			#region Event To Another Sub
			// Added only on the right. Leftover left events also arrive here, because
			// GetMergableEventTriplets places them in the right slot.
			if (mergeItem.BaseEvent == null && mergeItem.LeftEvent == null && mergeItem.RightEvent != null)
			{
				resultSource.Add(mergeItem.RightEvent);
			}
			#endregion

			#region Event To Left And Right
			// Added on both sides: the code is merged with an empty list as base, and the result
			// takes the right event's name and position.
			if (mergeItem.BaseEvent == null & mergeItem.LeftEvent != null & mergeItem.RightEvent != null)
			{
				List<string> code = SourceMergeHelper.MergeStringLists(
													Enumerable.Empty<string>().ToList(),
													mergeItem.LeftEvent.Code,
													mergeItem.RightEvent.Code,
													true);
				if (code != null)
				{
					resultSource.Add(new SubEvent(mergeItem.RightEvent.Name,
																mergeItem.RightEvent.LineNumber,
																mergeItem.RightEvent.CharPosition,
																code,
																mergeItem.ResultEnvironment,
																commentBeforeEvent));
				}
				else
				{
					throw new GxException();
				}
			}
			#endregion
		}

		/// <summary>
		/// Merges three comment texts line by line, treating null as empty. When MergeStringLists
		/// returns null, the fallback picks right's comment if base is empty and right has one,
		/// otherwise left's. With a non-empty base it picks right's only when both sides have a
		/// comment; otherwise it returns an empty string. Example: base empty, left "// a", right
		/// "// b" and a failed merge gives "// b".
		/// </summary>
		private string GetCommentBeforeEvent(string baseEventComment, string leftEventComment, string rightEventComment)
		{
			List<string> comments = SourceMergeHelper.MergeStringLists(SourceMergeHelper.GetLinesList(baseEventComment ?? string.Empty),
																																SourceMergeHelper.GetLinesList(leftEventComment ?? string.Empty),
																																SourceMergeHelper.GetLinesList(rightEventComment ?? string.Empty));
			if (comments != null)
			{
				return SourceMergeHelper.GetSource(comments);
			}
			if (string.IsNullOrEmpty(baseEventComment))
			{
				if (!string.IsNullOrEmpty(rightEventComment))
				{
					return rightEventComment;
				}
				if (!string.IsNullOrEmpty(leftEventComment))
				{
					return leftEventComment;
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(rightEventComment) && !string.IsNullOrEmpty(leftEventComment))
				{
					return rightEventComment;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Copies each side's values for the name into a new Event list, or uses an empty list when
		/// the side lacks the name. The core overload can then remove from those lists without
		/// touching the dictionaries.
		/// </summary>
		private IEnumerable<ToMergeTriplets> GetMergableEventTriplets(MultiDictionary<string, SubEvent> baseEvents, MultiDictionary<string, SubEvent> leftEvents, MultiDictionary<string, SubEvent> rightEvents, string eventName)
		{
			return GetMergableEventTriplets(baseEvents.ContainsKey(eventName) ? baseEvents[eventName].Cast<Event>().ToList() : Enumerable.Empty<Event>().ToList(),
																			leftEvents.ContainsKey(eventName) ? leftEvents[eventName].Cast<Event>().ToList() : Enumerable.Empty<Event>().ToList(),
																			rightEvents.ContainsKey(eventName) ? rightEvents[eventName].Cast<Event>().ToList() : Enumerable.Empty<Event>().ToList());
		}

		/// <summary>
		/// Same as the subroutine overload; ToList gives the core overload its own lists to remove
		/// from.
		/// </summary>
		private IEnumerable<ToMergeTriplets> GetMergableEventTriplets(MultiDictionary<string, Event> baseEvents, MultiDictionary<string, Event> leftEvents, MultiDictionary<string, Event> rightEvents, string eventName)
		{
			return GetMergableEventTriplets(baseEvents.ContainsKey(eventName) ? baseEvents[eventName].ToList() : Enumerable.Empty<Event>().ToList(),
																			leftEvents.ContainsKey(eventName) ? leftEvents[eventName].ToList() : Enumerable.Empty<Event>().ToList(),
																			rightEvents.ContainsKey(eventName) ? rightEvents[eventName].ToList() : Enumerable.Empty<Event>().ToList());
		}

		/// <summary>
		/// Lazy iterator that pairs the events of one name across versions in five passes, removing
		/// each used event so it is paired only once. The passes handle exact environment matches
		/// with base, additions on both sides with equal environment, remaining base events with
		/// their nearest matches, leftover left events and leftover right events. Removals happen
		/// as items are pulled, so each pass sees what earlier passes took.
		/// </summary>
		private IEnumerable<ToMergeTriplets> GetMergableEventTriplets(List<Event> baseEvents, List<Event> leftEvents, List<Event> rightEvents)
		{
			// Each pass iterates a copy because it removes from the list it walks; removing during
			// a foreach over the list itself throws InvalidOperationException.
			foreach (Event baseEvent in baseEvents.ToList())
			{
				Event left = leftEvents.FirstOrDefault(ev => ev.Environments == baseEvent.Environments);
				Event right = rightEvents.FirstOrDefault(ev => ev.Environments == baseEvent.Environments);
				if (left != null && right != null)
				{
					leftEvents.Remove(left);
					rightEvents.Remove(right);
					baseEvents.Remove(baseEvent);
					yield return new ToMergeTriplets(baseEvent, left, right) { ResultEnvironment = baseEvent.Environments };
				}
			}

			foreach (Event leftEvent in leftEvents.ToList())
			{
				Event baseEvent = baseEvents.FirstOrDefault(ev => ev.Environments == leftEvent.Environments);
				Event right = rightEvents.FirstOrDefault(ev => ev.Environments == leftEvent.Environments);
				// Pairs only when no base event has that environment; if one does, the third pass
				// handles it.
				if (baseEvent == null && right != null)
				{
					leftEvents.Remove(leftEvent);
					rightEvents.Remove(right);
					yield return new ToMergeTriplets(baseEvent, leftEvent, right) { ResultEnvironment = leftEvent.Environments };
				}
			}

			foreach (Event baseEvent in baseEvents.ToList())
			{
				Event left = leftEvents.FirstOrDefault(ev => ev.Environments == baseEvent.Environments);
				Event right = rightEvents.FirstOrDefault(ev => ev.Environments == baseEvent.Environments);

				// The environment starts as base's. A nearest match on the left replaces it, and a
				// nearest match on the right replaces that in turn. Example: base 0b011 with an
				// exact left match and a right event of only 0b001 yields 0b001.
				ParserEnvironments environment = baseEvent.Environments;
				if (left == null)
				{
					// GetCloserEventDefinition returns some event whenever the list is non-empty,
					// even one sharing no flags, so left stays null only when no left events
					// remain.
					left = GetCloserEventDefinition(leftEvents, baseEvent.Environments);
					if (left != null)
						environment = left.Environments;
				}

				if (right == null)
				{
					right = GetCloserEventDefinition(rightEvents, baseEvent.Environments);
					if (right != null)
						environment = right.Environments;
				}

				if (left != null)
					leftEvents.Remove(left);

				if (right != null)
					rightEvents.Remove(right);

				baseEvents.Remove(baseEvent);
				// Every remaining base event yields here, even with both sides null, which
				// MergeItem treats as deleted on both sides.
				yield return new ToMergeTriplets(baseEvent, left, right) { ResultEnvironment = environment };
			}

			foreach (Event leftEvent in leftEvents.ToList())
			{
				leftEvents.Remove(leftEvent);
				// A leftover left event goes in the third slot, so MergeItem adds it through the
				// right-only case.
				yield return new ToMergeTriplets(null, null, leftEvent) { ResultEnvironment = leftEvent.Environments };
			}

			foreach (Event rightEvent in rightEvents.ToList())
			{
				rightEvents.Remove(rightEvent);
				yield return new ToMergeTriplets(null, null, rightEvent) { ResultEnvironment = rightEvent.Environments };
			}

		}

		/// <summary>
		/// Returns the event sharing the most environment flags with the mask, counting the set
		/// bits of the overlap one at a time. max starts at -1, so the first event qualifies even
		/// with no overlap, and ties keep the earlier event; the result is null only for an empty
		/// list. Example: mask 0b0110 with candidates 0b0100 (1 shared bit) and 0b0111 (2 shared
		/// bits) picks the second.
		/// </summary>
		private Event GetCloserEventDefinition(List<Event> events, ParserEnvironments environment)
		{
			Event eventDef = null;
			int max = -1;
			foreach (Event ev in events)
			{
				int val = (int)(ev.Environments & environment);
				int number = 0;
				while (val != 0)
				{
					number += (val % 2);
					val >>= 1;
				}

				if (number > max)
				{
					eventDef = ev;
					max = number;
				}
			}
			return eventDef;
		}

		private List<string> GetCodeFromSource(List<string> source, int line, int charPosition, SortedList<int, TextPosition> lines, SortedList<int, TextPosition> endEventLines)
		{
			// endEventLines is in ascending line order, so the first marker after the start,
			// whether further right on the same line or on a later line, is the nearest one. When
			// none matches, FirstOrDefault gives a default pair whose Value is null.
			TextPosition nextPosition = (from endLine in endEventLines
																	 where (endLine.Value.Line == line && endLine.Value.Char > charPosition)
																			   || endLine.Value.Line > line
																	 select endLine).FirstOrDefault().Value;

			List<string> code = new List<string>();
			if (nextPosition != null)
			{
				int length = nextPosition.Line - line + 1;
				code = source.GetRange(line - 1, length);
				// The marker's Char is used as a 0-based index here, and the last line is cut
				// where the text after it reaches a space, or kept whole if there is none.
				// Example: "  EndEvent // x" with Char 2 finds a space at offset 8 and keeps "
				// EndEvent".
				int firstWhiteSpacePos = code[length - 1].Substring(nextPosition.Char, code[length - 1].Length - nextPosition.Char).IndexOf(' ');
				int endCharPos;
				if (firstWhiteSpacePos == -1)
				{
					endCharPos = code[length - 1].Length - nextPosition.Char;
				}
				else
				{
					endCharPos = firstWhiteSpacePos;
				}
				code[length - 1] = code[length - 1].Substring(0, nextPosition.Char + endCharPos);
			}
			else
			{
				// With no end marker after the start, the block runs to the last line of the
				// source.
				code = source.GetRange(line - 1, source.Count - line + 1);
			}

			// The first line is trimmed after the last. When start and end share a line, the end
			// cut runs on the untrimmed text, so the marker's index is still valid.
			code[0] = code[0].Substring(charPosition - 1, code[0].Length - charPosition + 1);
			return code;
		}

		/// <summary>
		/// A three-way choice of one value: whichever side differs from base wins, and equal sides
		/// win together. If both sides changed to different values, the result is null. Example:
		/// base X, left X, right Y gives Y.
		/// </summary>
		private ParserEnvironments? MergeEnvironments(ParserEnvironments baseEnvironment, ParserEnvironments leftEnvironments, ParserEnvironments rightEnvironments)
		{
			//Only in a
			if (baseEnvironment == leftEnvironments)
				return rightEnvironments;

			//Only in b
			if (baseEnvironment == rightEnvironments)
				return leftEnvironments;

			//Lo mismo en a y en b
			if (leftEnvironments == rightEnvironments)
				return leftEnvironments;

			return null;
		}

		private string GetEventCode(string source, int eventLineStart, int nextEventStart)
		{
			return string.Empty;
		}

		/// <summary>
		/// Normalizes a name for use as a key: a leading double quote makes the first and last
		/// characters become single quotes, and the result is lower-cased. So "Start" in double
		/// quotes and 'start' map to the same key. An empty name throws at name[0].
		/// </summary>
		private string GetEventNameKey(string name)
		{
			if (name[0] == '\"')
			{
				name = string.Format("'{0}'", name.Substring(1, name.Length - 2));
			}
			return name.ToLower();
		}

		/// <summary>
		/// Writes an XmlNode as text, indented one tab per level. Attributes are sorted by name,
		/// written from InnerXml and so kept in escaped form. Only element and text children are
		/// written: text is escaped with SecurityElement.Escape, and elements are written
		/// recursively one level deeper. A node without children closes with "/&gt;". Only nested
		/// elements end with a newline. Example at level 0: &lt;a x="1"&gt;&lt;b/&gt;&lt;/a&gt;
		/// becomes "&lt;a x="1"&gt;", newline, tab, "&lt;b/&gt;", newline, "&lt;/a&gt;".
		/// </summary>
		internal static void WriteElement(XmlNode node, StringBuilder builder, int identLevel)
		{
			builder.Append('\t', identLevel);
			builder.Append('<').Append(node.Name);
			if (node.Attributes.Count > 0)
			{
				// Becomes true once an attribute has been written. The first attribute follows the
				// tag after a space, and each later one starts a new line one tab deeper.
				bool first = false;
				foreach (XmlAttribute att in from XmlAttribute att in node.Attributes
																		 orderby att.Name
																		 select att)
				{
					if (first)
					{
						builder.AppendLine().Append('\t', identLevel + 1);
					}
					else
					{
						builder.Append(' ');
						first = true;
					}
					builder.Append(att.Name).Append("=\"").Append(att.InnerXml).Append('\"');
				}
			}
			// A node whose only children are of skipped types, such as comments, still takes this
			// branch and gets an empty opening and closing pair.
			if (node.ChildNodes.Count > 0)
			{
				builder.Append('>');
				builder.AppendLine();
				foreach (XmlNode child in from XmlNode child in node.ChildNodes
																	where child.NodeType == XmlNodeType.Element ||
																			  child.NodeType == XmlNodeType.Text
																	select child)
				{
					if (child.NodeType == XmlNodeType.Element)
						WriteElement(child, builder, identLevel + 1);
					else
						builder.Append(System.Security.SecurityElement.Escape(child.InnerText));
				}
				// Text children are not followed by a newline, so the closing tag's tabs come
				// straight after the text.
				builder.Append('\t', identLevel).Append("</").Append(node.Name).Append('>');
			}
			else
			{
				builder.Append("/>");
			}
			if (identLevel > 0)
				builder.AppendLine();
		}
		#endregion
	}
}
