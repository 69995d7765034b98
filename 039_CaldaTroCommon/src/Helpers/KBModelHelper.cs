/*
 * Builds output folders: the model's target path under the knowledge base location, then, for an
 * environment, a web subfolder or its generator's data path suffix.
 */
using System.IO;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Helpers
{
	public static class KBModelHelper
	{
		private const string WEB_DIR = "web";

		public static string GetFullPath(KBModel model)
		{
			return Path.Combine(model.KB.Location, model.TargetPath);
		}

		public static string GetFullPath(GxEnvironment env)
		{
			string path = GetFullPath(env.Model);

			if (GeneratorHelper.IsWebGenerator(env.Generator))
			{
				path = Path.Combine(path, WEB_DIR);
			}
			else if(GeneratorHelper.HasDataPathSuffix(env.Generator))
			{
				path = Path.Combine(path, GeneratorHelper.DataPathSuffix(env.Generator));
			}
			// Generators in neither group use the model path unchanged.
			return path;
		}
	}
}
