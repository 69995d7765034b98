/*
 * Holds one GxEnvironment reference that callers read and replace through the Environment
 * property.
 */
using System;
using Jalnora.Common.Eventing;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Objects
{
    public class ModelFacade
    {
        /// <summary>
        /// Starts as null; the Environment setter stores any value, including null, without checks.
        /// </summary>
        private GxEnvironment environment;

        public GxEnvironment Environment
        {
            get { return environment; }
            set { environment = value; }
        }

        public ModelFacade(KBModel modelKey)
        {

        }
    }
}
