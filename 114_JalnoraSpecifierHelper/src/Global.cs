/*
 * Holds process-wide static state for the helper: the current model, object key and generator
 * number, the Prolog functions, and a shortcut to the shared specifier facade.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Specifier.Helper;

namespace Jalnora.Specifier.Helper
{
	public class Global
	{
		public static KBModel CurrentModel;
		public static EntityKey CurrentObjectKey;
		public static int CurrentGenerator;

		public static ISpecifierFacade SpecifierFacade => Jalnora.Specifier.Helper.SpecifierFacade.Facade;

		public static IPrologFunctions Prolog;
	}
}
