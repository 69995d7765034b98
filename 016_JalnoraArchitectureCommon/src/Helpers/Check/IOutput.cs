/*
 * Lets a knowledge-base check report found and fixed issues; neither call passes any details.
 */
namespace Jalnora.Architecture.Common.Helpers.Check
{

    public interface IOutput
    {
        void FoundIssue();
        void FixedIssue();
    }
}
