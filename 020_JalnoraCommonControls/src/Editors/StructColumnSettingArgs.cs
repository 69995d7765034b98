/*
 * Carries one column setting through a calculation handler. Handlers read Column and Setting to
 * know what is asked, and overwrite Value; the caller reads Value back once the handlers return.
 */
using System;

namespace Jalnora.Common.Controls.Editors
{
    public class StructColumnSettingArgs<TValue> : EventArgs
    {
        private readonly StructColumn m_Column;
        private readonly string m_Setting;
        private TValue m_Value;

        internal StructColumnSettingArgs(StructColumn column, string setting, TValue value)
        {
            this.m_Column = column;
            this.m_Setting = setting;
            this.m_Value = value;
        }

        public StructColumn Column { get { return this.m_Column; } }
        public string Setting { get { return this.m_Setting; } }
        public TValue Value { get { return this.m_Value; } set { this.m_Value = value; } }
    }
}
