using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Common.Language.Datatypes.Serialization;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace Jalnora.Common.Language
{
	/// <summary>
	/// What the language knows of its commands: their definitions (Commands.psx), where each may
	/// stand, and the standard events of each object class (Trn/Wrk/Wbp.Source.Events.psx). Both
	/// files hold Rules/Rule elements, read like the rule definitions.
	/// </summary>
	internal class CommandManager
	{
		/// <summary>
		/// A standard event of an object class. A standard event is defined once per object.
		/// </summary>
		internal class EventDefinition
		{
			public EventDefinition(string name, IMethodInfo signature)
			{
				Name = name;
				Signature = signature;
				Unique = true;
			}

			public string Name { get; private set; }
			public IMethodInfo Signature { get; private set; }
			public bool Unique { get; private set; }
		}

		/// <summary>
		/// The commands a command may only stand inside of, by command. A command missing here may
		/// stand anywhere.
		/// </summary>
		static readonly Dictionary<TokensIds, TokensIds[]> s_Scopes = new Dictionary<TokensIds, TokensIds[]>
		{
			{ TokensIds.EXITSCANCMD, new[] { TokensIds.FOR_EACH, TokensIds.FOREACH } },
			{ TokensIds.EXITCMD, new[] { TokensIds.FOR, TokensIds.DTFOR, TokensIds.DTDO, TokensIds.FOR_EACH, TokensIds.FOREACH } },
			{ TokensIds.DTWDU, new[] { TokensIds.FOR_EACH, TokensIds.FOREACH, TokensIds.DTNEW } },
			{ TokensIds.DTWNO, new[] { TokensIds.FOR_EACH, TokensIds.FOREACH, TokensIds.DTNEW } },
		};

		readonly KBModel m_Model;
		Dictionary<TokensIds, OverloadMethodInfo> m_Definitions;
		Dictionary<Guid, List<EventDefinition>> m_StandardEvents;

		public CommandManager(KBModel model)
		{
			m_Model = model;
		}

		/// <summary>
		/// The command id of a command name, ignoring case; -1 when the name is no command.
		/// </summary>
		public static TokensIds GetIdByName(string name)
		{
			TokensIds id;
			if (!string.IsNullOrEmpty(name) && Enum.TryParse(name, true, out id) && TokensIdsManager.IsCommandId(id))
				return id;
			return (TokensIds)(-1);
		}

		/// <summary>
		/// The nearest command that holds obj; null when obj stands in no command.
		/// </summary>
		public static IParserObjectBase GetCommandContainer(IParserObjectBase obj)
		{
			for (IParserObjectBase parent = obj == null ? null : obj.Parent; parent != null; parent = parent.Parent)
			{
				if (TokensIdsManager.IsCommandId((TokensIds)parent.Token))
					return parent;
			}
			return null;
		}

		public bool IsCommandInScope(IParserObjectBase command, IParserData data, out TokensIds nestedId)
		{
			return IsCommandInScope((TokensIds)command.Token, command.Parent, data, out nestedId);
		}

		/// <summary>
		/// Whether a command may stand under parent. nestedId is the enclosing command that allows
		/// it, or -1.
		/// </summary>
		public bool IsCommandInScope(TokensIds token, IParserObjectBase parent, IParserData data, out TokensIds nestedId)
		{
			nestedId = (TokensIds)(-1);
			TokensIds[] scopes;
			if (!s_Scopes.TryGetValue(token, out scopes))
				return true;

			for (IParserObjectBase container = parent; container != null; container = container.Parent)
			{
				if (Array.IndexOf(scopes, (TokensIds)container.Token) >= 0)
				{
					nestedId = (TokensIds)container.Token;
					return true;
				}
			}
			return false;
		}

		public IOverloadMethodInfo GetDefinition(TokensIds tid)
		{
			OverloadMethodInfo definition;
			return Definitions.TryGetValue(tid, out definition) ? definition : null;
		}

		public bool IsValidStandardEvent(Guid objClass, string name)
		{
			return GetEventDefinition(objClass, name) != null;
		}

		public EventDefinition GetEventDefinition(Guid objClass, string name)
		{
			List<EventDefinition> events;
			if (name != null && StandardEvents.TryGetValue(objClass, out events))
			{
				foreach (EventDefinition ev in events)
				{
					if (string.Compare(ev.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
						return ev;
				}
			}
			return null;
		}

		public Dictionary<Guid, List<EventDefinition>> StandardEvents
		{
			get
			{
				if (m_StandardEvents == null)
				{
					Dictionary<Guid, List<EventDefinition>> events = new Dictionary<Guid, List<EventDefinition>>();
					LoadEvents(events, ObjClass.Transaction, "Trn.Source.Events.psx");
					LoadEvents(events, ObjClass.WorkPanel, "Wrk.Source.Events.psx");
					LoadEvents(events, ObjClass.WebPanel, "Wbp.Source.Events.psx");
					m_StandardEvents = events;
				}
				return m_StandardEvents;
			}
		}

		Dictionary<TokensIds, OverloadMethodInfo> Definitions
		{
			get
			{
				if (m_Definitions == null)
				{
					Dictionary<TokensIds, OverloadMethodInfo> definitions = new Dictionary<TokensIds, OverloadMethodInfo>();
					foreach (MethodData data in Read("Commands.psx"))
					{
						TokensIds id = GetIdByName(data.Name);
						if (id == (TokensIds)(-1))
							continue;
						OverloadMethodInfo definition;
						if (definitions.TryGetValue(id, out definition))
							definition.AddDefinition(data);
						else
							definitions.Add(id, new OverloadMethodInfo(m_Model, data));
					}
					m_Definitions = definitions;
				}
				return m_Definitions;
			}
		}

		void LoadEvents(Dictionary<Guid, List<EventDefinition>> events, Guid objClass, string fileName)
		{
			List<EventDefinition> list = new List<EventDefinition>();
			foreach (MethodData data in Read(fileName))
				list.Add(new EventDefinition(data.Name, new MethodDefinitionInfo(m_Model, data)));
			if (list.Count > 0)
				events[objClass] = list;
		}

		/// <summary>
		/// The Rule elements of a definitions file; none when the file is missing or unreadable
		/// (the failure is logged).
		/// </summary>
		static IEnumerable<MethodData> Read(string fileName)
		{
			string path = Path.Combine(PathHelper.DefinitionsPath, fileName);
			if (!File.Exists(path))
				return new MethodData[0];
			try
			{
				XmlDocument document = new XmlDocument();
				document.Load(path);
				return new List<MethodData>(LanguageConfiguration.DeserializeRule(document));
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				return new MethodData[0];
			}
		}
	}
}
