/*
 * Declares how an in-memory set of model objects is filled from several models together with the
 * items being imported.
 */
namespace Jalnora.Architecture.Common
{
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Expressions.CrossReferences;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Helpers.Generate;
using Jalnora.Architecture.Common.Helpers.Check;

using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Features;
using Jalnora.Common.Util;

using Jalnora.Udm.Framework;

using KeyList = System.Collections.Generic.List<Jalnora.Udm.Framework.EntityKey>;
using Jalnora.Architecture.Common.Skins;

public interface IKBModelObjectsInitializer
{
    /// <summary>
    /// A single call receives everything: the in-memory target, the base, factory and import
    /// models, the export items and an identity map of IdentityMapItem entries. It returns nothing,
    /// so any result must be left in the objects passed in.
    /// </summary>
    void Initialize(KBVirtualModelObjects memoryModel, KBModel baseModel, KBModel factoryModel, KBModel importModel, IEnumerable<IExportItem> importItems, IEnumerable<Jalnora.Architecture.Common.Services.KMW.IdentityMapItem> identityMap);
}
}
