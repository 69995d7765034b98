/*
 * Links an entity in a model to an integer TableId and a string TablePK. Besides the model and
 * entity keys it holds those two values directly, and its ModelId, EntityTypeId and EntityId
 * setters write into the nested keys. Equality compares TablePK ordinally, while ordering goes
 * model, entity, TableId, then TablePK with culture-sensitive comparison.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Keys
{
    [Serializable]
    public class ModelEntityToTableKey
    {
        /// <summary>
        /// TablePK is null here as well as the nested KB values, so calling CompareTo on this
        /// instance throws.
        /// </summary>
        public static readonly ModelEntityToTableKey Empty = new ModelEntityToTableKey();
                 
        public string KB { get { return this.UdmModelKey.KB; } }
        /// <summary>
        /// These setters modify the nested key objects, which the constructors store by reference,
        /// so a copy made with the copy constructor and its source change together.
        /// </summary>
        public int ModelId { get { return this.UdmModelKey.Id; } set { this.UdmModelKey.Id = value; } }
        public int EntityTypeId { get { return this.UdmEntityKey.TypeKey.Id; } set { this.UdmEntityKey.TypeKey.Id = value; } }
        public int EntityId { get { return this.UdmEntityKey.Id; } set { this.UdmEntityKey.Id = value; } }
    
        protected UdmModelKey m_UdmModelKey = new UdmModelKey();
        protected UdmEntityKey m_UdmEntityKey = new UdmEntityKey();
        protected int m_TableId;
        /// <summary>
        /// A null TablePK makes CompareTo throw NullReferenceException.
        /// </summary>
        protected string m_TablePK;
                
        public ModelEntityToTableKey() { }
        
        /// <summary>
        /// Stores the arguments as given; passing null for either key makes GetHashCode throw
        /// NullReferenceException, and Equals and CompareTo throw once they reach that part.
        /// </summary>
        public ModelEntityToTableKey(UdmModelKey udmModel, UdmEntityKey udmEntity, int tableId, string tablePK)
        {
            m_UdmModelKey = udmModel;
            m_UdmEntityKey = udmEntity;
            m_TableId = tableId;
            m_TablePK = tablePK;
        }
                    
        /// <summary>
        /// Copies share the nested model and entity keys with the source; only TableId and TablePK
        /// are taken as values, and a string cannot be changed in place.
        /// </summary>
        public ModelEntityToTableKey(ModelEntityToTableKey key) : 
                this(key.UdmModelKey, key.UdmEntityKey, key.TableId, key.TablePK) { }
        
        public UdmModelKey UdmModelKey
        {
            get { return m_UdmModelKey; }
            set { m_UdmModelKey = value; }
        }

        public UdmEntityKey UdmEntityKey
        {
            get { return m_UdmEntityKey; }
            set { m_UdmEntityKey = value; }
        }

        public int TableId
        {
            get { return m_TableId; }
            set { m_TableId = value; }
        }

        public string TablePK
        {
            get { return m_TablePK; }
            set { m_TablePK = value; }
        }
                                 
        #region Overrides and operators
                                   
        public override int GetHashCode()
        {
            // XOR of all four parts; a null TablePK counts as 0.
            return m_TableId.GetHashCode() ^
                   (m_TablePK == null ? 0 : m_TablePK.GetHashCode()) ^
                   m_UdmModelKey.GetHashCode() ^
                   m_UdmEntityKey.GetHashCode();
        }
        
         public override bool Equals(object obj)
        {
            if (base.Equals(obj)) 
                return true;
            
            if (obj == null) 
                return false;
            
            if (GetType() != obj.GetType()) 
                return false;
            
            ModelEntityToTableKey target = (ModelEntityToTableKey)obj;
            
            // string.Equals is ordinal and handles null, so two null TablePK values are equal, but
            // "a" and "A" are not.
            return m_TableId.Equals(target.TableId) &&
                   string.Equals(m_TablePK, target.TablePK) &&
                   m_UdmModelKey.Equals(target.UdmModelKey) &&
                   m_UdmEntityKey.Equals(target.UdmEntityKey);
        }
        
        public static bool operator ==(ModelEntityToTableKey left, ModelEntityToTableKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            
            if ((object)left == null) 
                return false;
                
            return (left.Equals(right));
        }
        
        public static bool operator !=(ModelEntityToTableKey left, ModelEntityToTableKey right)
        {
            return !(left == right);
        }

        #endregion
                            
        public int CompareTo(ModelEntityToTableKey key)
        {
            if (key == null) throw new ArgumentNullException("key");
            int retVal = 0;
                        
            retVal = this.UdmModelKey.CompareTo(key.UdmModelKey);
            if (retVal != 0)
                return retVal;
                        
            retVal = this.UdmEntityKey.CompareTo(key.UdmEntityKey);
            if (retVal != 0)
                return retVal;
                        
            // TableId is compared before TablePK, so within one entity the entries group by table.
            retVal = this.TableId.CompareTo(key.TableId);
            if (retVal != 0)
                return retVal;
                        
            // string.CompareTo is culture-sensitive, unlike the ordinal Equals above; a null
            // TablePK on the other key sorts below any non-null value.
            retVal = this.TablePK.CompareTo(key.TablePK);
            if (retVal != 0)
                return retVal;
                            
            return retVal;
        }
    }
}
