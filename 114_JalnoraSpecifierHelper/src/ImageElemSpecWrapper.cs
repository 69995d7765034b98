/*
 * Emits an image as a bitmap term built from its Image property.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Types;
using Jalnora.Specifier.Helper.ToProlog;
using CaldaTro.Common.Objects;

namespace Jalnora.Specifier.Helper
{
	internal class ImageElemSpecWrapper : BaseElemSpecWrapper
	{
		public override string GetToken(int id, int parentId)
		{
			string imageProlog = GetPropertyAsProlog("Image");
			// When Image has no Prolog form, the token becomes bitmap() with nothing inside.
			if (imageProlog == null)
				imageProlog = string.Empty;

			return string.Format("bitmap({0})", imageProlog);
		}
	}
}
