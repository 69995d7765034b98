/*
 * Serves as a data-store helper for the store named "GAM" that declares no cursors. getCursors
 * builds an empty static definition array and returns an empty cursor array, so the result and
 * parameter hooks have nothing to handle.
 */
namespace Jalnora.Security.API.MySQL
{
    public class user_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
    {
        private static GeneXus.Data.NTier.ADO.CursorDef[] def;

        public GeneXus.Data.NTier.ICursor[] getCursors()
        {
            cursorDefinitions();
            return new GeneXus.Data.NTier.ADO.Cursor[0];
        }

        private void cursorDefinitions()
        {
            // The array is static, so it is built once and then shared by every instance.
            if (def == null)
            {
                def = new GeneXus.Data.NTier.ADO.CursorDef[0];
            }
        }

        public void getResults(int cursor, GeneXus.Data.NTier.IFieldGetter rslt, object[] buf)
        {
        }

        public void setParameters(int cursor, GeneXus.Data.NTier.IFieldSetter stmt, object[] parms)
        {
        }
        public string getDataStoreName()
        {
            return "GAM";
        }

    }

}
