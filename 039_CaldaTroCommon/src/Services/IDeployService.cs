/*
 * Declares the contracts for deployment and the pieces it is given: part providers that produce a
 * Manifest for a model or for a list of objects, a UI variant of a provider that also supplies a
 * Windows Forms configuration page, and host configurations identified only by a Guid. The service
 * receives providers, host configurations, a command factory and a KBModel through separate calls.
 * It then deploys either with no arguments or from one GxModel to another. The interface itself
 * fixes no order between these calls.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Compilers;
using Jalnora.Architecture.Common.Deployment;
using Jalnora.Architecture.Common.CodeSigning;
using CaldaTro.Common.Entities;
using Jalnora.Common.Framework.Organizations;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Collections;
using System.Runtime.CompilerServices;
using System.CodeDom;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using Jalnora.Common.Util;

namespace CaldaTro.Common.Services
{
	public interface IDeployService
    {
        void AddPartProvider(IDeployPartProvider deployPartProvider);
        void AddHostConfiguration(IHostConfiguration hostConfiguration);
        void SetCommandFactory(IDeployCommandFactory factory);
		void SetModel(KBModel model);
        void Deploy();
        void Deploy(GxModel from, GxModel to);
    }

    public interface IDeployPartProvider
    {
        Guid Id { get; }
        /// <summary>
        /// IsEnabled and the first GetManifest both take a GxModel, so a caller can check a
        /// provider before asking it for a manifest.
        /// </summary>
        bool IsEnabled(GxModel model);
        Manifest GetManifest(GxModel model);
		Manifest GetManifest(Jalnora.Architecture.Common.Objects.KBModel model, List<Jalnora.Architecture.Common.Objects.KBObject> objects, string targetPath);
		/// <summary>
		/// Same as the overload above, with an extra startUpObject name.
		/// </summary>
		Manifest GetManifest(Jalnora.Architecture.Common.Objects.KBModel model, List<Jalnora.Architecture.Common.Objects.KBObject> objects, string targetPath, string startUpObject);
    }

    public interface IDeployPartProviderUI : IDeployPartProvider
    {
        System.Windows.Forms.Control GetConfigurationPage(GxModel model);
    }

    public interface IHostConfiguration
    {
        Guid Id { get; }
    }

}
