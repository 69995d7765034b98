using CaldaTro.WebIdeProxy.Objects;

namespace CaldaTro.WebIdeProxy.Helpers
{
	/// <summary>
	/// Casts between the procedure type and the general object type.
	/// </summary>
	public class Types
	{
		//casting operator were changed to class functions due to the problems during compilation using them.
		public GxProcedure KBObjectToProcedure(GxKBObject obj)
		{
			// Returns null when the object is not a procedure.
			return obj as GxProcedure;
		}

		public GxKBObject ProcedureToKBObject(GxProcedure procedure)
		{
			return procedure;
		}
	}
}
