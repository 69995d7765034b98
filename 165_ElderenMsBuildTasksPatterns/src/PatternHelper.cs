/*
 * Turns string parameters from MSBuild tasks into pattern definitions and knowledge-base objects.
 * Each input may be a Guid string or a name, and GuidString.TryParseGuid decides which lookup to
 * use. Every failure writes an error line to the common output and returns null, so a calling task
 * only has to return false. Both public GetObject overloads end in the private overload, which
 * checks the name and does the actual object lookup.
 */
using System;

using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Services;

using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.MsBuild.Common;
using Elderen.MsBuild.Tasks.Patterns.Resources;

namespace Elderen.MsBuild.Tasks.Patterns
{
	internal static class PatternHelper
	{
		public static PatternDefinition GetPattern(string pattern)
		{
			// Only null is treated as missing; any other string goes on to a lookup.
			if (pattern == null)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatMissingParameter("Pattern"));
				return null;
			}

			Guid guid;
			PatternDefinition patternDefinition;
			// A string that parses as a Guid is looked up by id only and is never tried as a name.
			if (GuidString.TryParseGuid(pattern, out guid))
			{
				patternDefinition = PatternEngine.GetPatternDefinition(guid);
			}
			else
			{
				patternDefinition = PatternEngine.GetPatternDefinition(pattern);
			}

			// The error is written, but the null result is still returned to the caller.
			if (patternDefinition == null)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatPatternDefinitionNotFound(pattern));
			}

			return patternDefinition;
		}

		public static KBObject GetObject(KBModel model, string type, string name)
		{
			if (type == null)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatMissingParameter("Type"));
				return null;
			}

			Guid guid;
			KBObjectDescriptor typeDescriptor;
			if (GuidString.TryParseGuid(type, out guid))
			{
				typeDescriptor = KBObjectDescriptor.Get(guid);
			}
			else
			{
				typeDescriptor = KBObjectDescriptor.Get(type);
			}

			if (typeDescriptor == null)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatObjectDescriptorNotFound(type));
				return null;
			}

			return GetObject(model, typeDescriptor, name);
		}

		public static KBObject GetObject(KBModel model, Guid type, string name)
		{
			return GetObject(model, KBObjectDescriptor.Get(type), name);
		}

		/// <summary>
		/// Shared end point for both public overloads; it looks up the object by the descriptor's
		/// Id together with the name.
		/// </summary>
		private static KBObject GetObject(KBModel model, KBObjectDescriptor type, string name)
		{
			if (name == null)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatMissingParameter("Name"));
				return null;
			}

			KBObject obj = ObjectHelper.Get(model, type.Id, name);

			if (obj == null)
			{
				// The message uses the descriptor's Description, not the raw type string the
				// caller passed.
				CommonServices.Output.AddErrorLine(Messages.FormatObjectNotFound(type.Description, name));
			}

			return obj;		
		}
	}
}
