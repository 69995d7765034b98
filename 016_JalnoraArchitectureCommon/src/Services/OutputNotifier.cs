/*
 * Sends messages to output targets, with optional named sections. Each OutputTargetExtended method
 * checks whether the target also implements IOutputTargetEx. If it does, the section name is
 * passed through; if not, the section name is dropped and the plain IOutputTarget method is
 * called. OutputDistributor walks a message collection and picks an error, warning or plain line
 * from each message's level. An OutputError is kept as a structured error unless textOnly is set.
 * OutputTargetEventArgs pairs an id string with a target.
 */
using System;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Architecture.Common.Services
{
	public static class OutputTargetExtended
	{		
		/// <summary>
		/// On a target without IOutputTargetEx, the sectionName is simply lost, and the error lands
		/// in the target's general output.
		/// </summary>
		public static void Add(this IOutputTarget target, string sectionName, OutputError value)
		{
			if (target is IOutputTargetEx)
			{
				(target as IOutputTargetEx).Add(sectionName, value);
			}
			else
			{
				target.Add(value);
			}
		}

		public static void AddText(this IOutputTarget target, string sectionName, string value)
		{
			if (target is IOutputTargetEx)
			{
				(target as IOutputTargetEx).AddText(sectionName, value);
			}
			else
			{
				target.AddText(value);
			}
		}

		public static void AddLine(this IOutputTarget target, string sectionName, string value)
		{
			if (target is IOutputTargetEx)
			{
				(target as IOutputTargetEx).AddLine(sectionName, value);
			}
			else
			{
				target.AddLine(value);
			}
		}

		public static void AddWarningLine(this IOutputTarget target, string sectionName, string value)
		{
			if (target is IOutputTargetEx)
			{
				(target as IOutputTargetEx).AddWarningLine(sectionName, value);
			}
			else
			{
				target.AddWarningLine(value);
			}
		}

		public static void AddErrorLine(this IOutputTarget target, string sectionName, string value)
		{
			if (target is IOutputTargetEx)
			{
				(target as IOutputTargetEx).AddErrorLine(sectionName, value);
			}
			else
			{
				target.AddErrorLine(value);
			}
		}

		public static void AddAll(this IOutputTarget target, string sectionName, IOutputMessages output, bool textOnly)
		{
			if (target is IOutputTargetEx)
			{
				(target as IOutputTargetEx).AddAll(sectionName, output, textOnly);
			}
			else
			{
				target.AddAll(output, textOnly);
			}
		}
	}

	/// <summary>
	/// Both values are readonly and fixed at construction. The name passed in is exposed as Id.
	/// </summary>
	public class OutputTargetEventArgs : System.EventArgs
	{
		private readonly string m_OutputId;
		private readonly IOutputTarget m_Output;

		public OutputTargetEventArgs(string name, IOutputTarget output)
		{
			m_OutputId = name;
			m_Output = output;
		}

		public string Id { get { return m_OutputId; } }

		public IOutputTarget Target { get { return m_Output; } }
	}

	public static class OutputDistributor
	{
		public static void AddAll(IOutputTarget output, IOutputMessages messages, bool textOnly)
		{
			foreach (BaseMessage msg in messages)
			{
				// Example: an OutputError with textOnly false goes through output.Add as an error
				// object. The same message with textOnly true is rendered by ToString and written
				// by Add as an error, warning or plain line, depending on its level.
				if (textOnly || !(msg is OutputError))
				{
					Add(output, msg);
				}
				else
				{
					output.Add((OutputError)msg);
				}
			}
		}

		public static void Add(IOutputTarget output, BaseMessage msg)
		{
			// Only Error and Warning get their own line kinds. Every other level, such as
			// informational, falls to AddLine.
			switch (msg.Level)
			{
				case MessageLevel.Error:
					output.AddErrorLine(msg.ToString());
					break;

				case MessageLevel.Warning:
					output.AddWarningLine(msg.ToString());
					break;

				default:
					output.AddLine(msg.ToString());
					break;
			}

		}

		/// <summary>
		/// Follows the same textOnly rule as the overload above, but carries sectionName into each
		/// call, so targets with sections group the messages together.
		/// </summary>
		public static void AddAll(IOutputTarget output, string sectionName, IOutputMessages messages, bool textOnly)
		{
			foreach (BaseMessage msg in messages)
			{
				if (textOnly || !(msg is OutputError))
				{
					Add(output, sectionName, msg);
				}
				else
				{
					output.Add(sectionName, (OutputError)msg);
				}
			}
		}

		/// <summary>
		/// Chooses the line kind from the message level, as the section-less Add does, and hands
		/// sectionName on with the text.
		/// </summary>
		public static void Add(IOutputTarget output, string sectionName, BaseMessage msg)
		{
			switch (msg.Level)
			{
				case MessageLevel.Error:
					output.AddErrorLine(sectionName, msg.ToString());
					break;

				case MessageLevel.Warning:
					output.AddWarningLine(sectionName, msg.ToString());
					break;

				default:
					output.AddLine(sectionName, msg.ToString());
					break;
			}

		}
	}
}
