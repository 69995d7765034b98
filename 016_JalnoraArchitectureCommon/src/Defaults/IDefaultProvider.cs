/*
 * Declares a default provider, keyed by Id, that works on an IApplyDefaultTarget. It prepares the
 * provider data, resolves a template path with generator parameters, decides whether to apply the
 * template and updates references.
 */
namespace Jalnora.Architecture.Common.Defaults
{
using Jalnora.Common.Helpers.Templates;
using static Jalnora.Common.Helpers.Templates.Generator;

public interface IDefaultProvider
{
    string Id { get; }
    bool InitializeProviderData(IApplyDefaultTarget target, out string providerData);
    bool GetTemplate(IApplyDefaultTarget target, string providerData, out string templatePath, GeneratorParameters parameters);
    bool ShouldApplyTemplate(IApplyDefaultTarget target, string providerData);
    bool UpdateReference(IApplyDefaultTarget target, Udm.Framework.References.EntityReference reference);
}
}
