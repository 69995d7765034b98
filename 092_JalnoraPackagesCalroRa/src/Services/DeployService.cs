/*
 * Gathers deployment parts from registered providers into one manifest, writes it as XML and runs
 * the deploy command built from it. Callers register providers and host configurations, set the
 * model and the command factory, and then call Deploy. The model must be set before Deploy,
 * because Deploy wraps it in a GxModel. Providers are keyed by their Id, and the whole-model
 * provider is added on the first Deploy when no provider with its Id is registered.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Deployment;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Commands.Deploy;
using CaldaTro.Common.Services;
using Jalnora.Library.BL;
using Jalnora.Common.Helpers;
using System.Xml.Serialization;
using System.IO;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Web;
using Jalnora.CommonI;
using Jalnora.Common.Web;
using System.Xml.Xsl;
using Jalnora.Packages.CalroRa.Services.Deploy;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Packages.CalroRa.Services
{
    //Here goes all stuff related to Manifest Generation,
    //deploy and deploypackagecreation.

    public class DeployService : AbstractService, IDeployService
    {      
        public DeployService() { }

        public override Guid Id
        {
            get { return CalroRaServicesGuid.SDeployService; }
        }

        private IDeployCommandFactory m_CommandFactory;
        public IDeployCommandFactory CommandFactory
        {
            get { return m_CommandFactory; }
            set { m_CommandFactory = value; }
        }

        /// <summary>
        /// Keyed by each provider's or configuration's Id, so registering a second one with the
        /// same Id replaces the earlier one instead of adding it.
        /// </summary>
        Dictionary<Guid, IDeployPartProvider> m_Providers = new Dictionary<Guid, IDeployPartProvider>();
        Dictionary<Guid, IHostConfiguration> m_Configurations = new Dictionary<Guid, IHostConfiguration>();
        

        #region IDeployService Members

        public void AddPartProvider(IDeployPartProvider deployPartProvider)
        {
            if (deployPartProvider == null)
                throw new ArgumentNullException("deployPartProvider");
            m_Providers[deployPartProvider.Id] = deployPartProvider;
        }

        public void AddHostConfiguration(IHostConfiguration hostConfiguration)
        {
            if (hostConfiguration == null)
                throw new ArgumentNullException("hostConfiguration");
            m_Configurations[hostConfiguration.Id] = hostConfiguration;
        }

        public void Deploy()
        {
            Manifest man = new Manifest();

            GxModel model = new GxModel(m_model);

            // Added only when missing, so a custom provider registered under the same Guid takes
            // the place of the whole-model one.
            if (!m_Providers.ContainsKey(FullKBDeployPartProvider.Guid))
            {
                m_Providers.Add(FullKBDeployPartProvider.Guid, new FullKBDeployPartProvider());
            }

            foreach (var item in m_Providers.Values)
            {
                // Disabled providers contribute nothing; each enabled one's manifest is merged
                // into the one being built.
                if (item.IsEnabled(model))
                {
                    man.Merge(item.GetManifest(model));
                }
            }

            // Deploy stops here when no enabled provider contributed any item.
            if(man == null || man.Items.Count == 0)
            {
                throw new Exception("No items found");
            }

            // A new ApplicationGuid is made on every call, so two deploys of the same knowledge
            // base get different ids.
            man.ApplicationGuid = Guid.NewGuid();
            man.ApplicationName = model.Model.KB.Name;
            // Uses TargetFullPath, not the web target used for Manifest.xml; for example, a target
            // of C:\Out and a knowledge base named Sales give C:\Out\Deploy\Sales.opc.
            man.Path = Path.Combine(model.TargetFullPath + @"\Deploy", model.Model.KB.Name + ".opc");
            // The manifest is written before the command runs, so the file is on disk even if the
            // command fails.
            SerializeManifest(man, model);

            IGxCommand cmd = DeployStrategyManager.Strategy.Create(null, m_CommandFactory, man);
          
            cmd.Do();
        }

        private static void SerializeManifest(Manifest man, GxModel model)
        {
            // Any existing Manifest.xml in the web target folder is deleted first and then created
            // anew.
            string path = Path.Combine(model.WebTargetFullPath, "Manifest.xml");
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Manifest));
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                serializer.Serialize(fs, man);
            }
        }


        public void Deploy(GxModel from, GxModel to)
        {
            //Not used for this deploy service
            throw new NotSupportedException();
        }

        /// <summary>
        /// Same effect as assigning the CommandFactory property.
        /// </summary>
        public void SetCommandFactory(IDeployCommandFactory factory)
        {
            CommandFactory = factory;           
        }

        KBModel m_model;
        public void SetModel(KBModel model)
        {
            m_model = model;
        }

        #endregion
    }
}
