/*
 * Wraps one engine setting identified by a 16-bit id, with a name and a value kept locally. Values
 * come only from the constructors or the internal Load, and no getter fetches anything from the
 * engine. Writing Value sends the new value to the engine and records code 0 in _error.
 */
using System;
using GeneXus.Application;

namespace PelnoDor.API
{
    public class Setting : LazyLoading
    {
        /// <summary>
        /// _name is filled only by the four-argument constructor or by Load; the other constructors
        /// leave it null.
        /// </summary>
        private Int16 _id;
        private string _value;
        private string _name;

        public Setting() : base()
        {
        }

        public Setting(IGxContext context)
            : base(context)
        {
        }

        public Setting(IGxContext context, Int16 id)
            : base(context)
        {
            _id = id;
        }

        internal Setting(IGxContext context, Int16 id, string value)
            : base(context)
        {
            _id = id;
            _value = value;
        }

        internal Setting(IGxContext context, Int16 id, string name, string value) : base(context)
        {
            _id = id;
            _name = name;
            _value = value;
        }

        public Int16 Id
        {
            get
            {
                return _id;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Written under an empty session id; _value is updated too, so Value returns the
                // new value afterward.
                _value = value;
                GXInterop.SettingSetValue("", _id, value);
                _error = new Error(GXContext, 0);
            }
        }

        /// <summary>
        /// Sets the three fields directly, without calling base.Load or the engine.
        /// </summary>
        internal void Load(Int16 id, string name, string value)
        {
            _id = id;
            _value = value;
            _name = name;
        }
    }
}
