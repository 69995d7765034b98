using Jalnora.Architecture.UI.Framework.Language;
using System;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    ///<summary>
    /// Extends the <see cref="IObjectPartTypeProvider"/> with supporting languages
    /// </summary>
    public interface IObjectPartTypeProviderUI : Common.Packages.IObjectPartTypeProvider
    {    
        /// <summary>
        /// Determines the partType is a part of programing language
        /// </summary>
        /// <param name="partType">The current part type to check for</param>
        bool SupportLanguageFor(Guid partType);

        /// <summary>
        /// Returns language info given an objType and partType.
        /// </summary>
        ILanguageInfo GetLanguageInfo(Guid objType, Guid partType);

        /// <summary>
        /// Returns a config initializer for a specific partType.
        /// </summary>
        ILanguageConfigInitializer GetLanguageConfigInitializer(Guid partType);
    }
}
