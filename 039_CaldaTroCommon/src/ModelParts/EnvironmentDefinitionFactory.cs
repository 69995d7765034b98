/*
 * Looks up the generator and language definitions for a numeric environment and returns the
 * property definitions that the resolver for its property object loads, giving names through out
 * parameters. The shorter overload discards the user interface value, and GetIcon reads the
 * environment's icon.
 */
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.ModelParts
{
	public class EnvironmentDefinitionFactory
	{
		public static PropDefinitionCollection GetEnvironmentDefinition(int env, out string obj, out string friendlyName, out string userInterface)
		{
			GeneratorDefinition genDef = ModelDefinitionsManager.GetGeneratorDefinition(env);
			if (genDef != null)
			{
				LanguageDefinition lang = ModelDefinitionsManager.GetLanguageFor(genDef);
				if (lang != null)
				{
					obj = genDef.PropertyObject;
					userInterface = genDef.UserInterface;
					friendlyName = lang.FriendlyName;
					// The loader type name is built from obj twice, e.g. obj "Web" gives
					// "CaldaTro.Resolvers.WebDefinitionLoader,CaldaTro.Resolvers.Web".
					return PropertiesDefinition.GetDefinition(obj, string.Format("CaldaTro.Resolvers.{0}DefinitionLoader,CaldaTro.Resolvers.{0}", obj));
				}
			}
			// Reached when the generator or its language is null; the out values become empty
			// strings and the caller gets null.
			obj = "";
			userInterface = "";
			friendlyName = "";
			return null;
		}

		public static PropDefinitionCollection GetEnvironmentDefinition(int env, out string obj, out string friendlyName)
		{
			// Receives the user interface value, which this overload drops.
			string userInterface;
			return GetEnvironmentDefinition(env, out obj, out friendlyName, out userInterface);
		}

		public static Icon GetIcon(GxEnvironment env)
		{
			return env.Icon;
		}
	}
}
