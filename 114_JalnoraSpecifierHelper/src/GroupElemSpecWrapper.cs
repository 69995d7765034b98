/*
 * Emits a group box as a rect term keyed by its id.
 */
using CaldaTro.Common.Parts.Form.DOM;

namespace Jalnora.Specifier.Helper
{
	internal class GroupElemSpecWrapper : BaseElemSpecWrapper
	{
		public override string GetToken(int id, int parentId)
		{
			return string.Format("rect({0})", id);
		}
	}
}
