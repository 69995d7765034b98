namespace Jalnora.Common.Helpers.Hierarchy
{
    /// <summary>
    /// Data object for the root of a built hierarchy. It carries only the hierarchy name.
    /// </summary>
    public class RootElement 
    {
        /// <summary>
        /// The name.
        /// </summary>
        private string name;

        /// <summary>
        /// Gets or sets the root name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RootElement"/> class.
        /// </summary>
        /// <param name="name">The root name.</param>
        public RootElement(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RootElement"/> class.
        /// </summary>
        public RootElement()
        {
        }
    }
}
