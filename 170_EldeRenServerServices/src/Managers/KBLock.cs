using System;
using System.Collections.Generic;
using EldeRen.Server.Contracts;
using EldeRen.Server.Services.Resources;

namespace EldeRen.Server.Services.Managers
{
	/// <summary>
	/// This class represent a lock on a Knowledge Base.
	/// </summary>
	public class KBLock
	{
		#region Actions

		/// <summary>
		/// This class defines a locking action.
		/// </summary>
		public class LockingAction
		{
			#region Constructor

			/// <summary>
			/// A null or empty name is rejected, because Equals, GetHashCode and Exclusions
			/// matching all depend on Name.
			/// </summary>
			public LockingAction(String name)
			{
				if (String.IsNullOrEmpty(name))
				{
					throw new ArgumentNullException("name");
				}

				Name = name;
				Exclusions = new List<string>();
			}

			#endregion

			#region Properties

			/// <summary>
			/// Gets the name.
			/// </summary>
			/// <value>
			/// The name.
			/// </value>
			public String Name
			{
				get;
				private set;
			}


			/// <summary>
			/// Gets or sets the description.
			/// </summary>
			/// <value>
			/// The description.
			/// </value>
			public String Description { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is server exclusive.
			/// </summary>
			/// <value>
			/// <c>true</c> if this instance is server exclusive; otherwise, <c>false</c>.
			/// </value>
			public Boolean IsServerExclusive { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is KB exclusive.
			/// </summary>
			/// <value>
			/// <c>true</c> if this instance is KB exclusive; otherwise, <c>false</c>.
			/// </value>
			public Boolean IsKBExclusive { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is version exclusive.
			/// </summary>
			/// <value>
			/// <c>true</c> if this instance is version exclusive; otherwise, <c>false</c>.
			/// </value>
			public Boolean IsVersionExclusive { get; set; }

			/// <summary>
			/// Gets or sets the exclusions.
			/// </summary>
			/// <value>
			/// The exclusions.
			/// </value>
			public List<String> Exclusions { get; set; }

			#endregion

			#region Interface<IEquatable<KBLock.LockingAction>>

			public override int GetHashCode()
			{
				return this.Name.GetHashCode();
			}

			/// <summary>
			/// Equality is by Name alone, so CommitAction and CommitWithKBPropertiesAction compare
			/// as equal even though their flags differ.
			/// </summary>
			public override bool Equals(object obj)
			{
				LockingAction other = obj as LockingAction;
				return other != null && this.Name == other.Name;
			}

			#endregion
		}
		#endregion

		#region Constants

#pragma warning disable 1591
		public const String COMMIT = "Commit";
		public const String UPDATE = "Update";
		public const String CHECKOUT = "Checkout";
		public const String PUBLISH = "Publish";
		public const String GETVERSION = "GetVersions";
		public const String GETOBJECT = "GetObject";
		public const String CHECKKB = "CheckKB";
		public const String REVISION = "GetRevisions";
		public const String CHECKVERSION = "Version";
		public const String LOCK = "LockObject";
		public const String NEWVERSION = "NewVersion";
#pragma warning restore 1591

		#endregion

		#region Properties

		public String KBAlias { get; set; }
		public String VersionName { get; set; }
		public String UserName { get; set; }
		public Guid ClientInstance { get; set; }
		public LockingAction Action { get; set; }

		/// <summary>
		/// Only the two permissions in this switch map to an action; every other permission returns
		/// null.
		/// </summary>
		public static LockingAction GetLockingAction(String permission)
		{
			switch (permission)
			{
				// This string must match the permission name exactly as callers pass it, character
				// for character.
				case "KnowledgeBase.Commmit": 
				case "KnowledgeBase.Commit":
					return CommitAction;
				case "KnowledgeBase.Update":
					return UpdateAction;
			}

			return null;
		}

		/// <summary>
		/// Each getter builds a new instance, so changing Exclusions on one result has no effect on
		/// any other.
		/// </summary>
		public static LockingAction CommitAction
		{
			get
			{
				return new LockingAction(COMMIT)
				{
					Description = Messages.CommitDescription,
					IsVersionExclusive = true,
					IsKBExclusive = false,
					IsServerExclusive = false,
				};
			}
		}

		/// <summary>
		/// Shares the COMMIT name, but is also KB-exclusive, so it conflicts with every other lock
		/// on the same KB.
		/// </summary>
		public static LockingAction CommitWithKBPropertiesAction
		{
			get
			{
				return new LockingAction(COMMIT)
				{
					Description = Messages.CommitDescription,
					IsVersionExclusive = true,
					IsKBExclusive = true,
					IsServerExclusive = false,
				};
			}
		}

		public static LockingAction UpdateAction
		{
			get
			{
				return new LockingAction(UPDATE)
				{
					Description = Messages.UpdateDescription,
					IsVersionExclusive = false,
					IsKBExclusive = false,
					IsServerExclusive = false,
				};
			}
		}
		public static LockingAction GetObjectAction
		{
			get
			{
				return new LockingAction(GETOBJECT)
				{
					Description = Messages.GetObject,
					IsVersionExclusive = false,
					IsKBExclusive = false,
					IsServerExclusive = false,
				};
			}
		}
		public static LockingAction CheckoutAction
		{
			get
			{
				return new LockingAction(CHECKOUT)
				{
					Description = Messages.CheckoutDescription,
					IsVersionExclusive = false,
					IsKBExclusive = false,
					IsServerExclusive = false,
				};
			}
		}

		public static LockingAction NewVersionAction
		{
			get
			{
				return new LockingAction(NEWVERSION)
				{
					Description = Messages.NewVersion,
					IsVersionExclusive = true,
					IsKBExclusive = false,
					IsServerExclusive = false,
				};
			}
		}

		/// <summary>
		/// IsVersionExclusive is left false here and is not set.
		/// </summary>
		public static LockingAction PublishAction
		{
			get
			{
				return new LockingAction(PUBLISH)
				{
					Description = Messages.PublishDescription,
					IsKBExclusive = true,
					IsServerExclusive = false,
				};
			}
		}

		public static LockingAction GetVersionsAction
		{
			get
			{
				return new LockingAction(GETVERSION)
				{
					Description = Messages.GetVersionDescription,
					IsVersionExclusive = false,
					IsKBExclusive = false,
					IsServerExclusive = false,
				};
			}
		}

		public static LockingAction GetCheckKBAction
		{
			get
			{
				return new LockingAction(CHECKKB)
				{
					Description = Messages.CheckKBDescription,
					IsKBExclusive = true,
					IsServerExclusive = false,
				};
			}
		}

		public static LockingAction GetRevisionsAction
		{
			get
			{
				return new LockingAction(REVISION)
				{
					Description = Messages.GetRevisionsDescription,
					IsVersionExclusive = false,
					IsKBExclusive = false,
					IsServerExclusive = false,
				};
			}
		}

		public static LockingAction GetCheckVersionAction
		{
			get
			{
				return new LockingAction(CHECKVERSION)
				{
					Description = Messages.CheckVersionDescription,
					IsKBExclusive = false,
					IsVersionExclusive = false,
					IsServerExclusive = false,
				};
			}
		}

		public static LockingAction LockAction
		{
			get
			{
				return new LockingAction(LOCK)
				{
					Description = Messages.Lock,
					IsVersionExclusive = true,
					IsKBExclusive = false,
					IsServerExclusive = false,
				};
			}
		}

		#endregion
	}
}
