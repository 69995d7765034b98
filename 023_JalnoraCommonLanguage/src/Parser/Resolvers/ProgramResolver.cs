/*
 * Decides whether a parsed name stands for a program, an external object or a module, and builds
 * the type information for program objects. IsProgramExpression first looks the name up as a
 * callable object and, if no external object has that name, falls back to GetClassDefinition,
 * which accepts a name used as a function inside a PEM when the program class has a member of that
 * function name. GetProgramDefinition picks a class definition by object kind or through the
 * language's typed-object resolvers. IsValidProgram and TryValidateProgram revalidate a
 * module-qualified name as a program expression with temporary flags and context entries.
 * GetAccessibleObject narrows lookup results to the objects the current module can access.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.Parser;
using CaldaTro.Common.Parser.PEMDefinitions;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes;
using CaldaTro.Common;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Language.Datatypes;
using System.Linq;
using CaldaTro.Common.Objects;
using Jalnora.Common.Language.Resources;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Parser.Resolvers
{
	public class ProgramResolver
	{
		/// <summary>
		/// Gives the program class only for an attribute name that is neither a rule nor an
		/// assignment, sits under a PEM whose expression is a function, and whose function name is
		/// a member of the program class.
		/// </summary>
		public static ITypedObjectInfo GetClassDefinition(IParserData valdata, IParserObjectBase obj, out Boolean missingObj)
		{
			ITypedObjectInfo result = null;
			missingObj = false;

			// Si el objeto es una variable no necesitamos chequear con los programas.
			if (!(obj is IParserRule) && !(obj is IParserAssignment) && obj is IParserAttributeName && obj.Parent is IParserObjectPEM)
			{
				Boolean item_exists_as_program = false; // Va a ser TRUE si es posible encontrar el programa con Valdata.GetCallableObjectByName
				IParserObjectPEM parentPEM = (IParserObjectPEM)obj.Parent;
				if (parentPEM.PEMExpression is IParserFunction)
				{
					// The name is looked up as a program first, so item_exists_as_program is
					// always set; when importing or when not limited to standards the check goes
					// on even if no program was found.
					if ((item_exists_as_program = ProgramResolver.IsProgramName(valdata, ((IParserAttributeName)obj).Text)) || valdata.IsImporting || !valdata.OnlyStandards)
					{
						ITypedObjectInfo programClass = GetProgramDefinition(valdata.Info.Model);
						if (programClass != null && programClass.HasInfo(PEMType.Method, PEMModifier.Public))
						{
							String functionName = ((IParserFunction)parentPEM.PEMExpression).Name.ToString();
							// A function name ending in '(' loses that character, so "Run(" is
							// searched as "Run".
							if (functionName[functionName.Length - 1] == '(')
								functionName = functionName.Substring(0, functionName.Length - 1);

							// Si es un procedure, lo buscamos por definición en el external, para ver si lo encuentra...
							// Si no lo encuentra, hay que checkear con Library, que es el que tiene el default.
							if (DataTypeProvider.GetProvider(valdata.Info.Model).FindFirstMember(programClass, functionName) != null)
								result = programClass;
						}
					}
				}

				// True only when the name is not found as a program, the program class was still
				// matched, and the data is being imported.
				missingObj = !item_exists_as_program && result != null && valdata.IsImporting;
			}
			return result;
		}

		public static Boolean IsProgramExpression(IParserData valdata, IParserWord obj, ExpressionType expectedType, out Boolean missingObj)
		{
			missingObj = false;

			// The direct program lookup runs when the expected type includes a basic value, or
			// when it is exactly a Boolean expression and both the parent and grandparent are
			// PEMs.
			if (obj != null && ((expectedType & ExpressionType.BasicValueExpression) != 0 ||
				expectedType == ExpressionType.BooleanExpression &&
				obj.Parent is IParserObjectPEM && obj.Parent.Parent is IParserObjectPEM))
			{
				if (IsProgramName(valdata, obj.Text))
					return true;
			}

			if (obj != null)
			{
				// Si no encontramos el programa tenemos que checkear si no es uno que apunta a un Callable del External Object.

				System.Collections.Generic.IEnumerable<KBObject> eoks = valdata.GetObjectByName(ObjClass.ExternalObject, obj.Text);

				// The program-class fallback is tried only when no external object carries this
				// name, whatever the expected type.
				if (eoks == null || !eoks.Any())
				{
					ITypedObjectInfo programClass = GetClassDefinition(valdata, obj, out missingObj);
					if (programClass != null)
						return true;
				}
			}
			return false;
		}

		public static Boolean IsExternalObjectExpression(IParserData valdata, IParserWord obj, ExpressionType expectedType, out Boolean missingObj)
		{
			missingObj = false;
			// missingObj is always false here; the result depends on the expected type allowing
			// external objects and the name resolving in the current module.
			return obj != null && ((expectedType & ExpressionType.ExternalObject) != 0 && IsEXOName(valdata, obj.Text));
		}

		public static Boolean IsEXOName(IParserData valdata, String name)
		{
			if (valdata != null)
				return CaldaTro.Common.Objects.ExternalObject.ResolveName(valdata.Info.CurrentModule, name) != null;

			return false;
		}

		public static Boolean IsProgramName(IParserData valdata, String name)
		{
			ResolveResult res = null;
			if (valdata != null)
				res = valdata.GetCallableObjectByName(name);

			// True only when the callable lookup returns at least one match; null valdata gives
			// false.
			return (res != null) ? res.Matches.Count > 0 : false;
		}

		public static Boolean IsModuleName(IParserData valdata, String name)
		{
			if (valdata != null)
			{
				// Returns on the first module found, so any number of matches above zero gives
				// true.
				foreach (KBObject obj in valdata.GetObjectByName(Architecture.Common.KBObjectClasses.Module, name))
					return true;
			}
			return false;
		}

		public static ITypedObjectInfo GetProgramDefinition(IParserData valdata, KBObject obj)
		{
			// The model comes from the object when one is given and from the parser data
			// otherwise; the datatypes manager below always uses the parser data's model.
			KBModel model = obj == null ? valdata.Info.Model : obj.Model;
			if (obj != null && (obj.Type == CaldaTro.Common.ObjClass.SDPanel || obj.Type == CaldaTro.Common.ObjClass.Dashboard))
				return new SDObjectClassDefinition(DatatypesManager.GetManager(valdata.Info.Model), obj, valdata);

			if (obj != null && (obj.Type == CaldaTro.Common.ObjClass.ExternalObject || obj.Type == CaldaTro.Common.ObjClass.SDT))
				return new ModulableObjectClassDefinition(DatatypesManager.GetManager(valdata.Info.Model), obj, valdata);

			ITypedObjectInfo result = null;
			// Resolvers for the current parse type are asked in order, and the first non-null
			// answer wins; with none, the result stays null.
			var deps = DataTypeProvider.GetProvider(model).LanguageManager.GetTypedObjectResolvers(valdata.Info.Type);
			foreach (TypedObjectResolver vd in deps)
			{
				ITypedObjectInfo info = vd.Get(valdata.Info, obj);
				if (info != null)
				{
					result = info;
					break;
				}
			}
			// For a Transaction, the resolver's result is combined with a definition of the root
			// level of its structure.
			if (obj is CaldaTro.Common.Objects.Transaction)
			{
				CompositeClassDefinitions compo = new CompositeClassDefinitions();
				compo.Add(result);
				compo.Add(new TransactionLevelClassDefinition(DatatypesManager.GetManager(valdata.Info.Model), ((CaldaTro.Common.Objects.Transaction)obj).Structure.Root));				
				result = compo;
			}
			return result;
		}

		public static ITypedObjectInfo GetProgramDefinition(KBModel model)
		{
			// Looks up the program class by its fixed class id through the model's language
			// manager.
			return DataTypeProvider.GetProvider(model).LanguageManager.GetClassById(model, 250);
		}

		internal static Boolean IsValidProgram(IParserData validationdata, IParserObjectBase item, IParserWordWithBlanks itemName)
		{
			bool result = false;

			// The name is tried on a copy of the validation data, so the messages of a name that is
			// no program stay out of the caller's output.
			validationdata = new CaldaTro.Language.Parser.ValidationData(validationdata);

			// The flags are saved so they can be put back after the trial validation.
			ParserDataFlags flags = validationdata.Flags;
			validationdata.Flags |= ParserDataFlags.CompleteUnknownObjects;
			validationdata.Context.Add("Context_Validation_Supports_Missing_Object", false);

			IParserObjectBase newName = null;

			string newNameStr;

			// El nombre del item lo puedo sacar del newName en el caso que sea una función. Si no, el puntero es distinto y no puedo saber a que función se refiere.
			if ((item is IParserFunction && (item.Parent == null || !(item.Parent is IParserObjectPEM)))
				|| (item is IPEMInfo && ((IPEMInfo)item).Base is IModuleProvider && ((IModuleProvider)((IPEMInfo)item).Base).HasModule)
				)
				result = TryValidateProgram(validationdata, item, itemName, ref newName, out newNameStr);

			validationdata.Context.Remove("Context_Validation_Supports_Missing_Object");
			validationdata.Flags = flags;

			return result;
		}

		internal static Boolean TryValidateProgram(IParserData validationdata, IParserObjectBase item, IParserWordWithBlanks itemName,
			ref IParserObjectBase newName, out String newNameStr)
		{
			Boolean itemOK = false;

			newNameStr = null;

			try
			{
				String modulePath;

				// Runs only when the item has a module path and a name is given; otherwise the
				// result is false and newName is untouched.
				if (Common.Language.Parser.Helpers.ModuleHelper.GetModulePath(item, out modulePath) && itemName != null)
				{
					// En la validación de PEM nos cargó los blanks incorrectamente, en IsValidProgram.
					Boolean addObjAsFunction = itemName.Text[itemName.Text.Length - 1] == '(';

					AttributeName auxItemName = new AttributeName();
					auxItemName.Text = FunctionValidator.GetName(itemName.Text);
					auxItemName.Row = itemName.Row;
					auxItemName.CharPosition = itemName.CharPosition;

					newNameStr = auxItemName.Text;

					BLAttributeName bl = new BLAttributeName(auxItemName);
					if (addObjAsFunction)
					{
						// The punctuation is placed just after the name, so a name at position 10
						// with 5 characters gives position 15.
						BLPunctuation blp = new BLPunctuation( new Punctuation()
						{
							Text = auxItemName.Text,
							CharPosition = auxItemName.CharPosition + auxItemName.Text.Length,
							Row = auxItemName.Row,
							Token = 0
						});
						blp.Blanks = itemName.Blanks;
						bl.Blanks = blp;
					}
					else
					{
						bl.Blanks = itemName.Blanks;
					}

					// Agregamos un flag para que el método ProgramResolver.IsProgramExpression valide si el programa también corresponde a un EXO.
					validationdata.Context.Add("Context_Support_Ambiguos_Object", true);

					validationdata.Context.Add("Context_Object_Module_Path", modulePath);

					itemOK = bl.Validate(validationdata, ExpressionType.ProgramExpression);

					// When validation resolved the name to a KB object, that object's own name
					// replaces the parsed text.
					if (bl.Tag is KBObject)
						newNameStr = ((KBObject)bl.Tag).Name;

					validationdata.Context.Remove("Context_Support_Ambiguos_Object");

					validationdata.Context.Remove("Context_Object_Module_Path");

					newName = bl;
				}
			}
			catch (Exception ex)
			{
				Common.Exceptions.ExceptionManager.LogException(ex);
			}
			return itemOK;
		}

		internal static ResolveResult GetAccessibleObjectByTypeName(IParserData validationData, Guid type, String name)
		{
			return GetAccessibleObject(validationData.Info, type, name, validationData.GetCallableObjectByTypeName(type, name));
		}

		internal static ResolveResult GetAccessibleObjectByName(IParserData validationData, string name)
		{
			return GetAccessibleObject(validationData.Info, null, name, validationData.GetCallableObjectByName(name));
		}

		internal static ResolveResult GetAccessibleObjectByName(IParserData validationData, string name, ParserGetObject options)
		{
			return GetAccessibleObject(validationData.Info, null, name, validationData.GetCallableObjectByName(name, options));
		}

		private static ResolveResult GetAccessibleObject(ParserInfo pi, Guid? type, string name, ResolveResult objs)
		{
			var cm = (pi != null) ? pi.CurrentModule : null;
			// Lookups with no match, or parses with no current module, are returned as they are.
			if (!objs.IsMatch || cm == null)
				return objs;

			// Only the matches the current module may access are kept, so the new result can have
			// no matches.
			return new ResolveResult(type, name, objs.Matches.Where(x => Architecture.Common.Objects.Module.CanAccess(cm, x)));
		}
	}
}
