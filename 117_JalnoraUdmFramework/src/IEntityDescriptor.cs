using System;

namespace Jalnora.Udm.Framework
{
    /// <summary>
    /// Lighter implementation of <see cref="Entity"/>, because we don't need to keep it in memory. It can be used for categories,
    /// or as a description of an entity that is in another KB (therefore it is external to the current one)
    /// </summary>
    public interface IEntityDescriptor
	{
		/// <summary>
		/// Identifies an entity that may live in another knowledge base, so it is not loaded as a
		/// full Entity.
		/// </summary>
		System.Guid Id
		{
			get;
		}

		string Name
		{
			get;
		}

		string Description
		{
			get;
		}

        /// <summary>
        /// Provider id and name describe which provider owns the described entity.
        /// </summary>
        System.Guid ProviderId
        {
            get;
        }
        string ProviderName
        {
            get;
        }
    }
}
