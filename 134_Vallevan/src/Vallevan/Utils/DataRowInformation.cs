/*
 * Pairs a data row with its index in its table's Rows collection so both can be kept together.
 */
using System;
using System.Data;

namespace Vallevan.Utils
{
    class DataRowInformation
    {
        public DataRow DataRow;
        public int     Index;

        public DataRowInformation(DataRow dataRow, int index)
        {
            this.DataRow = dataRow;
            this.Index   = index;
        }
    }
}
