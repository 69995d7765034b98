/*
 * Event arguments that report the outcome for one knowledge-base entity: display name, type id,
 * key, status, a Cancel flag and a message sink. Every public constructor funnels into the one
 * taking an EntityStatus, name and type. The Entity overloads derive the name from the entity, and
 * the KBObjectStatus overload first maps that status through ToEntityStatus. Output is created on
 * first read when none was supplied.
 */
using System;

using Jalnora.Udm.Framework;
using Jalnora.Common.Events;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	public class EntityStatusArgs : KBEventArgs, ICancelEventArgs
	{
		public EntityStatusArgs(KnowledgeBase kb, EntityStatus status, Entity entity) :
			this(kb, status, entity, null)
		{ }

		/// <summary>
		/// Name and Type are taken from the entity before the chained constructor runs. Key is set
		/// only here, so the other constructors leave it at its default.
		/// </summary>
		public EntityStatusArgs(KnowledgeBase kb, EntityStatus status, Entity entity, IOutputMessages output) :
			this(kb, status, GetName(entity), entity.Type, output)
		{
			this.Key = entity.Key;
		}

		/// <summary>
		/// The status of an object as the import and export report it.
		/// </summary>
		public EntityStatusArgs(KnowledgeBase kb, KBObjectStatus status, string entityName, Guid entityType, IOutputMessages output)
			: this(kb, ToEntityStatus(status), entityName, entityType, output)
		{
		}

		/// <summary>
		/// Folds the import/export statuses into four outcomes. Successful, OK, Valid, Imported,
		/// Inserted and New become Successful; Updated stays Updated; Error, Invalid and Missing
		/// become Error; both warning kinds become Warning. Anything else maps to Unknown.
		/// </summary>
		private static EntityStatus ToEntityStatus(KBObjectStatus status)
		{
			switch (status)
			{
				case KBObjectStatus.Successful:
				case KBObjectStatus.OK:
				case KBObjectStatus.Valid:
				case KBObjectStatus.Imported:
				case KBObjectStatus.Inserted:
				case KBObjectStatus.New:
					return EntityStatus.Successful;
				case KBObjectStatus.Updated:
					return EntityStatus.Updated;
				case KBObjectStatus.Error:
				case KBObjectStatus.Invalid:
				case KBObjectStatus.Missing:
					return EntityStatus.Error;
				case KBObjectStatus.Warning:
				case KBObjectStatus.GenerationWarning:
					return EntityStatus.Warning;
				default:
					return EntityStatus.Unknown;
			}
		}

		/// <summary>
		/// Output may be null here because the Output getter supplies an instance on demand.
		/// </summary>
		public EntityStatusArgs(KnowledgeBase kb, EntityStatus status, string entityName, Guid entityType, IOutputMessages output)
			: base(kb)
		{
			this.Status = status;
			this.Name = entityName;
			this.Type = entityType;
			this.Output = output;
		}

		/// <summary>
		/// An entity implementing IDescriptive is shown by its Description; any other entity is
		/// shown by its Name.
		/// </summary>
		private static string GetName(Entity entity)
		{
			IDescriptive descriptive = entity as IDescriptive;
			if (descriptive != null)
				return descriptive.Description;
			else
				return entity.Name;
		}

		public string Name { get; protected set; }
		public Guid Type { get; protected set; }
		public EntityKey Key { get; protected set; }
		public EntityStatus Status { get; set; }
		public bool Cancel { get; set; }

		IOutputMessages _output = null;

		public IOutputMessages Output
		{
			// Creates an OutputMessages on first read, so this getter does not return null.
			// Assigning null just makes the next read create a fresh one.
			get
			{
				if (_output == null)
					_output = new OutputMessages();

				return _output;
			}
			set { _output = value; }
		}
	}
}
