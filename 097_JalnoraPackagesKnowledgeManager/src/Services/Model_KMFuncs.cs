/*
 * Model-level read and write entry points whose bodies are empty, so calling either one leaves the
 * model and the navigator unchanged.
 */
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Architecture.Common.Objects.Helpers;
using Jalnora.Architecture.Common.Services.BackupService;

namespace Jalnora.Packages.KnowledgeManager.Services
{
	public class Model_KMFuncs
	{
		public static void ReadFrom(XPathNavigator nav, KBModel model, KBModel obj)
		{
		}

		public static void WriteTo()
		{

		}
	}
}
