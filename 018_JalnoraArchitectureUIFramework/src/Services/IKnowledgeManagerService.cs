/*
 * An IGxService with a single call that imports the file at a given path.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IKnowledgeManagerService : IGxService
	{
		void ImportFile(string filename);
	}
}
