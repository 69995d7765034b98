using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System;

namespace Jalnora.Patterns.Dashboard.Resolvers
{
    # region PatternAttribute'IsMain'

    /// <summary>
    /// IsMain always defaults to false.
    /// </summary>
    internal sealed class PATTERNIsMainResolver : ResolverBase, IDefaultResolver
    {
        /// <summary>
        /// Método que resuelve el valor dinérmico desde IDefaultResolver 'IsMain'.
        /// Siempre 'false' para los items no principales.
        /// </summary>
        /// <param name="propertyBag">property</param>
        /// <param name="value">value</param>
        /// <returns>true o false</returns>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    # endregion

    # region PatternAttribute'Signatures'

    /// <summary>
    /// Signatures defaults to an empty string and is always read-only and hidden.
    /// </summary>
    internal sealed class PATTERNSignaturesResolver : ResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        /// <summary>
        /// Método que resuelve el valor dinérmico desde <see cref="IDefaultResolver"/> 'Signatures'.
        /// </summary>
        /// <param name="propertyBag"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = string.Empty;
            return true;
        }

        /// <summary>
        /// Método que resuelve si la propiedad es solo-lectura.
        /// </summary>
        /// <param name="propertyBag"></param>
        /// <returns></returns>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        /// <summary>
        /// Método que resuelve si es visible.
        /// </summary>
        /// <param name="propertyBag"></param>
        /// <returns></returns>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    # endregion

    # region PatternAttribute'IsPrompt'

    /// <summary>
    /// IsPrompt defaults to false and is always hidden.
    /// </summary>
    internal sealed class PATTERNIsPromptResolver : ResolverBase, IDefaultResolver, IVisibleResolver
    {
        /// <summary>
        /// Método que resuelve el valor dinérmico desde IDefaultResolver 'IsPrompt'.
        /// </summary>
        /// <param name="propertyBag">property</param>
        /// <param name="value">value</param>
        /// <returns>true o false</returns>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        /// <summary>
        /// Método que resuelve si la propiedad es visible.
        /// (IVisibleResolver)
        /// </summary>
        /// <param name="propertyBag">propertyBag</param>
        /// <returns>True si la propiedad es visible.</returns>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    # endregion

    # region PatternAttribute'IsUserPrompt'

    /// <summary>
    /// Clase que se encarga del manejo del atributo 'IsUserPrompt'.
    /// </summary>
    internal sealed class PATTERNIsUserPromptResolver : ResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        /// <summary>
        /// Método que resuelve el valor dinérmico desde IDefaultResolver 'IsUserPrompt'.
        /// </summary>
        /// <param name="propertyBag">property</param>
        /// <param name="value">value</param>
        /// <returns>true o false</returns>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        /// <summary>
        /// Método que resuelve si la propiedad es solo-lectura.
        /// </summary>
        /// <param name="propertyBag"></param>
        /// <returns></returns>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        /// <summary>
        /// Método que resuelve si la propiedad es visible.
        /// (IVisibleResolver)
        /// </summary>
        /// <param name="propertyBag">propertyBag</param>
        /// <returns>True si la propiedad es visible.</returns>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Visible only when IsPrompt is not false; it depends on IsPrompt so that it is
            // reevaluated when IsPrompt changes.
            if (base.TypedCompare<Boolean>(propertyBag, "IsPrompt", false) == 0) return false;
            return true;
        }

        private static string[] m_dependencies = { "IsPrompt" };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    # endregion

    # region PatternAttribute'PMPTAssocTable'

    /// <summary>
    /// Always read-only; it applies only while IsPrompt is true.
    /// </summary>
    internal sealed class PATTERNPMPTAssocTableResolver : ResolverBase, IReadOnlyResolver, IApplyResolver
    {
        /// <summary>
        /// Método que resuelve si la propiedad es solo-lectura.
        /// </summary>
        /// <param name="propertyBag"></param>
        /// <returns></returns>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        /// <summary>
        /// Método que resuelve si la propiedad es aplicable. Cuando es aplicable puede ser editada.
        /// (IApplyResolver)
        /// </summary>
        /// <param name="propertyBag">propertyBag</param>
        /// <returns>True si el pattern es aplicable.</returns>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (base.TypedCompare<Boolean>(propertyBag, "IsPrompt", true) == 0)
                return true;

            return false;
        }

        private static string[] m_dependencies = { "IsPrompt" };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    # endregion
}
