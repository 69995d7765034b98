using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Udm.Framework.References
{
    /// <summary>
    /// Plain int constants rather than an enum, so providers can pass other link type values.
    /// </summary>
    public sealed class LinkType
    {
        /// <summary>
        /// A model is using an object.
        /// </summary>
        public const int UsedObject = 1;
        /// <summary>
        /// A model is a parent if another.
        /// </summary>
        public const int Parent = 2;
        /// <summary>
        /// A model is a type of the other entity
        /// </summary>
        public const int Category = 3;

        public const int UsedEntity = 4;

        /// <summary>
        /// An object calls another.
        /// </summary>
        public const int Call = 5;

        /// <summary>
        /// A usage link (as opposed to a composition), the name the export's dependency walk uses.
        /// </summary>
        public const int Link = UsedObject;
    }
    /// <summary>
    /// A reference from one <see cref="EntityKey"/> to another (which is usually external).
	/// The <see cref="ReferenceType"/> determines the ways of breaking the reference (3 types),
	/// the <see cref="LinkType"/> tells us whether it is a usage reference, a parent reference, etc,
	/// and the <see cref="LinkTypeInfo"/> is an arbitrary value that the provider can set to the reference, so the
	/// provider can use it for its own custom implementation (like we use the group name for dimensions, so the model is
	/// using that dimension for the specified group).
    /// </summary>
    public class EntityReference
    {
		EntityKey from;
		EntityKey to;
		Model model;
        int linkType;
        string linkTypeInfo;
		ReferenceType referenceType;

		/// <summary>
		/// A hard reference of the given link type.
		/// </summary>
		public EntityReference(Model model, EntityKey from, EntityKey to, int linkType)
			: this(model, from, to, linkType, ReferenceType.Hard)
		{
		}

		public EntityReference(Model model, EntityKey from, EntityKey to, int linkType, ReferenceType referenceType)
		{
			this.model = model;
			this.from = from;
			this.to = to;
			this.linkType = linkType;
			this.referenceType = referenceType;
		}

        /// <summary>
        /// A hard reference with provider information.
        /// </summary>
        public EntityReference(Model model, EntityKey from, EntityKey to, int linkType, string linkTypeInfo):this(model, from, to, linkType, linkTypeInfo, ReferenceType.Hard)
        {
        }

        public EntityReference(Model model, EntityKey from, EntityKey to, int linkType, string linkTypeInfo, ReferenceType referenceType):this(model, from, to, linkType, referenceType)
        {
            this.linkTypeInfo = linkTypeInfo;
        }

		/// <summary>
		/// A reference of the given type to the target of <paramref name="to"/>, whose source
		/// (<see cref="From"/>) is set later.
		/// </summary>
		public EntityReference(ReferenceType referenceType, EntityReferenceTo to): this(null, null, to.To, to.LinkType, to.LinkTypeInfo, referenceType)
		{
		}

		public EntityReference(Model model, EntityKey from, EntityReferenceTo to): this(model, from, to.To, to.LinkType, to.ReferenceType)
		{
		}

		/// <summary>
		/// Unlike the constructor taking a model and key, this one keeps LinkTypeInfo from the
		/// target.
		/// </summary>
		internal EntityReference(Entity from, EntityReferenceTo refTo): this(from.Model, from.Key, refTo.To, refTo.LinkType, refTo.LinkTypeInfo, refTo.ReferenceType)
		{
		}

		/// <summary>
		/// The stored reference type integer is cast directly, so its values must match
		/// ReferenceType.
		/// </summary>
		internal EntityReference(Model model, IModelCrossReference udmReference): this(model, model.KB.FromUdmKey(udmReference.FromEntityKey), model.KB.FromUdmKey(udmReference.ToEntityKey), udmReference.LinkType, udmReference.LinkTypeInfo, (ReferenceType)udmReference.ReferenceType)
		{
		}

		/// <summary>
		/// Gets or sets the cross reference model
		/// </summary>
		public Model Model
		{
			get { return model; }
			set { this.model= value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="EntityKey"/> this entry belongs to. That is a cross reference from which
		/// we want to query.
		/// </summary>
		public EntityKey From
		{
			get { return from; }
			set { from = value; }
		}

		/// <summary>
		/// Gets the entity that is pointed by the 'from' field
		/// </summary>
		public EntityKey To
		{
			get { return to; }
		}

		/// <summary>
		/// Gets the link type to know which kind of reference is it (category, usage, parent)
		/// </summary>
		public int LinkType
		{
            get { return linkType; }
        }

        /// <summary>
        /// Gets or sets a provider defined value for this reference
        /// </summary>
        public string LinkTypeInfo
        {
            get { return linkTypeInfo; }
            set { linkTypeInfo= value; }
        }

        /// <summary>
        /// Gets or sets the reference type
        /// </summary>
        public ReferenceType ReferenceType
        {
            get { return referenceType; }
            set { referenceType = value; }
        }

		internal static ModelCrossReferenceKey ToUdmReferenceKey(EntityReference reference)
		{
			// The key is built with To before From and a trailing zero; LinkTypeInfo and
			// ReferenceType are not part of it.
			return new ModelCrossReferenceKey(new UdmModelKey(reference.model.KB.Location, reference.Model.Id), reference.Model.KB.ToUdmKey(reference.To), reference.Model.KB.ToUdmKey(reference.From), reference.LinkType, 0);
		}

        /// <summary>
        /// Checks if the stored cross reference is weak, weak means we can remove it and the reference still work (in a law).
        /// </summary>
        public bool IsWeak()
        {
			// A self reference counts as weak even when Hard, since removing it breaks nothing
			// else.
			return ReferenceType != ReferenceType.Hard || From == To;
        }

		public bool IsExternal()
		{
			// Relies on enum order: WeakExternal is 2, so None at -1, Weak and Hard are not
			// external.
			return (int)ReferenceType >= (int)ReferenceType.WeakExternal;
		}

		internal static ReferenceType Hardest(EntityReference first, EntityReference second)
		{
			return Hardest(first.ReferenceType, second.ReferenceType);
		}

		internal static ReferenceType Hardest(ReferenceType first, ReferenceType second)
		{
			// Hard wins over anything; two Weak stay Weak; any other mix, including None, yields
			// WeakExternal. Example: Weak with WeakExternal gives WeakExternal.
			if (first == ReferenceType.Hard || second == ReferenceType.Hard)
				return ReferenceType.Hard;
			else if (first == ReferenceType.Weak && second == ReferenceType.Weak)
				return ReferenceType.Weak;
			else
				return ReferenceType.WeakExternal;
		}
	}

}
