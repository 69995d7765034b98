/*
 * Describes a deployment package as XML: the application name, version, Guid and startup object as
 * attributes, plus lists of file and directory items, references and typed configuration
 * properties. GetStream serializes the whole manifest into memory for a reader. Merge folds a
 * second manifest's lists and identity into this one.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Jalnora.Architecture.Common.Deployment
{

  public class Manifest
  {

    public Manifest()
    {
      Items = new Items();
      References = new References();
      Configuration = new PropertiesConfiguration();
    }

    public PropertiesConfiguration Configuration { get; set; }

    /// <summary>Manifest file name, not section.</summary>
    [XmlIgnore]
    public string Path { get; set; }

    [DisplayName("Name")]
    [XmlAttribute]
    public string ApplicationName { get; set; }

    [DisplayName("Version")]
    [XmlAttribute]
    public string ApplicationVersion { get; set; }

    [XmlAttribute]
    public Guid ApplicationGuid { get; set; }

    [XmlAttribute]
    public string StartupObject { get; set; }

    /// <summary>
    /// Inside the list, DeploymentFile entries are written as "Files" elements and
    /// DeploymentDirectory entries as "Directories", so the serializer can rebuild the right
    /// subclass on read.
    /// </summary>
    [XmlArrayItem("Files", typeof(DeploymentFile))]
    [XmlArrayItem("Directories", typeof(DeploymentDirectory))]
    public Items Items { get; set; }

    [XmlArrayItem("Files", typeof(DeploymentFile))]
    [XmlArrayItem("Directories", typeof(DeploymentDirectory))]
    public References References { get; set; }

    public Stream GetStream()
    {
      XmlSerializer serializer = new XmlSerializer(typeof(Manifest));

      // The stream is returned open, and the caller reads and disposes it.
      MemoryStream stream = new MemoryStream();

      serializer.Serialize(stream, this);
      // Rewind after writing; otherwise a reader would start at the end and see no data.
      stream.Position = 0;

      return stream;
    }

    public void Merge(Manifest other)
    {
      // A null manifest leaves this one unchanged.
      if (other == null)
        return;

      // Items and references are appended without a duplicate check, so merging the same manifest
      // twice lists each item twice.
      foreach(Item packageItem in other.Items)
      {
        Items.Add(packageItem);
      }
      foreach(Item packageReference in other.References)
      {
        References.Add(packageReference);
      }

      // The other manifest's identity then replaces this one's outright, null or empty values
      // included.
      ApplicationName = other.ApplicationName;
      ApplicationGuid = other.ApplicationGuid;
      ApplicationVersion = other.ApplicationVersion;
      StartupObject = other.StartupObject;
    }
  }

  public class Items : System.Collections.Generic.List<Item>
  {
  }

  public class References : System.Collections.Generic.List<Item>
  {
  }

  public class DeploymentFile : Item
  {
    /// <summary>
    /// Kind is fixed by the subclass, so it is not written to XML.
    /// </summary>
    [XmlIgnore]
    public override ItemKind Kind
    {
      get { return ItemKind.File; }
    }

    public DeploymentFile()
    {
    }

    public DeploymentFile(string pattern)
    {
      Name = pattern;
    }
  }

  public class DeploymentDirectory : Item
  {
    [XmlIgnore]
    public override ItemKind Kind
    {
      get { return ItemKind.Directory; }
    }

    public DeploymentDirectory()
    {

    }

    public DeploymentDirectory(string pattern)
    {
      Name = pattern;
    }
  }
  public class PropertiesConfiguration
  {
    /// <summary>
    /// Each entry is written as a "Property" element with Name and Type attributes and its Value as
    /// a child element.
    /// </summary>
    [XmlArrayItem("Property")]
    public System.Collections.Generic.List<ConfigurationProperty> Properties = new System.Collections.Generic.List<ConfigurationProperty>();
  }

  public class ConfigurationProperty
  {

    [XmlAttribute]
    public string Name { get; set; }

    [XmlAttribute]
    public string Type { get; set; }

    public string Value { get; set; }
  }
}
