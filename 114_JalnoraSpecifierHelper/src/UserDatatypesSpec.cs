/*
 * Asserts an i_usr_defined_type fact for each SDT type id. The name comes from the first value of
 * the first "specname" modifier that has values, compared case-sensitively, or else from the class
 * name. Type infos that are not class definitions are skipped.
 */
using System;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Datatypes;

namespace Jalnora.Specifier.Helper
{
	public class UserDatatypesSpec
	{
		public static void AssertUserTypes(KBModel model)
		{
			foreach (ITypedObjectInfo objTypeInfo in DataTypeProvider.GetProvider(model).GetTypes(model, ObjectBaseTypeValue.SDT))
			{
				IClassDefinition spec = objTypeInfo as IClassDefinition;
				if (spec != null)
				{
					string name = spec.Name;

					foreach (IModifierDefinition modifier in spec.Modifiers)
					{
						if (String.Compare(modifier.Name, "specname") == 0 && modifier.Values != null && modifier.Values.Length > 0)
						{
							name = modifier.Values[0];
							break;
						}
					}

					Global.Prolog.Assert(string.Format("i_usr_defined_type({0}, {1})", spec.TypeId, PrologFormat.ToProlog(name)));
				}
			}
		}
	}
}
