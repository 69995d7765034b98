/*
 * Answers reserved-word questions for the parser: which rule event names an object class and part
 * allow, which word prefixes (the text before a colon) are accepted, and what expression type each
 * prefix maps to. Event names live in a static dictionary that is filled on first use and holds
 * only the transaction rule events.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;

namespace Jalnora.Common.Language.Parser.Helpers
{
	public class ReservedWordManager
	{
		private static bool ms_Initialized = false;

		private static bool Initialized
		{
			get { return ms_Initialized; }
			set { ms_Initialized = value; }
		}

		/// <summary>
		/// Maps an object class and part pair to its allowed event names; created on first access
		/// through Events.
		/// </summary>
		private static Dictionary<ObjectClassKey, List<String>> ms_EventsNames;

		private static Dictionary<ObjectClassKey, List<String>> Events
		{
			get
			{
				if (ms_EventsNames == null)
				{
					ms_EventsNames = new Dictionary<ObjectClassKey, List<String>>();
				}
				return ms_EventsNames;
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive; a pair with no registered list, or a name that
		/// isn't in the list, gives false.
		/// </summary>
		public static bool IsValidRuleEvent(Guid objClass, Guid objPart, String name)
		{
			bool isValid = false;
			ReservedWordManager.Initialize();

			ObjectClassKey objectKey = new ObjectClassKey(objClass, objPart);
			List<String> events;
			ReservedWordManager.Events.TryGetValue(objectKey, out events);
			if (events != null)
			{
				// The increment clause compares before advancing, and the condition stops at the
				// first match.
				for (int i = 0; !isValid && (i < events.Count); isValid = (String.Compare(name, events[i], false) == 0), i++);
			}
			return isValid;
		}

		#region Prefijos

		/// <summary>
		/// Accepts att, dom, in, inout, out, obj, type, image and themeclass, plus output only in a
		/// DataProviderSource part; a context list under RuleParmValidPrefixes can only narrow this
		/// set, never widen it. With null data the output prefix is rejected.
		/// </summary>
		public static bool IsValidPrefix(ParserInfo data, string word)
		{
			if (word == null || word.Length == 0)
			{
				return false;
			}

			string prefixname = ReservedWordManager.GetPrefixName(word);
			bool validprefix = ((prefixname == "att") || (prefixname == "dom") || (prefixname == "in") || (prefixname == "inout") ||
									(prefixname == "out") || (prefixname == "obj") || (prefixname == "type") ||
									(prefixname == "image") || (prefixname == "themeclass"));

			if (data != null)
			{
				validprefix = (validprefix || (data.PartType == PartType.DataProviderSource && prefixname == "output"));
				string[] prefixes = data.GetContextInfo<string[]>("RuleParmValidPrefixes");
				// Entries of the context list are compared exactly against the lowercased prefix,
				// so they match only if they are lowercase.
				if (validprefix && prefixes != null)
				{
					validprefix = false;
					for (int i = 0; (i < prefixes.Length && !validprefix); i++)
						validprefix = (prefixes[i] == prefixname);
				}
			}

			return validprefix;
		}

		public static bool IsInoutPrefix(string word)
		{
			if (word == null || word.Length == 0)
			{
				return false;
			}

			string prefixname = ReservedWordManager.GetPrefixName(word);
			return ((prefixname == "in") || (prefixname == "inout") || (prefixname == "out"));
		}

		/// <summary>
		/// Unlike IsValidPrefix, output maps to its type regardless of the part.
		/// </summary>
		public static ExpressionType GetPrefixType(string word)
		{
			if (word == null || word.Length == 0)
			{
				return ExpressionType.Unknown;
			}

			string prefixname = ReservedWordManager.GetPrefixName(word);
			switch (prefixname)
			{
				case "in":
				case "inout":
				case "out":
					return ExpressionType.RuleParameterInOut;
				case "att":
					return ExpressionType.AttributeName;
				case "dom":
					return ExpressionType.DomainName;
				case "obj":
					return ExpressionType.ObjectName;
				case "output":
					return ExpressionType.Output;
				case "type":
					return ExpressionType.TypeName;
				case "image":
					return ExpressionType.Image;
				case "themeclass":
					return ExpressionType.ThemeClass;
			}
			return ExpressionType.Unknown;
		}

		#endregion Prefijos

		#region Private

		/// <summary>
		/// The ms_Initialized flag makes this run once; a second run would Add the same key again,
		/// which Dictionary rejects with an exception.
		/// </summary>
		private static void Initialize()
		{
			if (!ms_Initialized)
			{
				List<String> list = new List<string>();

				list.Add("AfterComplete");
				list.Add("AfterDelete");
				list.Add("AfterInsert");
				list.Add("AfterLevel");
				list.Add("AfterUpdate");
				list.Add("AfterValidate");
				list.Add("BeforeComplete");
				list.Add("BeforeDelete");
				list.Add("BeforeInsert");
				list.Add("BeforeUpdate");
				list.Add("BeforeValidate");

				Events.Add(new ObjectClassKey(ObjClass.Transaction, PartType.Rules), list);

				Initialized = true;
			}
		}

		/// <summary>
		/// Text before the first colon, lowercased; with no colon, or a colon at position 0, the
		/// whole word is used, so "Att:Name" gives att and ":att" stays ":att".
		/// </summary>
		private static string GetPrefixName(string word)
		{
			int pos = word.IndexOf(':');
			if (pos > 0)
			{
				return (word.Substring(0, pos)).ToLower();
			}
			return word.ToLower();
		}
		#endregion Private

	}
}
