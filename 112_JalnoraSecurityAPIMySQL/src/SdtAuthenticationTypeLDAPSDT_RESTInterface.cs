/*
 * Wraps an LDAP authentication type record so it can be serialized as a data contract for REST
 * calls. Each property reads from and writes to the record held in the base class's Sdt, reached
 * through the typed sdt property. String getters trim trailing spaces, dates pass as text, and the
 * nested LDAP and Descriptions members are wrapped in their own REST types. Before deserialization
 * fills the members, checkSdt creates an empty record so the setters have an object to write into.
 */
namespace Jalnora.Security.API.MySQL {
    using System.Xml.Serialization;
    using GeneXus.Application;
    using GeneXus.Metadata;
    using GeneXus.Procedure;
    using GeneXus.Utils;
    using GeneXus.Web.Security;
    /// <summary>
    /// Name and Namespace set the serialized element names, and each member's Order value, from 0
    /// to 10, fixes the order of the members.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = @"AuthenticationTypeLDAPSDT", Namespace = "jalnora.security")]
    public class SdtAuthenticationTypeLDAPSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeLDAPSDT>, System.Web.SessionState.IRequiresSessionState {
        public SdtAuthenticationTypeLDAPSDT_RESTInterface() : base() {
        }

        /// <summary>
        /// Wraps an existing record. The base class keeps it as Sdt, which the sdt property casts
        /// back to its concrete type.
        /// </summary>
        public SdtAuthenticationTypeLDAPSDT_RESTInterface(SdtAuthenticationTypeLDAPSDT psdt) : base(psdt) {
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "Name", Order = 0)]
        public string gxTpr_Name {
            get {
                // RTrim drops trailing padding, so a stored "Admin   " is sent as "Admin". The
                // setter stores the incoming value unchanged.
                return StringUtil.RTrim(sdt.gxTpr_Name);
            }

            set {
                sdt.gxTpr_Name = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "FunctionId", Order = 1)]
        public string gxTpr_Functionid {
            get {
                return StringUtil.RTrim(sdt.gxTpr_Functionid);
            }

            set {
                sdt.gxTpr_Functionid = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "IsEnable", Order = 2)]
        public bool gxTpr_Isenable {
            get {
                return sdt.gxTpr_Isenable;
            }

            set {
                sdt.gxTpr_Isenable = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "Description", Order = 3)]
        public string gxTpr_Description {
            get {
                return StringUtil.RTrim(sdt.gxTpr_Description);
            }

            set {
                sdt.gxTpr_Description = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "Impersonate", Order = 4)]
        public string gxTpr_Impersonate {
            get {
                return StringUtil.RTrim(sdt.gxTpr_Impersonate);
            }

            set {
                sdt.gxTpr_Impersonate = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "LDAP", Order = 5)]
        public SdtAuthenticationLDAPSDT_RESTInterface gxTpr_Ldap {
            get {
                // Each read builds a new wrapper around the same nested LDAP record.
                return new SdtAuthenticationLDAPSDT_RESTInterface(sdt.gxTpr_Ldap);
            }

            set {
                // Stores the inner record of the given wrapper. The value must not be null,
                // because its sdt is read.
                sdt.gxTpr_Ldap = value.sdt;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "DateCreated", Order = 6)]
        public string gxTpr_Datecreated {
            get {
                // The timestamp travels as text: TToC2 formats it on read, and CToT2 parses it
                // back on write.
                return DateTimeUtil.TToC2(sdt.gxTpr_Datecreated);
            }

            set {
                sdt.gxTpr_Datecreated = DateTimeUtil.CToT2(value);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "UserCreated", Order = 7)]
        public string gxTpr_Usercreated {
            get {
                // Unlike Name or Description, this value is returned as stored, without trimming.
                return sdt.gxTpr_Usercreated;
            }

            set {
                sdt.gxTpr_Usercreated = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "DateUpdated", Order = 8)]
        public string gxTpr_Dateupdated {
            get {
                return DateTimeUtil.TToC2(sdt.gxTpr_Dateupdated);
            }

            set {
                sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2(value);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "UserUpdated", Order = 9)]
        public string gxTpr_Userupdated {
            get {
                return sdt.gxTpr_Userupdated;
            }

            set {
                sdt.gxTpr_Userupdated = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "Descriptions", Order = 10)]
        public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions {
            get {
                // Each read wraps the record's own Descriptions collection in a new REST
                // collection.
                return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
            }

            set {
                // Loads the incoming items into the record's existing Descriptions collection
                // through LoadCollection instead of assigning a new collection.
                value.LoadCollection(sdt.gxTpr_Descriptions);
            }
        }

        /// <summary>
        /// Typed view of the base class's Sdt. Every property above goes through this cast.
        /// </summary>
        public SdtAuthenticationTypeLDAPSDT sdt {
            get {
                return (SdtAuthenticationTypeLDAPSDT) Sdt;
            }

            set {
                Sdt = value;
            }
        }

        [System.Runtime.Serialization.OnDeserializing()]
        void checkSdt(System.Runtime.Serialization.StreamingContext ctx) {
            // The null check keeps a record that is already present.
            if (sdt == null) {
                sdt = new SdtAuthenticationTypeLDAPSDT() ;
            }
        }
    }
}
