/*
 * A contract for objects that save, delete and validate themselves, optionally writing messages
 * into an OutputMessages.
 */
using Jalnora.Common.Diagnostics;

namespace Jalnora.Udm.Architecture.Common
{
	public interface IKBObject
	{
		void Save();
		void Delete();
		bool Validate();
		bool Validate(OutputMessages output);
	}
}
