/*
 * Declares an image picker, exposed as an IGxService, that returns bool and hands the chosen
 * LocalizableImageReference back through an out parameter, for either a whole KBModel or one
 * KBObject.
 */
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using System.Security.Cryptography;

namespace CaldaTro.Common.Services
{
	public interface ISelectImageService : IGxService
    {
        bool SelectImage(Jalnora.Architecture.Common.Objects.KBModel model, out LocalizableImageReference image);
        bool SelectImage(KBObject kbObject, out LocalizableImageReference image);
    }
}
