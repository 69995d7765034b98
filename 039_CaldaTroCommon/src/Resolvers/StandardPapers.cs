/*
 * Maps report paper sizes to fixed Size values through a dictionary built on the first call and
 * kept in a static field. Custom and A4 share the same size, 827 by 1169. Any paper id not in the
 * table also returns that size, so the lookup always yields a size.
 */
using System.Collections.Generic;
using System.Drawing;
using static CaldaTro.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	internal class StandardPapers
	{
		/// <summary>
		/// Stays null until the first GetSizeFromPaper call fills it. After that it holds one entry
		/// per listed paper size.
		/// </summary>
		private static Dictionary<RPT_LAYOUT.PaperSize_Enum, Size> papers;
		#region SetPapers
		public static Size GetSizeFromPaper(RPT_LAYOUT.PaperSize_Enum paperId)
		{
			if (papers == null)
			{
				papers = new Dictionary<RPT_LAYOUT.PaperSize_Enum, Size>();
				// Custom has no size of its own and starts from the same size as A4.
				papers.Add(RPT_LAYOUT.PaperSize_Enum.Custom, new Size(827, 1169));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.Letter, new Size(850, 1100));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.Legal, new Size(850, 1400));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.Executive, new Size(725, 1050));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.A3, new Size(1169, 1654));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.A4, new Size(827, 1169));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.A5, new Size(583, 827));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.Envelope9, new Size(388, 888));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.Envelope10, new Size(412, 950));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.EnvelopeDl, new Size(433, 866));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.EnvelopeC5, new Size(638, 902));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.EnvelopeB5, new Size(693, 984));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.EnvelopeMonarch, new Size(388, 750));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.B4, new Size(984, 1390));
				papers.Add(RPT_LAYOUT.PaperSize_Enum.B5, new Size(693, 984));
			}

			Size defSize;
			// For example, B5 returns 693 by 984, the same as EnvelopeB5.
			if (papers.TryGetValue(paperId, out defSize))
				return defSize;

			// Ids missing from the table get the A4 size.
			return new Size(827, 1169);
		}
		#endregion
	}
}
