namespace Jalnora.Common.Helpers.Globalization
{
    /// <summary>
    /// Represents basic country info
    /// </summary>
    public class CountryInfo
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the <see cref="CountryInfo"/> ISO code.
        /// </summary>
        /// <value>
        /// The ISO code.
        /// </value>
        public string IsoCode { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CountryInfo"/> class.
        /// </summary>
        /// <param name="name">The <see cref="CountryInfo"/> name.</param>
        /// <param name="code">The <see cref="CountryInfo"/> code.</param>
        public CountryInfo(string name, string code)
        {
            // Both values are stored as given and cannot be changed after construction.
            Name = name;
            IsoCode = code;
        }
    }
}
