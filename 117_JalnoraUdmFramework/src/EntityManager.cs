namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// Stores and removes entities in their model: the managers of the layers above save through
	/// it, and Entity.Save and Entity.Delete end here.
	/// </summary>
	public static class EntityManager
	{
		public static void Save(Entity entity)
		{
			Save(entity, new SavePreferences());
		}

		public static void Save(Entity entity, SavePreferences preferences)
		{
			entity.Save(preferences);
		}

		/// <summary>
		/// Saves a component of the parent entity, linked to the parent's version.
		/// </summary>
		public static void SaveWithParent(Entity component, Entity parent)
		{
			SaveWithParent(component, parent, new SavePreferences());
		}

		public static void SaveWithParent(Entity component, Entity parent, SavePreferences preferences)
		{
			component.Compound = parent;
			component.Save(preferences);
		}

		/// <summary>
		/// Saves the entity header only, without a new version of its data.
		/// </summary>
		public static void SaveHeader(Entity entity, SavePreferences preferences)
		{
			entity.SaveHeader(preferences);
		}

		/// <summary>
		/// Saves an entity whose folder or categories changed: a save with the given
		/// preferences (the callers ask for a new version without cross references); the
		/// caller then stores the parent or category references itself.
		/// </summary>
		public static void UpdateParent(Entity entity, SavePreferences preferences)
		{
			entity.Save(preferences);
		}

		public static void SaveCrossReferences(Entity entity)
		{
			entity.SaveCrossReferences();
		}

		/// <summary>
		/// Writes the entity's properties to the model again.
		/// </summary>
		public static void SaveEntityProperties(Entity entity)
		{
			entity.Model.SaveEntityProperties(entity);
		}

		public static void Delete(Entity entity)
		{
			entity.Model.DeleteEntity(entity);
		}
	}
}
