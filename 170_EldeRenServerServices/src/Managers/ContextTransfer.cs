/*
 * Pairs a SimpleTransfer with an HttpContext, both set by the constructor and exposed as public
 * fields.
 */
using EldeRen.Server.Contracts;
using System.Web;

namespace EldeRen.Server.Services.Managers
{
	internal class ContextTransfer
	{
		public SimpleTransfer Transfer;
		public HttpContext Context;

		public ContextTransfer(SimpleTransfer transfer, HttpContext context)
		{
			Transfer = transfer;
			Context = context;
		}
	}
}
