/*
 * Holds the start time and last measured duration of one build item.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	public class BuildPerfItem
	{
		public TimeSpan lastSpan;
		public DateTime startTime;
		public BuildPerfItem() { }
	}
}
