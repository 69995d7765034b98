/*
 * Checks the web-session error store through its two commands. A list passed with "set" is kept in
 * the session of the given GxContext. The first "get" on that context fills the passed list and
 * removes the stored one, so a second "get" finds nothing. Each test reuses one context so that
 * all calls see the same session, and executeUdp returns the list instead of filling a ref
 * argument.
 */
using GeneXus.Application;
using GeneXus.Utils;
using Jalnora.Security.API.MySQL;
using Xunit;

namespace GAM.MySQL.Tests
{
	/// <summary>
	/// The MySQL variant's store of GAM errors in the web session: "set" keeps the list, "get" hands it
	/// back once and removes it.
	/// </summary>
	public class WebSessionErrorTests
	{
		/// <summary>
		/// Builds an empty collection of the type the API expects; a fresh one is made for each
		/// call so a read can never see the very object that was set.
		/// </summary>
		static GXBaseCollection<SdtErrorSDT> Errors(IGxContext context)
		{
			return new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "jalnora.security");
		}

		[Fact]
		public void ErrorsSetInTheSessionAreReadOnce()
		{
			var context = new GxContext();
			var errors = Errors(context);
			var error = new SdtErrorSDT(context);
			error.gxTpr_Code = 17;
			error.gxTpr_Message = "User is blocked";
			// Only the error code and message are set; the code is compared again after the round
			// trip.
			errors.Add(error, 0);
			new gamwebsessionerrorapi(context).execute("set", ref errors);

			var read = Errors(context);
			new gamwebsessionerrorapi(context).execute("get", ref read);
			Assert.Single(read);
			// Collection items are numbered from 1, so Item(1) is the single error read back.
			Assert.Equal(17, ((SdtErrorSDT)read.Item(1)).gxTpr_Code);
			Assert.Equal("User is blocked", ((SdtErrorSDT)read.Item(1)).gxTpr_Message);

			var again = Errors(context);
			new gamwebsessionerrorapi(context).execute("get", ref again);
			// The second read on the same context must come back empty because the first "get"
			// removed the list.
			Assert.Empty(again);
		}

		[Fact]
		public void ErrorsSetInTheSessionAreReturnedByExecuteUdp()
		{
			var context = new GxContext();
			var errors = Errors(context);
			var error = new SdtErrorSDT(context);
			error.gxTpr_Code = 17;
			errors.Add(error, 0);
			new gamwebsessionerrorapi(context).execute("set", ref errors);

			// executeUdp runs the same "get" and returns the filled collection directly.
			var read = new gamwebsessionerrorapi(context).executeUdp("get");
			Assert.Single(read);
			Assert.Equal(17, ((SdtErrorSDT)read.Item(1)).gxTpr_Code);
		}
	}
}
