/*
 * Extends IModelable so a member exposes both its model and its owning KBObject.
 */
namespace Jalnora.Architecture.Common.Objects
{
	public interface IKBObjectMember : IModelable
	{
		KBObject KBObject { get; }
	}
}
