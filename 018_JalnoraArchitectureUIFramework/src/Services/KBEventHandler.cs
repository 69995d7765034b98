/*
 * Handler signature that receives the knowledge base an event concerns.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public delegate void KBEventHandler(KnowledgeBase kb);
}
