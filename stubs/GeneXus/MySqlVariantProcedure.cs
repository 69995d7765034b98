// Stand-in for the GeneXus .NET runtime: the procedure members that the security API's generated
// procedures (111, 160) call and the rest of the stand-in lacks.
namespace GeneXus.Procedure
{
	public abstract partial class GXProcedure
	{
		/// <summary>The end of a procedure's cleanup: a main program lets go of its connections.</summary>
		protected void ExitApp() { exitApplication(); }
	}
}
