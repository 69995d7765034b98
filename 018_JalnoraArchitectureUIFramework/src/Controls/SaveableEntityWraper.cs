/*
 * Wraps an Entity as ISaveableNodeData, passing Save straight through to the entity's own Save.
 */
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	public class SaveableEntityWraper : ISaveableNodeData
	{
		public Entity Entity { get; internal set; }

		public SaveableEntityWraper(Entity entity)
		{
			Entity = entity;
		}

		public void Save()
		{
			Entity.Save();
		}
	}
}
