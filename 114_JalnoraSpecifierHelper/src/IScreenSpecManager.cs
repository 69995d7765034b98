/*
 * Keeps screen specifications behind int handles, which Create returns and Get and Release take.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Specifier.Helper
{
	public interface IScreenSpecManager
	{
		IScreenSpec Get(int handle);
		int Create(KBModel model, EntityKey objKey, int genNro);
		void Release(int handle);
	}
}
