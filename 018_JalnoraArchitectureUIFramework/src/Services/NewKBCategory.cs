namespace Jalnora.Architecture.UI.Framework.Services
{
    /// <summary>
    /// Clase que representa una categoria que puede ser creada en el cuadro de dialogo
    /// de nuevo objeto / nueva especie.
    /// </summary>
    public class NewKBCategory
    {
        public NewKBCategory(string group, string name, string description)
            : this(group, name)
        {
            Description = description;
        }

        public NewKBCategory(string group, string name)
        {
            Group = group;
            Name = name;
        }

        public string Group { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        /// <summary>
        /// Equality uses Group and Name only; Description is ignored, so entries differing only in
        /// description compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            NewKBCategory other = obj as NewKBCategory;
            if (other == null)
                return false;

            return this.Group == other.Group && this.Name == other.Name;
        }

        /// <summary>
        /// Hashes the same two fields Equals compares; Group and Name must be non-null here.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.Group.GetHashCode() * 31 + this.Name.GetHashCode());
        }
    }
}
