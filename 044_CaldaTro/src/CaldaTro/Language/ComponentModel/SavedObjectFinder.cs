/*
 * Resolves object names for the parser against a module's model, falling back to the parser's own
 * resolver when the model finds no match. A type filter arrives either as a single type or as a
 * list; the single-type overload wraps its type in a list, so both paths meet in the list
 * overload. GetCallableObject limits the search to program types chosen by the parser kind. When
 * that search finds nothing, it accepts the object currently being parsed.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;

namespace CaldaTro.Language.ComponentModel
{
	public class SavedObjectFinder : Jalnora.Architecture.Language.ComponentModel.ObjectFinder
	{
		private static List<Guid> CommonProgramTypes = new List<Guid>(new Guid[] {
			ObjClass.DataSelector, ObjClass.Procedure, ObjClass.Report, ObjClass.Transaction, ObjClass.WebPanel, ObjClass.WorkPanel, ObjClass.DataProvider, ObjClass.Menu
		});

		private static List<Guid> SDActionsProgramTypes = new List<Guid>(new Guid[] {
			ObjClass.DataSelector, ObjClass.Procedure, ObjClass.WebPanel, ObjClass.Transaction, ObjClass.Dashboard, ObjClass.WorkWithDevices, ObjClass.SDPanel, ObjClass.DataProvider
		});

		public SavedObjectFinder(ParserInfo info)
			: base(info)
		{
		}

		public override Jalnora.Architecture.Common.Objects.ResolveResult GetObject(Jalnora.Architecture.Common.Objects.Module fromModule, Guid? type, string name)
		{
			// A null type becomes a null list, which the list overload treats as no type
			// restriction.
			return GetObject(fromModule, (type.HasValue ? new List<Guid>() { type.Value } : null), name);
		}

		public override Jalnora.Architecture.Common.Objects.ResolveResult GetObject(Jalnora.Architecture.Common.Objects.Module fromModule, IList<Guid> types, string name)
		{
			if (fromModule == null) { throw new ArgumentNullException("module"); }

			ResolveResult result;
			fromModule.Model.Objects.ResolveByTypeName(fromModule, types, name, out result);
			if (!result.IsMatch)
			{
				Guid? type = null;
				// The fallback resolver takes at most one type, so with several types it is called
				// untyped and its result is filtered below. For types {Procedure, WebPanel}, an
				// entity of type Report found by that name is discarded and the model's no-match
				// result is returned.
				if (types != null && types.Count == 1)
					type = types[0];
				var entity = Info.ResolveObject(fromModule, type, name);
				if (entity != null)
				{
					if (types == null || types.Contains(entity.Type))
						result = new ResolveResult(type, name, new KBObject[] { entity });
				}
			}

			return result;
		}

		public override ResolveResult GetCallableObject(Module fromModule, string name)
		{
			// A null name yields null rather than a no-match result.
			if (name == null) return null;
			var programTypes = GetProgramTypes();
			var resolveResult = GetObject(fromModule, programTypes, name);

			//
			// Si no encontro el objeto y se trata del mismo nombre que
			// tiene el objeto que se esta parseando,
			// se devuelve como match para evitar que use referencias
			//
			if (!resolveResult.IsMatch && !resolveResult.IsAmbiguous)
			{
				// The self-match needs a case-insensitive name match, the Objects namespace and a
				// type in the same program-type list used for the search.
				if (Info.CurrentObject != null &&
					String.Compare(name, Info.CurrentObject.Name, true) == 0 &&
					Info.CurrentObject.TypeDescriptor.Namespace == "Objects" &&
					programTypes.Contains(Info.CurrentObject.Type))
				{
					return new ResolveResult(Info.CurrentObject.Type, name, new KBObject[] { Info.CurrentObject });
				}
			}

			return resolveResult;
		}

		private List<Guid> GetProgramTypes()
		{
			// Command line, events and source parsers use the list that adds dashboard, device and
			// panel types and leaves out report, work panel and menu; every other parser kind uses
			// the common list.
			if (Info.Type == ParserType.CommandLineParser ||
				Info.Type == ParserType.EventsParser ||
				Info.Type == ParserType.Events ||
				Info.Type == ParserType.SourceParser)
			{
				return SDActionsProgramTypes;
			}
			else
			{
				return CommonProgramTypes;
			}
		}
	}
}
