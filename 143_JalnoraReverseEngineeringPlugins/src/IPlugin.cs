/*
 * Contract for plugins that take a database connection and return wizard pages before and after
 * analysis.
 */
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Wizard;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Core.DB;

namespace Jalnora.ReverseEngineering.Plugins
{
    public interface IPlugin
    {
        /// <summary>
        /// Write-only; callers set it but never read it.
        /// </summary>
        DBConnection Connection { set;}
        WizardPageCollection BeforeAnalisisActions(DBObjectCollection dbObjects);
        WizardPageCollection AfterAnalisisActions(GXObjectCollection syneNor);

    }
}
