/*
 * Base attribute for descriptors: it carries a name, an id, a type, an owning package and an
 * optional icon resource, and derives display data from them on demand. Description falls back to
 * a formatted form of Name. HelpString, Icon and Bitmap are each loaded from the resource assembly
 * on first read and cached in their fields. The icon resource string takes the form "base name,
 * resource name".
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Resources;
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace Jalnora.Architecture.Common.Descriptors
{
  public abstract class BaseDescriptor : Attribute
  {
    private Type m_Type;
    private readonly string m_Name;
    private string m_Description;
    private IGxPackage m_Package;

    private string m_HelpString;
    private readonly string m_IconResource;

    private Assembly m_ResourceAssembly;
    private Icon m_Icon;
    private Bitmap m_Bitmap;

    public override string ToString()
    {
      return Messages.FormatDescriptorString(Name, Id);
    }

    /// <summary>
    /// The type is used only to find its assembly; a null type leaves the descriptor with no
    /// resource assembly.
    /// </summary>
    protected BaseDescriptor(string name, string iconResource, Type resourceType)
      : this(name, iconResource, (resourceType != null) ? resourceType.Assembly : null)
    {
    }

    /// <summary>
    /// Id stays Guid.Empty until a caller or subclass sets it.
    /// </summary>
    private Guid m_Id = Guid.Empty;

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected BaseDescriptor(string name, string iconResource, Assembly resourceAssembly)
    {
      m_Id = Guid.Empty;
      m_Name = name;
      m_IconResource = iconResource;
      m_HelpString = null;

      m_ResourceAssembly = resourceAssembly;
    }

    protected BaseDescriptor(string name, string iconResource)
      : this(name, iconResource, (Assembly)null)
    {
    }

    /// <summary>
    /// A descriptor built from a name alone has an empty icon resource and no assembly, so
    /// HelpString is empty and Icon returns the default icon.
    /// </summary>
    protected BaseDescriptor(string name)
      : this(name, string.Empty)
    {
    }

    public Type Type 
    {
      get { return m_Type; }
      set
      {
        m_Type = value;
      }
    }
    public Guid Id
    {
      get { return m_Id; }
      set { m_Id = value; }
    }

    public string Name
    {
      get { return m_Name; }
    }

    public string Description
    {
      get { return m_Description ?? Format.GetDescription(Name); }
      set { m_Description = value; }
    }

    public IGxPackage Package
    {
      get { return m_Package; }
      set
      {
        // Package may be left unset, but it can never be set to null.
        if (value == null)
          throw new ArgumentNullException("value");
        m_Package = value;
      }
    }

    public Assembly ResourceAssembly
    {
      get
      {
        return m_ResourceAssembly;
      }
      set
      {
        m_ResourceAssembly = value;
      }
    }

    public string IconResource
    {
      get { return m_IconResource; }
    }

    public string HelpString
    {
      get
      {
        if (m_HelpString == null)
        {
          // Set to empty up front, so a skipped or failed lookup yields an empty string rather
          // than null.
          m_HelpString = string.Empty;
          if (m_ResourceAssembly != null && !string.IsNullOrEmpty(m_IconResource))
          {
            string[] icon = m_IconResource.Split(new [] {','});
            try
            {
              // The help text is read from a companion resource whose base name is the icon base
              // name with "Images" replaced by "Messages", under the key Name + "Help" (for
              // example "TableHelp" for the name "Table"). Exceptions are swallowed and the text
              // stays empty. If the key is missing, GetString yields null, so the lookup runs
              // again on the next read.
              ResourceManager resources = new ResourceManager(icon[0].Replace("Images", "Messages"), m_ResourceAssembly);
              m_HelpString = resources.GetString(m_Name + "Help");
            }
            catch
            {
            }
          }
        }
        return m_HelpString;
      }
      set
      {
        m_HelpString = value;
      }
    }

    public Icon Icon
    {
      get
      {
        if (m_Icon == null && !string.IsNullOrEmpty(m_IconResource))
        {
          string[] icon = m_IconResource.Split(new[] { ',' });
          try
          {
            ResourceManager resources = new ResourceManager(icon[0], m_ResourceAssembly);
            // The icon taken from resources is disposed once a 16×16 copy has been made. A failed
            // lookup, or an icon resource string without a second part, is logged and no icon is
            // cached.
            using(Icon ic = (Icon)resources.GetObject(icon[1].Trim()))
            {
              if (ic != null)
                m_Icon = new Icon(ic, 16, 16);
            }
          }
          catch (Exception ex)
          {
            ExceptionManager.LogException(ex);
          }
        }
        if (m_Icon == null)
        {
          // If no icon could be loaded, the default icon of a new Form is used instead.
          m_Icon = new System.Windows.Forms.Form().Icon;
        }
        return m_Icon;
      }
      set
      {
        m_Icon = value;
      }
    }

    public Bitmap Bitmap
    {
      get
      {
        if (m_Bitmap == null)
        {
          // Since Icon falls back to a default, the bitmap is built from the first icon read.
          // Assigning Icon afterwards does not refresh Bitmap.
          if (Icon != null)
          {
            m_Bitmap = Icon.ToBitmap();
          }
        }
        return m_Bitmap;
      }
    }
  }
}
