using System;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// Arguments of the entity events (modified, before and after save); the preferences are those
	/// of the save, null for a modification.
	/// </summary>
	public class EntityEventArgs : EventArgs
	{
		public EntityEventArgs(Entity entity)
			: this(entity, null)
		{
		}

		public EntityEventArgs(Entity entity, SavePreferences preferences)
		{
			Entity = entity;
			Preferences = preferences;
		}

		public Entity Entity { get; private set; }

		public SavePreferences Preferences { get; private set; }

		/// <summary>
		/// The preferences of the save, which handlers may change (as the comments); a
		/// modification gets defaults.
		/// </summary>
		public SavePreferences Flags
		{
			get { return Preferences ?? (Preferences = new SavePreferences()); }
		}
	}
}
