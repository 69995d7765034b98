/*
 * Static helpers for workflow code generation: they pick a callable's signature and parameters,
 * build assignment text that converts through enumerated domains, find free object names and
 * create objects under them, and write a text log of an object's variables, rules and source.
 * CreateKBObject relies on CalculateKBObjectName for its unique name; the other methods stand
 * alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Aldanix.Common.Helpers;

namespace Jalnora.Aldanix.BL.CodeGen
{
	internal static class CodeGenHelper
	{
		public static Signature GetWorkflowSignature(ICallableObject obj)
		{
			// Returns the first signature for the CSharp or Java parser environment, or null when
			// there is none.
			return ((ICallableInfo)(obj)).GetSignatures().FirstOrDefault(s => s.Data.Environment == ParserEnvironments.CSharp || s.Data.Environment == ParserEnvironments.Java);
		}
		
		/// <summary>
		/// Takes parameters from the first signature only, since the loop breaks after one pass;
		/// the list is empty when there are no signatures.
		/// </summary>
		public static IList<Parameter> GetParameters(ICallableObject obj)
		{
			List<Parameter> parameters = new List<Parameter>();
			
			foreach (Signature signature in ((ICallableInfo)(obj)).GetSignatures())
			{
				parameters.AddRange(signature.Parameters);
				break;
			}
			
			return parameters;
		}

		public static string GetRelevantDataPropertyName(eDBType type)
		{
			switch (type)
			{
				// BLOB_BITMAP and any unlisted type both map to CharacterValue.
				case eDBType.BLOB_BITMAP:
					return "CharacterValue";
				case eDBType.NUMERIC:
					return "NumericValue";

				case eDBType.DATE:
					return "DateValue";

				case eDBType.DATETIME:
					return "DateTimeValue";

				case eDBType.BOOLEAN:
					return "BooleanValue";

				default:
					return "CharacterValue";
			}
		}

		/// <summary>
		/// Variables get the &amp; prefix and other targets none; when the target resolves to an
		/// enumerated domain, the source is wrapped in that domain's Convert. Example: variable
		/// Status on enumerated domain StatusDom with source x gives "&amp;Status =
		/// StatusDom.Convert(x)".
		/// </summary>
		public static string GetAssignmentExpression(ITypedObject target, string source)
		{
			string prefix;
			
			Domain domain = GetDomainBasedOn(target);

			if (target is Variable)
			{
				prefix = "&";
			}
			else
			{
				prefix = "";
			}

			if (domain != null && domain.IsEnumerated)
			{
				return string.Format("{0}{1} = {2}.Convert({3})", prefix, target.Name, domain.Name, source);
			}

			return string.Format("{0}{1} = {2}", prefix, target.Name, source);			
		}

		/// <summary>
		/// Follows attribute and domain links down to the deepest domain. A variable based on an
		/// attribute follows the attribute, and a domain with a base returns that base's result.
		/// Null or any other type gives null.
		/// </summary>
		private static Domain GetDomainBasedOn(ITypedObject typed)
		{
			if (typed != null)
			{
				if (typed is Variable)
				{
					Variable var = (Variable)typed;

					if (var.AttributeBasedOn != null)
					{
						return GetDomainBasedOn(var.AttributeBasedOn);
					}
					
					return GetDomainBasedOn(var.DomainBasedOn);
				}
				else if (typed is Domain)
				{
					// Return base domain, if it has it. Otherwise return domain.
					Domain baseDomain = GetDomainBasedOn(((Domain)typed).DomainBasedOn);
					
					if (baseDomain != null)
					{
						return baseDomain;
					}
					
					return (Domain)typed;
				}
				else if (typed is CaldaTro.Common.Objects.Attribute)
				{
					return GetDomainBasedOn(((CaldaTro.Common.Objects.Attribute)typed).DomainBasedOn);
				}
			}

			return null;
		}

		public static string CalculateKBObjectName(KBModel model, Guid type, string baseName)
		{
			return CalculateKBObjectName(model, null, type, baseName);
		}

		/// <summary>
		/// Tries baseName, then baseName1, baseName2 and so on until ResolveName finds nothing in
		/// the module, which is the root module when null. Example: with Foo and Foo1 taken, the
		/// result is Foo2.
		/// </summary>
		public static string CalculateKBObjectName(KBModel model, Module module, Guid type, string baseName)
		{
			if (module == null)
			{
				module = model.RootModule;
			}

			int counter = 1;
			string candidateName = baseName;
			KBObject kbObj = KBObject.ResolveName(module, type, candidateName);

			while (kbObj != null)
			{
				candidateName = baseName + counter.ToString();
				kbObj = KBObject.ResolveName(module, type, candidateName);
				counter++;
			}

			return candidateName;
		}

		public static KBObject CreateKBObject(KBModel model, Guid type, string baseName)
		{
			return CreateKBObject(model, null, type, baseName);
		}
		
		public static KBObject CreateKBObject(KBModel model, Module module, Guid type, string baseName)
		{
			string name = CalculateKBObjectName(model, module, type, baseName);
			KBObject kbObj = KBObject.Create(model, type);
			kbObj.Name = name;

			return kbObj;
		}

		/// <summary>
		/// Writes a .gx file named after the object into logDir, overwriting it. The file holds the
		/// added workflow variables, the rules, then the procedure source for procedures or the
		/// events source otherwise. Any exception is logged and swallowed, so a failed log never
		/// reaches the caller.
		/// </summary>
		public static void CreateLog(Jalnora.Aldanix.Common.Helpers.VariablesHelper varsHelper, KBObject kbObj, string logDir)
		{
			try
			{
				string source = ((RulesPart)kbObj.Parts.Get<RulesPart>()).Source;
				string objSource;

				if (kbObj is Procedure)
				{
					objSource = ((ProcedurePart)kbObj.Parts.Get<ProcedurePart>()).Source;
				}
				else
				{
					objSource = ((EventsPart)kbObj.Parts.Get<EventsPart>()).Source;
				}

				string logName = Path.Combine(logDir, kbObj.Name + ".gx");
				StreamWriter sw = new StreamWriter(logName, false);

				sw.WriteLine("Workflow Variables");
				sw.WriteLine("----------------------------------------------");

				foreach (Variable var in varsHelper.GetAdded())
				{
					sw.WriteLine("Name: " + var.Name);
				}

				sw.WriteLine("----------------------------------------------");
				sw.WriteLine();

				sw.WriteLine("Rules");
				sw.WriteLine("----------------------------------------------");
				sw.Write(source);
				sw.WriteLine();
				sw.WriteLine("----------------------------------------------");
				sw.WriteLine();

				sw.WriteLine("Source Code");
				sw.WriteLine("----------------------------------------------");
				sw.Write(objSource);
				sw.WriteLine();
				sw.WriteLine("----------------------------------------------");
				sw.WriteLine();

				sw.Close();
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
		}
	}
}
