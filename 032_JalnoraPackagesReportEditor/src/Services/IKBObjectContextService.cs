/*
 * Gives designer services access to the KBObject being edited.
 */
using System.ComponentModel.Design;

using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.ReportEditor.Services
{
    public interface IKBObjectContextService
    {
        KBObject KBObject { get; }
    }
}
