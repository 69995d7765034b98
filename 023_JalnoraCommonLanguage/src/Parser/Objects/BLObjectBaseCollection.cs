/*
 * Keeps an ordered list of parser objects and presents it as a single parser object. Validation,
 * serialization, tokenizing and tip lookup are delegated to the elements in list order. Both
 * filling constructors add through AddNoNull, which drops nulls and makes this list the Parent of
 * each kept element. Row, CharPosition and tip info come from the first element. Token, Code and
 * Parent are the only values the list stores for itself.
 */
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.Language.Parser.Factories;

namespace Jalnora.Common.Language.Parser.Objects
{
    internal class BLObjectBaseCollection : List<IParserObjectBase>, IParserObjectBaseCollection
    {
        public BLObjectBaseCollection()
        {
        }

        /// <summary>
        /// Each record is converted by FactoryManager.Factory.CreateObject, and null results are
        /// dropped, so the list can end up shorter than data. A null data leaves the list empty.
        /// </summary>
        public BLObjectBaseCollection(Architecture.Language.Parser.Data.ObjectBaseCollection data)
            : this()
        {
            if (data != null)
            {
                foreach (ObjectBase item in data)
                {
                    this.AddNoNull(FactoryManager.Factory.CreateObject(item));
                }
            }
        }

        /// <summary>
        /// Each element of the source is passed to FactoryManager.Factory.Clone. The kept results
        /// get this list as Parent, not the source collection.
        /// </summary>
        public BLObjectBaseCollection(IParserObjectBaseCollection objects)
            : this()
        {
            if (objects != null)
            {
                foreach (IParserObjectBase objParser in objects)
                {
                    this.AddNoNull(FactoryManager.Factory.Clone(objParser));
                }
            }
        }

        /// <summary>
        /// Parent is set before adding, so every element added by the constructors reports this
        /// list as its parent. The inherited public Add does not do this.
        /// </summary>
        private void AddNoNull(IParserObjectBase obj)
        {
            if (obj != null)
            {
                obj.Parent = this;
                base.Add(obj);
            }
        }

        #region IParserObjectBaseCollection Members

        /// <summary>
        /// Gives 0 for an empty list, otherwise the first element's Row; assigned values are
        /// discarded.
        /// </summary>
        public int Row
        {
            get
            {
                if (this.Count > 0)
                {
                    return this[0].Row;
                }
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gives 0 for an empty list, otherwise the first element's CharPosition; assigned values
        /// are discarded.
        /// </summary>
        public int CharPosition
        {
            get
            {
                if (this.Count > 0)
                {
                    return this[0].CharPosition;
                }
                return 0;
            }
            set
            {
            }
        }

        public int Token
        {
            get;
            set;
        }

        public Architecture.Language.ExpressionType Code
        {
            get;
            set;
        }

        /// <summary>
        /// The getter always returns null and the setter stores nothing; both only write a trace
        /// line.
        /// </summary>
        public Architecture.Language.Parser.Data.ObjectBase Data
        {
            get
            {
                Trace.WriteLine("BLObjectBaseCollection.Data.get does not apply");
                return null;
            }
            set
            {
                Trace.WriteLine("BLObjectBaseCollection.Data.set does not apply");
            }
        }

        private IParserObjectBase m_Parent;
        public IParserObjectBase Parent
        {
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
            }
        }

        /// <summary>
        /// Always reads null, and assigned values are discarded.
        /// </summary>
        public object Tag
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Uses the first element's tip info; an empty list gives null.
        /// </summary>
        public virtual IParserObjectBase GetTipInfoObject()
        {
            if (this.Count > 0)
            {
                return this[0].GetTipInfoObject();
            }
            return null;
        }

        /// <summary>
        /// Joins the elements' texts in list order with no separator; an empty list gives an empty
        /// string.
        /// </summary>
        public virtual string SerializeToText(IParserData validationData)
        {
            StringBuilder sb = new StringBuilder();

            foreach (IParserObjectBase objParser in this)
            {
                sb.Append(objParser.SerializeToText(validationData));
            }

            return sb.ToString();
        }

        public virtual bool Validate(IParserData validationData)
        {
            bool bRet = true;

            foreach (IParserObjectBase objParser in this)
            {
                // The element is validated before the && is checked, so every element is validated
                // even after one fails. For example, results true, false, true give false with all
                // three checked.
                bRet = objParser.Validate(validationData) && bRet;
            }

            return bRet;
        }

        /// <summary>
        /// Always returns false, whatever the list holds.
        /// </summary>
        public virtual bool Validate(IParserData validationData, ExpressionType expectedtype)
        {
            return false;
        }

        /// <summary>
        /// Returns true at the first element that accepts the type and checks none after it; an
        /// empty list gives false.
        /// </summary>
        public virtual bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
        {
            foreach (IParserObjectBase objParser in this)
            {
                if (objParser.ValidateType(typeinfo, currentlevel, maxlevel))
                {
                    return true;
                }
            }

            return false;
        }

        public virtual void Tokenize(IParserTokenizer tokenhandler, IParserData validationData)
        {
            foreach (IParserObjectBase objParser in this)
            {
                objParser.Tokenize(tokenhandler, validationData);
            }
        }

        #endregion

        /// <summary>
        /// Joins the elements' ToString results with no separator; an empty list gives an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (IParserObjectBase objParser in this)
            {
                sb.Append(objParser.ToString());
            }
            
            return sb.ToString();
        }
    }
}
