/*
 * Holds the settings needed to package and deploy an application to Azure: application identity,
 * package path, storage account, subscription, service, slot, instance count and VM size. It also
 * keeps a Manifest in step with the application name and version. Every setting is virtual, so
 * subclasses can supply their own values.
 */
using System;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Services.Deployment;

namespace Jalnora.Architecture.Common.Deployment
{
  public abstract class AzureDeployData
  {
    private Manifest m_manifest;

    public AzureDeployData()
    {
      m_manifest = new Manifest();
    }

    public AzureDeployData(Manifest manifest)
    {
      Manifest = manifest;
    }

    /// <summary>
    /// XmlIgnore keeps the manifest out of this object's own XML.
    /// </summary>
    [XmlIgnore]
    public Manifest Manifest
    {
      get { return m_manifest; }
      // Each assignment stamps the manifest with whatever ApplicationName and ApplicationVersion
      // return at that moment and with a fresh random ApplicationGuid. Later changes to the name
      // or version do not reach the manifest until it is assigned again.
      set
      {
        m_manifest = value;
        m_manifest.ApplicationName = ApplicationName;
        m_manifest.ApplicationVersion = ApplicationVersion;
        m_manifest.ApplicationGuid = Guid.NewGuid();
      }
    }

    public virtual string ApplicationName { get; set; }

    public virtual string ApplicationVersion { get; set; }

    public virtual string OPCPath { get; set; }

    // Deployment service properties

    public virtual string StorageAccount { get; set; }

    public virtual string StorageKey { get; set; }

    public virtual string StorageContainer { get; set; }

    public virtual string SubscriptionId { get; set; }

    public virtual string CertPath { get; set; }

    public virtual string ServiceName { get; set; }

    public virtual string Label { get; set; }

    public virtual string DeploymentName { get; set; }

    public virtual bool DoNotDeploy { get; set; }

    public virtual AzureConstants.DeploymentSlot DeploymentSlot { get; set; }

    public virtual int InstanceCount { get; set; }

    public virtual AzureConstants.VMSize VMSize { get; set; }
  }
}
