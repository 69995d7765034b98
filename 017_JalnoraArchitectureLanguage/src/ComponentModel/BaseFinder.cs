using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Architecture.Language.ComponentModel
{
    /// <summary>
    /// Base class for all finders.
    /// </summary>
    public abstract class BaseFinder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseFinder"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        public BaseFinder(ParserInfo info)
        {
            // Stored as given, with no null check; the private setter means it is only assigned
            // here, so every finder keeps the context it was built with.
            this.Info = info;
        }

        /// <summary>
        /// Gets the info.
        /// </summary>
        /// <value>The info.</value>
        public ParserInfo Info { get; private set; }
    }
}
