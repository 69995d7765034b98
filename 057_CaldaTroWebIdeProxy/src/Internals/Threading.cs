/*
 * Builds an unstarted server thread with a 2 MB stack (2 × 1024 × 1024 = 2,097,152 bytes), en-US
 * culture and a single-threaded apartment.
 */
using System.Reflection.Emit;
using System.Threading;

namespace CaldaTro.WebIdeProxy.Internals
{
	class Threading
	{
		private const int STACKSIZE = 2 * 1024 * 1024; // 2M
		internal static System.Threading.Thread CreateServerThread(ParameterizedThreadStart ts)
		{
			Thread t = new Thread(ts, STACKSIZE);
			t.CurrentCulture = new System.Globalization.CultureInfo("en-US");
			t.SetApartmentState(ApartmentState.STA);
			return t;
		}
	}
}
