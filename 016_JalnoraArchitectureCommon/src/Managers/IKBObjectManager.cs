/*
 * Declares saving an object whole, by header only or by cross references only, and deleting one
 * object or a collection. It also covers validation and queries for an active save, read-only
 * state and LastSaveOf by type Guid.
 */
namespace Jalnora.Architecture.Common.Managers
{
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;

public interface IKBObjectManager
{
    void Save(KBObject kbObject, KBObjectSavePreferences preferences);
    void SaveHeader(KBObject kbObject, SavePreferences preferences);
    void SaveCrossReferences(KBObject kbObject);
    void Delete(KBObject kbObject);
    bool Validate(KBObject kbObject, OutputMessages output);
    void Delete(ICollection<KBObject> kbObjects);
    bool IsSaving { get; }
    int LastSaveOf(Guid type);
    bool IsObjectReadonly(KBObject obj);
}
}
