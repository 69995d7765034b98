using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Common.Language.Datatypes
{
	/// <summary>
	/// A panel or dashboard of a smart device seen as a class: called like any program, through
	/// its parm rules.
	/// </summary>
	public class SDObjectClassDefinition : ProgramClassDefinition
	{
		public SDObjectClassDefinition(DatatypesManager manager, KBObject obj, IParserData validationData)
			: base(manager, obj, validationData, validationData != null && validationData.Info != null && validationData.Info.CurrentObject != null && validationData.Info.CurrentObject.Key == obj.Key)
		{
		}
	}
}
