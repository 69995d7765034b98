/*
 * Declares saving, deleting and validating a model; Validate takes an output for messages and
 * returns a flag.
 */
namespace Jalnora.Architecture.Common.Managers
{
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;

public interface IKBModelManager
{
    void Save(KBModel model, SavePreferences preferences);
    void Delete(KBModel model);
    bool Validate(KBModel model, OutputMessages output);
}
}
