/*
 * Declares the contract for an item that default providers act on. It holds a data string per
 * provider identifier, flags for whether it is a default and whether that default is being or has
 * been calculated, a dirty flag, an entity mode, a lock object, and the object and part it belongs
 * to.
 */
namespace Jalnora.Architecture.Common.Defaults
{
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Patterns;
using Jalnora.Common.Helpers.Templates;
using static Jalnora.Common.Helpers.Templates.Generator;
using Jalnora.Common.Helpers.Text;
using Jalnora.Common.Properties;

using Mode = Jalnora.Common.Mode;
using Jalnora.Architecture.Common.Helpers.Generate;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Helpers.Check;
using System.Xml;

public interface IApplyDefaultTarget
{
    /// <summary>
    /// The provider identifiers returned here are the keys that GetProviderData, SetProviderData
    /// and RemoveProviderData accept.
    /// </summary>
    IList<string> GetProviders();
    string GetProviderData(string provider);
    void SetProviderData(string provider, string data);
    void RemoveProviderData(string provider);

    bool IsDefault { get; set; }
    void SilentSetIsDefault(bool value);

    bool IsCalculatingDefault { get; set; }
    bool IsDefaultCalculated { get; set; }

    bool Dirty { get; set; }

    KBObject Object { get; }
    KBObjectPart Part { get; }

    string CurrentProvider { get; set; }

    object LockObject { get; }
    Mode EntityMode { get; set; }

    bool CanCalculateDefault();
    void CalculateDefault();
    void PreserveDefaultLock();
    void PreserveDefaultUnlock();

    void Import(System.Xml.XmlReader streamReader);
}
}
