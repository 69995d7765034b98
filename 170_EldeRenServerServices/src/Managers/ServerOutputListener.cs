/*
 * Collects what a server operation writes as a list of typed messages instead of showing it. Every
 * writing member funnels into the private Add, which locks the list so several threads can append
 * at once. Section starts are kept as text lines, while section ends, Clear and Show do nothing.
 * Messages hands out the live list itself, outside that lock.
 */
using System.Collections.Generic;
using EldeRen.Server.Contracts;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;

namespace EldeRen.Server.Services.Managers
{
	/// <summary>
	/// Output target that keeps what the server writes during a client's operation as server messages, for the
	/// client to poll (WorkingInstanceManager) or to receive with a fault (FaultManager).
	/// </summary>
	public class ServerOutputListener : IOutputTarget
	{
		private readonly List<ServerMessage> m_messages = new List<ServerMessage>();

		public List<ServerMessage> Messages
		{
			get { return m_messages; }
		}

		private void Add(MessageType type, string text)
		{
			// Locks on the list object, so a reader of Messages that locks the same list never
			// sees an add half done.
			lock (m_messages)
			{
				m_messages.Add(new ServerMessage(type, text));
			}
		}

		#region IOutputTarget Members
		public void StartSection(string sectionName)
		{
			StartSection(sectionName, sectionName);
		}

		public void StartSection(string sectionId, string sectionName)
		{
			StartSection(sectionId, sectionName, false);
		}

		public void StartSection(string sectionName, bool reuseSection)
		{
			StartSection(sectionName, sectionName, reuseSection);
		}

		/// <summary>
		/// Only the display name is recorded; the id and the reuse flag are ignored, so reusing a
		/// section still adds another line.
		/// </summary>
		public void StartSection(string sectionId, string sectionName, bool reuseSection)
		{
			Add(MessageType.Text, sectionName);
		}

		public void EndSection(string sectionName, bool success)
		{
			EndSection(sectionName, sectionName, success);
		}

		public void EndSection(string sectionId, string sectionName, bool success)
		{
		}

		public void Clear()
		{
		}

		public void Add(OutputError value)
		{
			// Levels other than Error and Warning become plain text.
			switch (value.Level)
			{
				case MessageLevel.Error: AddErrorLine(value.Text); return;
				case MessageLevel.Warning: AddWarningLine(value.Text); return;
				default: AddLine(value.Text); return;
			}
		}

		public void AddText(string value)
		{
			Add(MessageType.Text, value);
		}

		public void AddLine(string value)
		{
			Add(MessageType.Text, value);
		}

		public void AddWarningLine(string value)
		{
			Add(MessageType.Warning, value);
		}

		public void AddErrorLine(string value)
		{
			Add(MessageType.Error, value);
		}

		public void AddAll(IOutputMessages output, bool textOnly)
		{
			// Keeps only the error text; textOnly is ignored and nothing else in output is read.
			if (!string.IsNullOrEmpty(output.ErrorText))
				Add(MessageType.Error, output.ErrorText);
		}

		public void Show()
		{
		}
		#endregion
	}
}
