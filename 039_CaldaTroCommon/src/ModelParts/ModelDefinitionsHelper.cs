/*
 * Maps a generator id to the form type it uses and decides which object types that generator can
 * produce. GetFormType reads the generator's definition from ModelDefinitionsManager, while
 * CanGenerate and GetGenerableTypes combine the generator checks in GeneratorHelper with the
 * object-type checks in KBObjectHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Types;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.ModelParts
{
	public class ModelDefinitionsHelper
	{
		/// <summary>
		/// Reads FormClass as the name of a FormType member; a missing definition, an empty
		/// FormClass or a name that Enum.Parse rejects all fall back to Windows.
		/// </summary>
		public static FormType GetFormType(int generatorId)
		{
			GeneratorDefinition generatorDefinition = ModelDefinitionsManager.GetGeneratorDefinition(generatorId);
			if (generatorDefinition != null && !String.IsNullOrEmpty(generatorDefinition.FormClass))
			{
				try
				{
					return (FormType)Enum.Parse(typeof(FormType), generatorDefinition.FormClass);
				}
				catch
				{ }
			}
			return FormType.Windows;
		}

		/// <summary>
		/// The first matching branch decides, so web and win object checks come before the
		/// smart-device check: a web object on a smart-device generator gets IsWebGenerator, not
		/// SupportConnectivityProperty. Any other type is allowed only if it is specifiable and the
		/// generator is not 26.
		/// </summary>
		public static bool CanGenerate(int generatorId, Guid objType)
		{
			if (KBObjectHelper.IsWebObject(objType))
				return GeneratorHelper.IsWebGenerator(generatorId);
			else if (KBObjectHelper.IsWinObject(objType))
				return GeneratorHelper.IsWinGenerator(generatorId);
			else if (GeneratorHelper.IsSmartDeviceGenerator(generatorId))
				return KBObjectHelper.SupportConnectivityProperty(objType);
			else if (KBObjectHelper.IsSDObject(objType))
				return generatorId == 26 || GeneratorHelper.IsWebGenerator(generatorId);
			return generatorId != 26 && KBObjectHelper.IsSpecifiable(objType);
		}

		/// <summary>
		/// Win generators drop web and SD types, web generators drop win types, and all others drop
		/// both; the lazy Where chains read SpecifiableTypes only when enumerated.
		/// </summary>
		public static IEnumerable<Guid> GetGenerableTypes(int generatorId)
		{
			if (GeneratorHelper.IsWinGenerator(generatorId))
				return KBObjectHelper.SpecifiableTypes.Where(type => !KBObjectHelper.IsWebObject(type)).Where(type => !KBObjectHelper.IsSDObject(type));
			else if (GeneratorHelper.IsWebGenerator(generatorId))
				return KBObjectHelper.SpecifiableTypes.Where(type => !KBObjectHelper.IsWinObject(type));
			else
				return KBObjectHelper.SpecifiableTypes.Where(type => !KBObjectHelper.IsWinObject(type)).Where(type => !KBObjectHelper.IsWebObject(type));
		}
	}
}
