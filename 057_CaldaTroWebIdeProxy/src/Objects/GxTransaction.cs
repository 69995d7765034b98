/*
 * Wraps a Transaction object as a GxKBObject with seven parts: structure, variables,
 * documentation, web form, win form, events and rules. CreateParts builds them on a separate
 * thread and waits for it, so every part field is set when it returns. Each part getter calls
 * OnBeforeReadPart first. Save marks the transaction as a REST business component, saves its
 * attributes in two passes, and only then calls the base Save.
 */
using System.Collections.Generic;
using System.Threading;

using Jalnora.Architecture.Common.Objects;

using Jalnora.Common.Helpers.Structure;

using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;

using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Internals;
using CaldaTro.WebIdeProxy.Parts;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxTransaction : GxKBObject
    {
        internal GxTransaction(CaldaTro.Common.Objects.Transaction obj)
            : base(obj)
        {
        }

        public GxTransaction()
            : base(null)
        {
        }

      

        private CaldaTro.Common.Objects.Transaction m_transaction { get { return m_kbo as CaldaTro.Common.Objects.Transaction; } }

        public new GxTransaction Get(GxKBModel model, GxEntityKey key) { return base.Get(model, key) as GxTransaction; }
        public new GxTransaction GetVersion(GxKBModel model, GxEntityKey key, int versionId) { return base.GetVersion(model, key, versionId) as GxTransaction; }

        private GxRulesPart m_rulesPart;
        public GxRulesPart Rules
        {
            get
            {
                OnBeforeReadPart();
                return m_rulesPart;
            }
        }

        private GxStructurePart m_structurePart;
        public GxStructurePart Structure
        {
            get
            {
                OnBeforeReadPart();
                return m_structurePart;
            }
        }
        private GxVariablesPart m_variablesPart;
        public GxVariablesPart Variables
        {
            get
            {
                OnBeforeReadPart();
                return m_variablesPart;
            }
        }
        private GxDocumentationPart m_documentationPart;
        public GxDocumentationPart Documentation
        {
            get
            {
                OnBeforeReadPart();
                return m_documentationPart;
            }
        }

        private GxWebFormPart m_webformPart;
        public GxWebFormPart WebForm
        {
            get
            {
                OnBeforeReadPart();
                return m_webformPart;
            }
        }

        private GxWinFormPart m_winformPart;
        public GxWinFormPart WinForm
        {
            get
            {
                OnBeforeReadPart();
                return m_winformPart;
            }
        }

        private GxEventsPart m_eventsPart;
        public GxEventsPart Events
        {
            get
            {
                OnBeforeReadPart();
                return m_eventsPart;
            }
        }

        #region Save part


        public override bool Save()
        {
            // BC
            GxPropertyDescriptor gxPropApply = Properties.GetProperty("Apply:15cf49b5-fc38-4899-91b5-395d02d79889");
            // The Apply property is looked up by a composite key and set only if it exists; the
            // three properties after it are written without that check.
            if (gxPropApply != null)
            {
                gxPropApply.Value = true;
            }

            // ISBC
            Properties.GetProperty("idISBCWEBSERVICE").Value = true;
            Properties.GetProperty("WEBSERVICE_PROTOCOL").StringValue = "REST";
            Properties.GetProperty("idISBUSINESSCOMPONENT").Value = true;

            // Attributes are saved before the object itself, and base.Save is skipped when
            // SaveAttributes reports failure because && short-circuits.
            bool success = this.SaveAttributes();
            return success && base.Save();
        }


        private bool SaveAttributes()
        {
            bool success = true;

            //Save original Attributes
            List<TransactionAttribute> list = new List<TransactionAttribute>();
            // Reading Structure goes through OnBeforeReadPart; the items are copied into a list so
            // entries can be removed from it inside the loop below.
            foreach (TransactionAttribute att in Structure.m_structurePart.Root.GetAllItems<TransactionAttribute>())
                list.Add(att);

            for (int i = 0; i < list.Count; i++)
            {
                TransactionAttribute tAtt = list[i];
                // Entries whose hadFormula stays false are dropped, so only attributes first saved
                // without their formula get the second save.
                bool hadFormula = false;

                //!= null for pct elderen version
                if (tAtt.Attribute != null && tAtt.Attribute.Mode != Jalnora.Common.Mode.None)
                {
                    // An attribute that is null or has Mode None skips the first save and, since
                    // hadFormula stays false, is removed from the list.
                    var formula = tAtt.Attribute.Formula;
                    if (formula != null)
                    {
                        // The formula is cleared for the first save and restored right after it,
                        // so this pass stores the attribute without its formula.
                        tAtt.Attribute.Formula = null;
                        hadFormula = true;
                    }


                    // Once success is false, && short-circuits and later attributes in this pass
                    // are not saved, though their formulas are still cleared and restored and they
                    // stay in the list.
                    success = success && SaveManager.Save(tAtt.Attribute);

                    if (formula != null)
                    {
                        tAtt.Attribute.Formula = formula;
                    }
                }

                if (!hadFormula)
                {
                    // Decrementing i keeps the next entry from being skipped: with [A with
                    // formula, B without, C with], B at i=1 is removed, i becomes 0, the loop
                    // raises it to 1 and C is examined next.
                    list.RemoveAt(i--);
                }
            }

            

            //Save attributes again with their formulas
            foreach (TransactionAttribute tAtt in list)
            {
                if (tAtt.Attribute != null)
                {
                    // Second pass saves each remaining attribute with its restored formula; these
                    // results do not change the returned success.
                    SaveManager.Save(tAtt.Attribute);
                }
            }



            return success;
        }
        #endregion



        /// <summary>
        /// This method will be called before reading any part and
        /// the part list will be cleared. It should instance all
        /// existing parts and add them to the list
        /// </summary>
        /// 
        protected override bool CreateParts()
        {
            // Part construction runs on a new thread whose maximum stack size is 1048576 bytes (1
            // MiB).
            Thread t = new Thread(new ThreadStart(this.CreatePartsOperation), 1048576);

            t.IsBackground = true;
            t.Start();

            // Join blocks until CreatePartsOperation finishes, so all part fields are assigned
            // before CreateParts returns true.
            t.Join();

            return true;
        }

        protected void CreatePartsOperation()
        {
            // Structure, variables, win form and web form parts receive this object as owner;
            // documentation, events and rules are built from the transaction part alone.
            m_structurePart = new GxStructurePart(m_transaction.Structure, this);
            m_variablesPart = new GxVariablesPart(m_transaction.Variables, this);
            m_documentationPart = new GxDocumentationPart(m_transaction.Documentation);
            m_winformPart = new GxWinFormPart(m_transaction.WinForm, this);
            m_webformPart = new GxWebFormPart(m_transaction.WebForm, this);
            m_eventsPart = new GxEventsPart(m_transaction.Events);
            m_rulesPart = new GxRulesPart(m_transaction.Rules);

            //add for operations that open the edit but not reads the part
            AddPart(m_structurePart);
            AddPart(m_variablesPart);
            AddPart(m_documentationPart);
            AddPart(m_winformPart);
            AddPart(m_webformPart);
            AddPart(m_eventsPart);
            AddPart(m_rulesPart);
        }


        /// <summary>
        /// This property defines qhich parts schould be read automatically based on object type.
        ///  For example if we request to read an instance of the Procedure object the definition
        ///  specifies the paths of the part that is expected to be readed imediatley.
        /// </summary>
        public override CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition Definition
        {
            // Property definitions come from the shared cache keyed by the Transaction type.
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(Common.Objects.Transaction)); }
        }

        /// <summary>
        /// Returns null when kbo is null or is not a GxTransaction.
        /// </summary>
        public static CaldaTro.WebIdeProxy.Objects.GxTransaction CastFromKbObject(GxKBObject kbo)
        {
            return kbo as Objects.GxTransaction;
        }
		 


        public GxKBObject asGxKBObject()
        {
            return this;
        }
		 
    }
}
