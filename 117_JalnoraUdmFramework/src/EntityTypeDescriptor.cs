using System;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// Describes an entity type without loading it: a built-in type, or a stored
	/// <see cref="EntityType"/>.
	/// </summary>
	public class EntityTypeDescriptor : IEntityDescriptor
	{
		internal const string BuiltInNamespace = "Udm";

		public EntityTypeDescriptor(Guid id, string name, string description, bool isModelable)
		{
			Id = id;
			Name = name;
			Description = description;
			IsModelable = isModelable;
			// Built-in entities (users, models, properties …) have no namespace, so their names are
			// neither checked as identifiers nor made unique with the objects'.
			Namespace = string.Empty;
			ProviderId = Guid.Empty;
			ProviderName = BuiltInNamespace;
		}

		public EntityTypeDescriptor(EntityType type)
		{
			Id = type.Guid;
			Name = type.Name;
			Description = type.Description;
			IsModelable = type.IsModelable;
			Namespace = type.Namespace;
			ProviderId = type.ProviderId;
			ProviderName = type.ProviderName;
		}

		public Guid Id { get; private set; }

		public string Name { get; private set; }

		public string Description { get; private set; }

		public Guid ProviderId { get; private set; }

		public string ProviderName { get; private set; }

		public string Namespace { get; private set; }

		public bool IsModelable { get; private set; }
	}
}
