/*
 * Flags controlling how form XML is produced, with two shared presets and a copy for variation.
 */
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Parts
{
	public class GetXmlOptions
	{
		public static readonly GetXmlOptions None = new GetXmlOptions();
		public static readonly GetXmlOptions Preview = new GetXmlOptions
		{
			IncludeBody = true,
			IsPreview = true,
		};

		public bool IncludeBody;
		public bool IsPreview;

		/// <summary>
		/// Copies both flags, so a changed copy leaves the shared presets intact.
		/// </summary>
		public GetXmlOptions Clone()
		{
			return new GetXmlOptions
			{
				IncludeBody = this.IncludeBody,
				IsPreview = this.IsPreview,
			};
		}
	}
}
