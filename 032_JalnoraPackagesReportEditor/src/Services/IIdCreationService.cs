/*
 * Contract for generating, checking and enforcing numeric report component ids.
 */
using System.ComponentModel;

namespace Jalnora.Packages.ReportEditor.Services
{
    public interface IIdCreationService
    {
        int CreateId(IContainer container);
        bool IsValidId(int id);
        void ValidateId(int id);
    }
}
