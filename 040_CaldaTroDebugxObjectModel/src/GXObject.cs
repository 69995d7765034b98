/*
 * Builds an in-memory model of one program object from a list of parsed facts, and writes that
 * model back out as facts. FromFacts finds or creates the object in the shared knowledge base and
 * indexes the facts by name. It then runs a fixed chain of Process steps that fill variables,
 * attributes, structured data types, tables, data views, levels, parameters, functions, rules and
 * source code, and each step marks the facts it consumes. Later steps look up attributes and
 * variables that earlier steps stored, so the order of the chain matters. ToFacts starts from the
 * original facts and splices in regenerated variable, dimension and source line facts. Objects
 * that another object's facts only refer to are registered as unparsed placeholders and are filled
 * in when their own facts are parsed.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Debugx.SpcParser;
using CaldaTro.Debugx.ObjectModel.Rules;

namespace CaldaTro.Debugx.ObjectModel
{
    /// <summary>
    /// Represents a EldeRen object.
    /// </summary>
    public sealed class GXObject
    {
        // Facts of the object.
        private List<Fact> m_facts;

        // Determines if this object has been parsed.
        private bool m_isParsed;

        // Basic information.
        private string m_name;
        private string m_description;
        private int m_number;
        /// <summary>
        /// Null until a type is assigned: ProcessObjectInformation sets it from the spec_i code,
        /// and a placeholder gets it from the referencing pgm_parm_i fact.
        /// </summary>
        private GXObjectType m_type;
        private string m_specificatorVersion;
        /// <summary>
        /// Set only from the first rule_i fact whose second argument is a fact named maingen, and
        /// stays null when there is no such fact.
        /// </summary>
        private GXGenerator m_generator;
        private string m_objectId;

        // Temporal structure to manage processed facts.
        private Dictionary<Fact, bool> m_processedFacts = new Dictionary<Fact, bool>();

        // Temporal structure to manage facts by name.
        private Dictionary<string, List<Fact>> m_factsByName = new Dictionary<string, List<Fact>>();

        // Structure information.
        private Dictionary<string, GXVariable> m_variables = new Dictionary<string, GXVariable>();
        /// <summary>
        /// Keyed by attribute number, so tables, levels, data views and parameters can resolve the
        /// numbers in their facts through this map.
        /// </summary>
        private Dictionary<int, GXAttribute> m_attributes = new Dictionary<int, GXAttribute>();
        /// <summary>
        /// Holds every structured data type this object uses, including ones another object
        /// registered first and this object only reuses.
        /// </summary>
        private Dictionary<string, GXStructuredDataType> m_structuredDataTypesByKey = new Dictionary<string, GXStructuredDataType>();
        /// <summary>
        /// Holds only the structured data types first created while parsing this object, because
        /// reused ones are added to the by-key map alone.
        /// </summary>
        private Dictionary<string, GXStructuredDataType> m_structuredDataTypesByFullName = new Dictionary<string, GXStructuredDataType>();
        /// <summary>
        /// Keyed by the numeric id of each table_i fact.
        /// </summary>
        private Dictionary<int, GXTable> m_tables = new Dictionary<int, GXTable>();
        /// <summary>
        /// Keyed by the non-numeric id text of each table_i fact.
        /// </summary>
        private Dictionary<string, GXDataView> m_dataViews = new Dictionary<string, GXDataView>();
        /// <summary>
        /// Keyed by the number in the first argument of each las_i fact.
        /// </summary>
        private Dictionary<int, GXLevel> m_levels = new Dictionary<int, GXLevel>();
        private List<GXParameter> m_parameters = new List<GXParameter>();
        private List<GXFunction> m_functions = new List<GXFunction>();
        private ExtendedList<GXRule> m_rules = new ExtendedList<GXRule>();
        /// <summary>
        /// Groups are read before lines in FromFacts, and ToFacts uses these groups' b_group_i
        /// facts as the anchor for where regenerated lines go.
        /// </summary>
        private List<GXSourceCodeGroup> m_sourceCodeGroups = new List<GXSourceCodeGroup>();
        /// <summary>
        /// ToFacts rebuilds every b_line_i fact from this list, so edits here change the written
        /// facts.
        /// </summary>
        private List<GXSourceCodeLine> m_sourceCodeLines = new List<GXSourceCodeLine>();

        #region Object Type constants

        /// <summary>
        /// Represents the object types.
        /// </summary>
        internal enum GXObjectTypes
        {
            /// <summary>
            /// The numbers 1 to 6 are shared with SpcObjectTypes, which lets a code parsed from a
            /// fact be converted into this enum by value.
            /// </summary>
            Transaction = 1,
            Procedure = 2,
            Report = 3,
            WorkPanel = 4,
            WebPanel = 5,
            DataProvider = 6
        }

        /// <summary>
        /// Represents the object types in the facts.
        /// </summary>
        private enum SpcObjectTypes
        {
            /// <summary>
            /// Member names are the type codes as they appear in facts, and each value equals the
            /// matching GXObjectTypes member: for example "proc" parses to 2, which GetByObjectType
            /// returns as GXProcedure.
            /// </summary>
            trn = (int)GXObjectTypes.Transaction,
            proc = (int)GXObjectTypes.Procedure,
            rpt = (int)GXObjectTypes.Report,
            scr = (int)GXObjectTypes.WorkPanel,
            web = (int)GXObjectTypes.WebPanel,
            mnproc = (int)GXObjectTypes.DataProvider
        }

        /// <summary>
        /// Determines the type of an object.
        /// </summary>
        public sealed class GXObjectType
        {
            /// <summary>
            /// The EldeRen transaction object.
            /// </summary>
            public static readonly GXObjectType GXTransaction = new GXObjectType(GXObjectTypes.Transaction);
            
            /// <summary>
            /// The EldeRen procedure object.
            /// </summary>
            public static readonly GXObjectType GXProcedure = new GXObjectType(GXObjectTypes.Procedure);

            /// <summary>
            /// The EldeRen report object.
            /// </summary>
            public static readonly GXObjectType GXReport = new GXObjectType(GXObjectTypes.Report);

            /// <summary>
            /// The EldeRen work panel object.
            /// </summary>
            public static readonly GXObjectType GXWorkPanel = new GXObjectType(GXObjectTypes.WorkPanel);

            /// <summary>
            /// The EldeRen web panel object.
            /// </summary>
            public static readonly GXObjectType GXWebPanel = new GXObjectType(GXObjectTypes.WebPanel);

            /// <summary>
            /// The EldeRen data provider object.
            /// </summary>
            public static readonly GXObjectType GXDataProvider = new GXObjectType(GXObjectTypes.DataProvider);

            /// <summary>
            /// The enum value behind this instance, fixed at construction.
            /// </summary>
            private GXObjectTypes m_type;

            /// <summary>
            /// The constructor is private, so the six static fields are the only instances, and
            /// types can be compared by reference.
            /// </summary>
            private GXObjectType(GXObjectTypes type)
            {
                m_type = type;
            }

            /// <summary>
            /// Maps an enum value to its shared instance; a value outside the six members, such as
            /// (GXObjectTypes)7, yields null, and a later Prefix access on it throws
            /// NullReferenceException.
            /// </summary>
            internal static GXObjectType GetByObjectType(GXObjectTypes objectType)
            {
                switch (objectType)
                {
                    case GXObjectTypes.Procedure:
                        return GXProcedure;
                    case GXObjectTypes.Report:
                        return GXReport;
                    case GXObjectTypes.Transaction:
                        return GXTransaction;
                    case GXObjectTypes.WebPanel:
                        return GXWebPanel;
                    case GXObjectTypes.WorkPanel:
                        return GXWorkPanel;
                    case GXObjectTypes.DataProvider:
                        return GXDataProvider;
                    default:
                        return null;
                }
            }

            /// <summary>
            /// The object prefix.
            /// </summary>
            public string Prefix
            {
                // FromFacts and ProcessObjectInformation insert this text at index 1 of the object
                // name, so the name needs at least one character or String.Insert throws
                // ArgumentOutOfRangeException.
                get
                {
                    return "";
                }
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="GXObject"/> class and no parameters are specified.
        /// </summary>
        public GXObject()
        {
            // Every instance joins the shared knowledge base here, including the placeholders
            // ProcessObjectReferences creates, which is how they stay reachable after the local
            // variable is dropped.
            GXKnowledgeBase.Instance.Objects.Add(this);
        }

        /// <summary>
        /// Creates a <see cref="GXObject"/> from a facts array.
        /// </summary>
        /// <returns>
        /// An instance of <see cref="GXObject"/>.
        /// </returns>
        public static GXObject FromFacts(List<Fact> facts)
        {
            // The facts must contain a spec_i fact: Find returns null otherwise, and the next line
            // throws NullReferenceException before any wrapping try block.
            Fact infoFact = facts.Find(new MatchFactByName("spec_i").Match);
            // The first argument of spec_i is a list: element 0 holds the type code, 1 the number,
            // 2 the description, 3 the name and 6 the specificator version.
            string objectName = ((FactSimpleArgument)((FactListArgument)infoFact.Arguments[0]).Arguments[3]).Value;
            // This parse is case-sensitive, unlike the one in ProcessObjectReferences; a code that
            // is not a SpcObjectTypes name makes Enum.Parse throw ArgumentException.
            GXObjectType type = GXObjectType.GetByObjectType((GXObjectTypes)Enum.Parse(typeof(SpcObjectTypes), ((FactSimpleArgument)((FactListArgument)infoFact.Arguments[0]).Arguments[0]).Value));
            objectName = objectName.Insert(1, type.Prefix);

            // Looking the name up first lets a placeholder created from another object's reference
            // be filled in place, so existing references to that instance see the parsed data.
            GXObject obj = GXKnowledgeBase.Instance.GetObject(objectName);
            if (obj == null)
            {
                obj = new GXObject();
            }

            // Set before the Process steps run, so a reused placeholder is reported as parsed from
            // here on.
            obj.m_isParsed = true;

            // The list is kept as given; ToFacts copies it before inserting or removing, so the
            // stored list itself is not reordered.
            obj.m_facts = facts;

            // Seeds every fact as not processed, so any fact no later step recognises remains
            // recorded as false.
            obj.GenerateProcessedFactsList();
            // m_factsByName is never cleared, so a second FromFacts with the same name reaches
            // Dictionary.Add with existing keys and throws ArgumentException. The Process calls
            // that follow must keep their order, because tables, data views, levels and parameters
            // look up attributes and variables by key. A missing key throws KeyNotFoundException,
            // which that step reports as its own InvalidOperationException.
            obj.GenerateFactsByNameList();

            // Identify the objects that this object uses.
            obj.ProcessObjectReferences();

            // Information.
            obj.ProcessObjectInformation();

            // Structured data types and business components.
            obj.ProcessSDTsAndBCs();

            // Attributes and variables.
            obj.ProcessAttrsAndVars();

            // Tables and data views.
            obj.ProcessTablesAndDataViews();

            // Levels.
            obj.ProcessLevels();

            // Parameters for procedures, work/web panels and data providers.
            obj.ProcessParameters();

            // Parameters for functions.
            obj.ProcessFunctions();

            // Rules.
            obj.ProcessRules();

            // Source code.
            obj.ProcessSourceCodeGroups();
            // Groups are loaded just before this, so SourceCodeGroups is already filled when each
            // line is built with this object.
            obj.ProcessSourceCode();

            // The result may be an instance that was already in the knowledge base, so the caller
            // must not add it again.
            return obj;
        }

        /// <summary>
        /// Creates a <see cref="GXObject"/> from a facts array.
        /// </summary>
        /// <returns>
        /// An instance of <see cref="GXObject"/>.
        /// </returns>
        public static GXObject FromFacts(Fact[] facts)
        {
            // Copies the array into a new list, which then becomes the object's stored facts.
            return FromFacts(new List<Fact>(facts));
        }

        /// <summary>
        /// Create a Fact collection with all the object state.
        /// </summary>
        /// <returns></returns>
        public Fact[] ToFacts()
        {
            List<Fact> listFacts = new List<Fact>();
            // Works on a copy of the original facts, so the inserts and removals below leave
            // m_facts unchanged.
            listFacts.AddRange(m_facts);

            string factName = "";
            int index = 0;

            // Resultant dimensions.
            // Only for variables.
            Fact factDimension;
            // Emits a dimension rule for vectors and matrices created or changed outside parsing;
            // scalars get none.
            foreach (GXVariable variable in m_variables.Values)
            {
                factDimension = null;
                if (variable.isVector() || variable.isMatrix())
                {
                    // Variables read from attri_i facts are marked original, and their dim rules
                    // are already among the copied facts, so emitting them again would duplicate
                    // them.
                    if (!variable.IsOriginal)
                    {

                        // The whole rule goes into one simple argument, for example a vector X
                        // with 5 rows and 0 columns becomes "0,dim(X,['5','0'])".
                        factDimension = new Fact(
                            "rule_i",
                            new FactArgument[] {
                                new FactSimpleArgument(
                                    "0,dim(" + 
                                        variable.Name +
                                        ",['" +
                                            variable.Dimensions.Rows +
                                            "','" +
                                            variable.Dimensions.Columns +
                                        "'])"
                                )
                            }
                        );
                        // Inserting at a growing index keeps the new rules at the front of the
                        // list, in the dictionary's enumeration order of variables.
                        listFacts.Insert(index, factDimension);
                        index++;
                    }
                }
            }

            // Variables.
            List<Fact> listFactsFinal = new List<Fact>();

            {
                // Variables are numbered after the attributes: with 3 attributes and 2 variables,
                // element 8 of each variable fact's second argument list becomes "4" and then "5".
                int attributeCount = m_attributes.Count;

                foreach (GXVariable variable in m_variables.Values)
                {
                    // Each variable fact is rebuilt from the current model rather than taken from
                    // m_facts, so later changes to the variable are written out.
                    Fact variableFact  = variable.ToFact();
                    ((FactSimpleArgument)((FactListArgument)variableFact.Arguments[1]).Arguments[8]).Value = (++attributeCount).ToString();
                    listFactsFinal.Add(variableFact);
                }
            }

            // Numeric attributes.
            {
                // Collects every attri_i fact and keeps only those with a numeric first argument,
                // which are the attribute facts, placing them after the variables.
                List<Fact> listFactNonNumericsAt = listFacts.FindAll(new MatchFactByName("attri_i").Match);
                foreach (Fact fact in listFactNonNumericsAt)
                {
                    string name = ((FactSimpleArgument)fact.Arguments[0]).Value;
                    if (Util.IsNumeric(name))
                    {
                        listFactsFinal.Add(fact);
                    }
                }
                // All original attri_i facts are removed, variable ones included, because the
                // regenerated variable facts and the kept attribute facts replace them.
                listFacts.RemoveAll(new MatchFactByName("attri_i").Match);
            }

            // Findout where the variables will be insert.
            factName = "";
            // Finds the position just after the first run of consecutive v_i facts: for names
            // spec_i, v_i, v_i, table_i the loop stops at table_i with index 3. With no v_i fact,
            // index ends at the list length.
            index = 0;
            foreach (Fact fact in listFacts)
            {
                if (factName != fact.Name)
                {
                    if (factName == "v_i")
                        break;
                    factName = fact.Name;
                }
                index++;
            }
            // Variables then attributes go in at that position, or at the end when no v_i fact
            // exists.
            listFacts.InsertRange(index, listFactsFinal);
            
            // Source code.
            List<Fact> listFactsSources = new List<Fact>();
            {
                // Each source line is converted back into a fact from the current model.
                foreach (GXSourceCodeLine sourceCode in m_sourceCodeLines)
                {
                    Fact factSource = sourceCode.ToFact();
                    listFactsSources.Add(factSource);
                }
                // The original b_line_i facts are dropped because the regenerated ones replace
                // them.
                listFacts.RemoveAll(new MatchFactByName("b_line_i").Match);
            }

            // Findout where the sources will be insert.
            factName = "";
            // Same scan as above, here stopping just after the first run of consecutive b_group_i
            // facts, or at the end when there is none.
            index = 0;
            foreach (Fact fact in listFacts)
            {
                if (factName != fact.Name)
                {
                    if (factName == "b_group_i")
                        break;
                    factName = fact.Name;
                }
                index++;
            }
            // Regenerated lines keep the order of m_sourceCodeLines.
            listFacts.InsertRange(index, listFactsSources);



            // Finally convert to an array.
            return listFacts.ToArray();
        }

        #region Properties

        /// <summary>
        /// Determines If this object has been parsed.
        /// </summary>
        public bool IsParsed
        {
            // False for placeholders created only from another object's reference, and true once
            // FromFacts has run for this object.
            get { return m_isParsed; }
        }

        /// <summary>
        /// Object Id.
        /// </summary>
        public string ObjectId
        {
            get { return m_objectId; }
            set { m_objectId = value; }
        }

        /// <summary>
        /// EldeRen object name including prefix.
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// EldeRen object description.
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        /// <summary>
        /// EldeRen object number.
        /// </summary>
        public int Number
        {
            get { return m_number; }
            set { m_number = value; }
        }

        /// <summary>
        /// EldeRen object type.
        /// </summary>
        public GXObjectType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// EldeRen object specificator version.
        /// </summary>
        public string SpecificatorVersion
        {
            // Read-only; it is filled only by ProcessObjectInformation.
            get { return m_specificatorVersion; }
        }

        /// <summary>
        /// EldeRen object generator.
        /// </summary>
        public GXGenerator Generator
        {
            // Read-only; it is filled only from the maingen rule during parsing.
            get { return m_generator; }
        }

        /// <summary>
        /// EldeRen variables.
        /// </summary>
        public Dictionary<string, GXVariable> Variables
        {
            // Returns the live dictionary, so additions here are written out by ToFacts; this
            // class sets IsOriginal only on variables read from attri_i facts.
            get { return m_variables; }
        }

        /// <summary>
        /// Returns a variable at an specified index.
        /// </summary>
        /// <param name="index">Variable index.</param>
        /// <returns></returns>
        public GXVariable GetVariableAt(int index)
        {
            // Walks the keys in the dictionary's enumeration order, which the Dictionary contract
            // does not define, and returns null for a negative index or one past the end; each
            // call costs up to one full walk.
            int count = 0;
            foreach (string name in m_variables.Keys)
            {
                if (count == index)
                    return m_variables[name];
                count++;
            }
            return null;
        }
        
        /// <summary>
        /// EldeRen attributes.
        /// </summary>
        public Dictionary<int, GXAttribute> Attributes
        {
            get { return m_attributes; }
        }

        /// <summary>
        /// Returns an attibute at an specified index.
        /// </summary>
        /// <param name="index">Attibute index.</param>
        /// <returns></returns>
        public GXAttribute GetAttributeAt(int index)
        {
            // Same walk as GetVariableAt over the attribute numbers, with null for any index
            // outside the range.
            int count = 0;
            foreach (int number in m_attributes.Keys)
            {
                if (count == index)
                    return m_attributes[number];
                count++;
            }
            return null;
        }

        /// <summary>
        /// EldeRen Structured data types by key.
        /// </summary>
        public Dictionary<string, GXStructuredDataType> StructuredDatatTypesByKey
        {
            get { return m_structuredDataTypesByKey; }
        }

        /// <summary>
        /// EldeRen Structured data types by full name.
        /// </summary>
        public Dictionary<string, GXStructuredDataType> StructuredDatatTypesByFullName
        {
            get { return m_structuredDataTypesByFullName; }
        }

        /// <summary>
        /// EldeRen tables.
        /// </summary>
        public Dictionary<int, GXTable> Tables
        {
            get { return m_tables; }
        }

        /// <summary>
        /// EldeRen data views.
        /// </summary>
        public Dictionary<string, GXDataView> DataViews
        {
            get { return m_dataViews; }
        }

        /// <summary>
        /// EldeRen levels.
        /// </summary>
        public Dictionary<int, GXLevel> Levels
        {
            get { return m_levels; }
            // These setters replace the whole collection, so a caller holding the old collection
            // no longer sees this object's changes.
            set { m_levels = value; }
        }

        /// <summary>
        /// EldeRen parameters.
        /// </summary>
        public List<GXParameter> Parameters
        {
            get { return m_parameters; }
            set { m_parameters = value; }
        }

        /// <summary>
        /// EldeRen functions.
        /// </summary>
        public List<GXFunction> Functions
        {
            get { return m_functions; }
            set { m_functions = value; }
        }

        /// <summary>
        /// EldeRen rules.
        /// </summary>
        public ExtendedList<GXRule> Rules
        {
            get { return m_rules; }
            set { m_rules = value; }
        }

        /// <summary>
        /// EldeRen source code groups.
        /// </summary>
        public List<GXSourceCodeGroup> SourceCodeGroups
        {
            get { return m_sourceCodeGroups; }
            set { m_sourceCodeGroups = value; }
        }

        /// <summary>
        /// EldeRen source code lines.
        /// </summary>
        public List<GXSourceCodeLine> SourceCodeLines
        {
            get { return m_sourceCodeLines; }
            set { m_sourceCodeLines = value; }
        }

        #endregion

        #region Internal logic.

        // Transform the facts array into a Dictionary to manage the processed state.
        private void GenerateProcessedFactsList()
        {
            // Clearing first keeps entries from an earlier parse of this instance out of the map.
            m_processedFacts.Clear();
            foreach (Fact fact in m_facts)
            {
                // Dictionary.Add throws ArgumentException if two list entries are equal keys under
                // Fact's equality.
                m_processedFacts.Add(fact, false);
            }
        }

        // Transform the facts array into a Dictionary of list to manage the processing.
        private void GenerateFactsByNameList()
        {
            // Tracks the names already indexed, so each distinct name gets one FindAll pass; each
            // list keeps the facts in their original order.
            List<string> factNames = new List<string>();
            foreach (Fact fact in m_facts)
            {
                if (!factNames.Contains(fact.Name))
                {
                    factNames.Add(fact.Name);
                    m_factsByName.Add(fact.Name, m_facts.FindAll(new MatchFactByName(fact.Name).Match));
                }
            }

        }

        // Obtains referenced information.
        private void ProcessObjectReferences()
        {
            // Each pgm_parm_i fact carries a type code, an object number and an object name in its
            // first three arguments.
            if (m_factsByName.ContainsKey("pgm_parm_i"))
            {
                try
                {
                    foreach (Fact fact in m_factsByName["pgm_parm_i"])
                    {
                        // This parse ignores case, so "PROC" and "proc" both map to the procedure
                        // type.
                        GXObjectType type = GXObjectType.GetByObjectType((GXObjectTypes)Enum.Parse(typeof(SpcObjectTypes), ((FactSimpleArgument)fact.Arguments[0]).Value, true));
                        // The number is read with Util.ToNumber, while spec_i uses int.Parse for
                        // its number.
                        int number = Util.ToNumber(((FactSimpleArgument)fact.Arguments[1]).Value);
                        string name = ((FactSimpleArgument)fact.Arguments[2]).Value;
                        
                        // Check If there is an object for this reference.
                        GXObject obj = GXKnowledgeBase.Instance.GetObject(name);

                        if (obj == null)
                        {
                            // The constructor registers the placeholder in the knowledge base, so
                            // it persists although obj is not used afterwards.
                            obj = new GXObject();
                            obj.m_isParsed = false;
                            obj.m_name = name;
                            obj.m_type = type;
                            obj.m_number = number;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure inside the loop, including a bad cast or an unknown type code,
                    // is reported under this one message with the cause attached.
                    throw new InvalidOperationException("Invalid pgm_parm_i fact.", ex);
                }
            }
        }

        // Obtain object information.
        private void ProcessObjectInformation()
        {
            // Only the first spec_i fact is read; any others stay unprocessed.
            if (m_factsByName.ContainsKey("spec_i"))
            {
                try
                {
                    Fact fact = m_factsByName["spec_i"][0];
                    // A code outside these six cases leaves m_type as it was, which for a fresh
                    // object is null and makes the Prefix access below throw.
                    switch (((FactSimpleArgument)((FactListArgument)fact.Arguments[0]).Arguments[0]).Value)
                    {
                        case "trn":
                            m_type = GXObjectType.GXTransaction;
                            break;
                        case "rpt":
                            m_type = GXObjectType.GXReport;
                            break;
                        case "proc":
                            m_type = GXObjectType.GXProcedure;
                            break;
                        case "web":
                            m_type = GXObjectType.GXWebPanel;
                            break;
                        case "scr":
                            m_type = GXObjectType.GXWorkPanel;
                            break;
                        case "mnproc":
                            m_type = GXObjectType.GXDataProvider;
                            break;
                    }

                    m_name = ((FactSimpleArgument)((FactListArgument)fact.Arguments[0]).Arguments[3]).Value;
                    m_name = m_name.Insert(1, m_type.Prefix);
                    
                    // The description is either plain text or a nested fact whose first argument
                    // holds the text.
                    if (((FactListArgument)fact.Arguments[0]).Arguments[2] is FactSimpleArgument)
                    {
                        m_description = ((FactSimpleArgument)((FactListArgument)fact.Arguments[0]).Arguments[2]).Value;
                    }
                    else
                    {
                        m_description = ((FactSimpleArgument)((Fact)((FactListArgument)fact.Arguments[0]).Arguments[2]).Arguments[0]).Value;
                    }
                    // int.Parse throws FormatException for a non-integer number, which the catch
                    // reports as an invalid spec_i fact.
                    m_number = int.Parse(((FactSimpleArgument)((FactListArgument)fact.Arguments[0]).Arguments[1]).Value);
                    m_specificatorVersion = ((FactSimpleArgument)((FactListArgument)fact.Arguments[0]).Arguments[6]).Value;

                    // The spec_i fact is marked only after every field was read, so a failure
                    // leaves it unprocessed.
                    m_processedFacts[fact] = true;
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid spec_i fact.", ex);
                }
            }

            if (m_factsByName.ContainsKey("rule_i"))
            {
                try
                {
                    foreach (Fact fact in m_factsByName["rule_i"])
                    {
                        // Only rule_i facts whose second argument is a fact named maingen describe
                        // the generator; other rule_i facts are left for ProcessParameters and
                        // DetermineVariablesDimension.
                        if (fact.Arguments[1] is Fact && ((Fact)fact.Arguments[1]).Name == "maingen")
                        {
                            // Parse the generator.
                            int generator = int.Parse(((FactSimpleArgument)((Fact)fact.Arguments[1]).Arguments[0]).Value);
                            m_generator = GXGenerator.Parse(generator);
                            m_processedFacts[fact] = true;
                            // Stops at the first maingen rule, so any later ones stay unprocessed.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid rule_i fact.", ex);
                }
            }
        }

        // Obtain SDTs and BCs information.
        private void ProcessSDTsAndBCs()
        {
            // Prepares the structured data types collection with this object types.
            Dictionary<string, GXStructuredDataType> collectionDataTypes = new Dictionary<string, GXStructuredDataType>();

            // Creates structured data types from facts.
            if (m_factsByName.ContainsKey("struct_dt_i"))
            {
                // One try block covers both passes and the registration, so a failure anywhere in
                // them is reported as an invalid struct_dt_i fact.
                try
                {
                    // Obtain basic data.
                    foreach (Fact factSDT in m_factsByName["struct_dt_i"])
                    {
                        // Check if this is the name fact.
                        if (factSDT.Arguments[1] is FactSimpleArgument && ((FactSimpleArgument)factSDT.Arguments[1]).Value == "name")
                        {
                            // Check if the SDT is really an SDT.
                            if (factSDT.Arguments[0] is FactListArgument &&
                                ((FactListArgument)factSDT.Arguments[0]).Arguments[0] is FactSimpleArgument &&
                                ((FactSimpleArgument)((FactListArgument)factSDT.Arguments[0]).Arguments[0]).Value == "26" // 26 is the Jalnora.Architecture.Common.Entities.EntityClassifier.SDT
                               )
                            {

                                // Obtain the key of this fact
                                string key = GXStructuredDataType.KeyFromFactListArgument((FactListArgument)factSDT.Arguments[0]);

                                // Is the structure data already registered?.
                                if (GXStructuredDataType.AllByKey.ContainsKey(key))
                                {
                                    // A type another object already registered is shared, not
                                    // rebuilt; it is not put in collectionDataTypes, so the
                                    // property facts below leave it unchanged.
                                    m_structuredDataTypesByKey.Add(key, GXStructuredDataType.AllByKey[key]);
                                }
                                else
                                {
                                    // A new type takes its name from the third argument, its
                                    // number from element 1 and its type code from element 0 of
                                    // the first argument list.
                                    GXStructuredDataType sdt = new GXStructuredDataType(key);
                                    sdt.Name = ((FactSimpleArgument)factSDT.Arguments[2]).Value;
                                    sdt.Number = int.Parse(((FactSimpleArgument)((FactListArgument)factSDT.Arguments[0]).Arguments[1]).Value);
                                    sdt.Type = ((FactSimpleArgument)((FactListArgument)factSDT.Arguments[0]).Arguments[0]).Value;
                                    // A second name fact with the same key in this object makes
                                    // Add throw.
                                    collectionDataTypes.Add(key, sdt);
                                }

                                m_processedFacts[factSDT] = true;
                            }
                        }
                    }


                    // Second pass, which applies property facts to the types the first pass
                    // created.
                    foreach (Fact fact in m_factsByName["struct_dt_i"])
                    {
                        // Name facts pass this test too and fall through to the default case.
                        if (fact.Arguments[1] is FactSimpleArgument)
                        {

                            // Need to create the key from the argument list.
                            string key = GXStructuredDataType.KeyFromFactListArgument((FactListArgument)fact.Arguments[0]);

                            // Only types created by this object receive properties; facts for
                            // reused types stay unprocessed.
                            if (collectionDataTypes.ContainsKey(key))
                            {
                                GXStructuredDataType structuredDataType = collectionDataTypes[key]; // Is always a SDT Here.

                                switch (((FactSimpleArgument)fact.Arguments[1]).Value)
                                {
                                    case "camelname":
                                        structuredDataType.RealName = ((FactSimpleArgument)fact.Arguments[2]).Value;
                                        m_processedFacts[fact] = true;
                                        break;
                                    case "fullname":
                                        structuredDataType.FullName = ((FactSimpleArgument)fact.Arguments[2]).Value;
                                        m_processedFacts[fact] = true;
                                        break;
                                    case "collection":
                                        // The text must be exactly 'True', quotes included; any
                                        // other value, including True without quotes, sets false.
                                        structuredDataType.Collection = (((FactSimpleArgument)fact.Arguments[2]).Value == "'True'");
                                        m_processedFacts[fact] = true;
                                        break;
                                    case "key":
                                        // The presence of a key fact alone marks a business
                                        // component; its value is not read.
                                        structuredDataType.BussinesComponent = true;
                                        m_processedFacts[fact] = true;
                                        break;
                                    case "datatype":
                                        // The referenced type must also be new in this object;
                                        // otherwise the link is not set and the fact stays
                                        // unprocessed.
                                        key = GXStructuredDataType.KeyFromFactListArgument((FactListArgument)fact.Arguments[2]);
                                        if (collectionDataTypes.ContainsKey(key))
                                        {
                                            structuredDataType.DataType = collectionDataTypes[key];
                                            m_processedFacts[fact] = true;
                                        }
                                        break;
                                    // These labels include the quote characters, so they match
                                    // only property names written in quotes.
                                    case "'ExternalName'":
                                        structuredDataType.ExposedName = ((FactSimpleArgument)fact.Arguments[2]).Value;
                                        m_processedFacts[fact] = true;
                                        break;
                                    case "'ExternalNamespace'":
                                        structuredDataType.ExposedNamespace = ((FactSimpleArgument)fact.Arguments[2]).Value;
                                        m_processedFacts[fact] = true;
                                        break;
                                    case "namespace":
                                        structuredDataType.Namespace = ((FactSimpleArgument)fact.Arguments[2]).Value;
                                        m_processedFacts[fact] = true;
                                        break;
                                    // Unknown property names are ignored and their facts stay
                                    // unprocessed.
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    // Register the current structured data types.
                    foreach (GXStructuredDataType sdt in collectionDataTypes.Values)
                    {
                        // Add throws on a duplicate key, and a type without a fullname fact has a
                        // null FullName, which makes Add throw ArgumentNullException.
                        m_structuredDataTypesByKey.Add(sdt.Key, sdt);
                        m_structuredDataTypesByFullName.Add(sdt.FullName, sdt);

                        // There SDTs are registered for use at runtime.
                        GXStructuredDataType.AllByKey.Add(sdt.Key, sdt);
                        // These registries are static and keep every type from all objects parsed
                        // so far, which is what the AllByKey check in the first pass relies on.
                        GXStructuredDataType.AllByFullName.Add(sdt.FullName, sdt);
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid struct_dt_i fact.", ex);
                }
            }

            // Creates items.
            if (m_factsByName.ContainsKey("struct_dt_elem_i"))
            {
                // Items are built in two passes in the same way as the types: name facts first,
                // then properties matched by item number.
                try
                {
                    // Obtain basic data.
                    foreach (Fact fact in m_factsByName["struct_dt_elem_i"])
                    {
                        // Check if this is the name fact.
                        if (fact.Arguments[2] is FactSimpleArgument && ((FactSimpleArgument)fact.Arguments[2]).Value == "name")
                        {
                            // Need to create the key from the argument list.
                            string key = GXStructuredDataType.KeyFromFactListArgument((FactListArgument)fact.Arguments[0]);

                            // Items are added only to types created by this object; name facts for
                            // reused types stay unprocessed.
                            if (collectionDataTypes.ContainsKey(key))
                            {
                                GXStructuredDataType sdt = collectionDataTypes[key]; // Is always a SDT Here.
                                GXStructuredDataTypeItem item = new GXStructuredDataTypeItem();

                                // Item facts carry the type key list, the item number, the
                                // property name and the value in arguments 0 to 3.
                                item.Name = ((FactSimpleArgument)fact.Arguments[3]).Value;
                                item.Number = int.Parse(((FactSimpleArgument)fact.Arguments[1]).Value);
                                sdt.Items.Add(item);

                                m_processedFacts[fact] = true;
                            }
                        }
                    }

                    foreach (Fact fact in m_factsByName["struct_dt_elem_i"])
                    {
                        if (fact.Arguments[2] is FactSimpleArgument)
                        {
                            // Need to create the key from the argument list.
                            string key = GXStructuredDataType.KeyFromFactListArgument((FactListArgument)fact.Arguments[0]);
                            if (collectionDataTypes.ContainsKey(key))
                            {
                                GXStructuredDataType sdt = collectionDataTypes[key];
                                // int.Parse throws FormatException for a non-integer item number,
                                // which the catch reports as an invalid item fact.
                                int itemNumber = int.Parse(((FactSimpleArgument)fact.Arguments[1]).Value);

                                // The first item with a matching number takes the property; a fact
                                // whose number matches no item stays unprocessed.
                                foreach (GXStructuredDataTypeItem item in sdt.Items)
                                {
                                    if (item.Number == itemNumber)
                                    {
                                        switch (((FactSimpleArgument)fact.Arguments[2]).Value)
                                        {
                                            case "camelname":
                                                item.RealName = ((FactSimpleArgument)fact.Arguments[3]).Value;
                                                m_processedFacts[fact] = true;
                                                break;
                                            case "collection":
                                                // Same quoted 'True' comparison as for the types.
                                                item.Collection = (((FactSimpleArgument)fact.Arguments[3]).Value == "'True'");
                                                m_processedFacts[fact] = true;
                                                break;
                                            case "type":
                                                item.Datatype = GXDataType.ParseStructuredDataType((FactListArgument)fact.Arguments[3]);
                                                m_processedFacts[fact] = true;
                                                break;
                                        }
                                        // Leaves the item loop after the first match, so duplicate
                                        // item numbers only ever update the first item.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid struct_dt_elem_i fact.", ex);
                }
            }
        }

        // Obtain attributes and variables information.
        private void ProcessAttrsAndVars()
        {
            // A numeric first argument marks an attribute, any other text a variable.
            if (m_factsByName.ContainsKey("attri_i"))
            {
                try
                {
                    foreach (Fact fact in m_factsByName["attri_i"])
                    {
                        string name = ((FactSimpleArgument)fact.Arguments[0]).Value;

                        // Variables are attributes but don't have number.
                        if (!Util.IsNumeric(name))
                        {
                            // Marking the variable as original stops ToFacts from emitting a
                            // second dim rule for it.
                            GXVariable var = GXVariable.FromFact(fact, this);
                            var.IsOriginal = true;
                            // A repeated variable name makes Add throw, which the catch reports as
                            // an invalid attri_i fact.
                            m_variables.Add(var.Name, var);
                        }
                        else
                        {
                            GXAttribute attribute = GXAttribute.FromFact(fact, this);
                            // Keyed by the number FromFact produced, which the later table, level
                            // and parameter steps look up.
                            m_attributes.Add(attribute.Number, attribute);
                        }
                        m_processedFacts[fact] = true;
                    }

                    // Runs after every attri_i fact is read so all variables exist; it is inside
                    // this try, so its failures are reported as attri_i errors.
                    DetermineVariablesDimension();
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid attri_i fact.", ex);
                }
            }
        }

        // Obtain tables and data views information.
        private void ProcessTablesAndDataViews()
        {
            // Each table_i fact holds an id and a list of name, member list and description.
            if (m_factsByName.ContainsKey("table_i"))
            {
                try
                {
                    foreach (Fact fact in m_factsByName["table_i"])
                    {
                        string id = ((FactSimpleArgument)fact.Arguments[0]).Value;

                        // Tables have an id like '1'.
                        if (Util.IsNumeric(id))
                        {
                            GXTable table = new GXTable();
                            // Tables use the numeric id as their number, and a repeated number
                            // makes the Add below throw.
                            table.Number = int.Parse(id);
                            table.Name = ((FactSimpleArgument)((FactListArgument)fact.Arguments[1]).Arguments[0]).Value;
                            // The description is either plain text or a nested fact whose first
                            // argument holds the text.
                            if (((FactListArgument)fact.Arguments[1]).Arguments[2] is FactSimpleArgument)
                            {
                                table.Description = ((FactSimpleArgument)((FactListArgument)fact.Arguments[1]).Arguments[2]).Value;
                            }
                            else
                            {
                                table.Description = ((FactSimpleArgument)((Fact)((FactListArgument)fact.Arguments[1]).Arguments[2]).Arguments[0]).Value;
                            }
                            // Every entry must be a simple numeric argument naming an attribute
                            // already read; otherwise the cast, parse or lookup throws.
                            foreach (FactArgument argument in ((FactListArgument)((FactListArgument)fact.Arguments[1]).Arguments[1]).Arguments)
                            {
                                int attributeNumber = int.Parse(((FactSimpleArgument)argument).Value);
                                table.Attributes.Add(attributeNumber, m_attributes[attributeNumber]);
                            }

                            m_tables.Add(table.Number, table);
                        }
                        else
                        {
                            // Identifiers have an id 'Eea9971d20c16916bccdd8242805cb468UUID'.
                            GXDataView dataView = new GXDataView();
                            // A data view is keyed by its id text, so two views with the same id
                            // make the Add below throw.
                            dataView.Id = id;
                            dataView.Name = ((FactSimpleArgument)((FactListArgument)fact.Arguments[1]).Arguments[0]).Value;
                            if (((FactListArgument)fact.Arguments[1]).Arguments[2] is FactSimpleArgument)
                            {
                                dataView.Description = ((FactSimpleArgument)((FactListArgument)fact.Arguments[1]).Arguments[2]).Value;
                            }
                            else
                            {
                                dataView.Description = ((FactSimpleArgument)((Fact)((FactListArgument)fact.Arguments[1]).Arguments[2]).Arguments[0]).Value;
                            }
                            // Data view members mix attribute numbers and variable names, told
                            // apart by whether the text is numeric.
                            foreach (FactArgument argument in ((FactListArgument)((FactListArgument)fact.Arguments[1]).Arguments[1]).Arguments)
                            {
                                string attributeName = ((FactSimpleArgument)argument).Value;
                                if (Util.IsNumeric(attributeName))
                                {
                                    int attributeNumber = int.Parse(attributeName);
                                    dataView.Attributes.Add(attributeNumber, m_attributes[attributeNumber]);
                                }
                                else
                                {
                                    // The name must match a variable read from attri_i, or the
                                    // lookup throws KeyNotFoundException.
                                    dataView.Variables.Add(attributeName, m_variables[attributeName]);
                                }
                            }

                            m_dataViews.Add(id, dataView);
                        }
                        m_processedFacts[fact] = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid table_i fact.", ex);
                }
            }
        }

        // Obtain levels information.
        private void ProcessLevels()
        {
            // Each las_i fact gives a level number and a list whose first element lists the
            // level's members.
            if (m_factsByName.ContainsKey("las_i"))
            {
                try
                {
                    foreach (Fact fact in m_factsByName["las_i"])
                    {
                        GXLevel level = new GXLevel();
                        level.Number = int.Parse(((FactSimpleArgument)fact.Arguments[0]).Value);
                        // The members are element 0 of the second argument's list.
                        foreach (FactArgument argument in ((FactListArgument)((FactListArgument)fact.Arguments[1]).Arguments[0]).Arguments)
                        {
                            // Entries that are not simple arguments, or not numeric, are skipped
                            // instead of failing.
                            if (argument is FactSimpleArgument && Util.IsNumeric(((FactSimpleArgument)argument).Value))
                            {
                                int attributeNumber = int.Parse(((FactSimpleArgument)argument).Value);
                                // A number with no matching attribute throws KeyNotFoundException,
                                // reported as an invalid las_i fact.
                                level.Attributes.Add(attributeNumber, m_attributes[attributeNumber]);
                            }
                        }

                        // A repeated level number makes Add throw.
                        m_levels.Add(level.Number, level);
                        m_processedFacts[fact] = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid las_i fact.", ex);
                }
            }
        }

        // Obtain parameters information.
        private void ProcessParameters()
        {
            // In EldeRen every object variable is an attribute.
            if (m_factsByName.ContainsKey("rule_i"))
            {
                try
                {
                    foreach (Fact fact in m_factsByName["rule_i"])
                    {
                        // The first parameter statement is in a 'rule_i' fact type.
                        if (fact.Arguments[1] is Fact && ((Fact)fact.Arguments[1]).Name == "parmio")
                        {
                            // A parmio fact's first argument is a list with one inner list per
                            // parameter: element 0 is the member and element 1 the direction.
                            Fact parametersFact = (Fact)fact.Arguments[1];
                            FactListArgument parametersArgument = (FactListArgument)parametersFact.Arguments[0];
                            // Order restarts at 0 for each parmio fact, so two such facts both
                            // yield parameters numbered from 0.
                            int order = 0;
                            // Each element is cast to a list by the foreach, so a non-list entry
                            // throws InvalidCastException.
                            foreach (FactListArgument parameterArgument in parametersArgument.Arguments)
                            {
                                GXParameter param = new GXParameter();
                                param.Order = order++;
                                // Any text other than in or out, inout included, gives an Inout
                                // parameter.
                                switch (((FactSimpleArgument)parameterArgument.Arguments[1]).Value)
                                {
                                    case "in":
                                        param.Direction = GXParameter.GXParameterDirection.In;
                                        break;
                                    case "out":
                                        param.Direction = GXParameter.GXParameterDirection.Out;
                                        break;
                                    case "inout":
                                    default:
                                        param.Direction = GXParameter.GXParameterDirection.Inout;
                                        break;
                                }

                                // A numeric member is an attribute number, anything else a
                                // variable name; either must already be loaded or the lookup
                                // throws.
                                if (Util.IsNumeric(((FactSimpleArgument)parameterArgument.Arguments[0]).Value))
                                {
                                    int attributeNumber = int.Parse(((FactSimpleArgument)parameterArgument.Arguments[0]).Value);
                                    param.Attribute = m_attributes[attributeNumber];
                                }
                                else
                                {
                                    string name = ((FactSimpleArgument)parameterArgument.Arguments[0]).Value;
                                    param.Variable = m_variables[name];
                                }

                                m_parameters.Add(param);
                            }

                            // The rule is marked processed only after all its parameters are
                            // added.
                            m_processedFacts[fact] = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid rule_i fact.", ex);
                }
            }


        }

        // Obtain functions information.
        private void ProcessFunctions()
        {
            // Obtains functions in UDP.
            if (m_factsByName.ContainsKey("function_i"))
            {
                try
                {
                    foreach (Fact fact in m_factsByName["function_i"])
                    {
                        // Only facts whose third argument is yes and whose fourth is udp become
                        // functions; all others stay unprocessed.
                        if (((FactSimpleArgument)fact.Arguments[2]).Value == "yes" && ((FactSimpleArgument)fact.Arguments[3]).Value == "udp")
                        {
                            GXFunction function = GXFunction.FromFact(fact, this);
                            m_functions.Add(function);
                            m_processedFacts[fact] = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid function_i fact.", ex);
                }
            }
        }

        // Obtains rules.
        private void ProcessRules()
        {
            if (m_factsByName.ContainsKey("a_i"))
            {
                try
                {
                    // Order counts from 1 across all a_i facts, so a fact giving two rules after
                    // one that gave three numbers them 4 and 5.
                    int order = 0;
                    foreach (Fact fact in m_factsByName["a_i"])
                    {
                        // FromFact may return several rules or null for one fact.
                        GXRule[] rules = GXRule.FromFact(fact, this);
                        if (rules != null)
                        {
                            foreach (GXRule rule in rules)
                            {
                                rule.Order = ++order;
                                m_rules.Add(rule);
                            }
                        }
                        // The fact is marked processed even when it yielded no rules.
                        m_processedFacts[fact] = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid a_i fact.", ex);
                }
            }
        }

        // Obtain source code groups information.
        private void ProcessSourceCodeGroups()
        {
            // All source code lines have: Source code group, Rule number, line number and the source code text itself.
            if (m_factsByName.ContainsKey("b_group_i"))
            {
                try
                {
                    foreach (Fact fact in m_factsByName["b_group_i"])
                    {
                        // Groups are kept in fact order.
                        GXSourceCodeGroup sourceCodeGroup = GXSourceCodeGroup.FromFact(fact, this);
                        m_sourceCodeGroups.Add(sourceCodeGroup);
                        m_processedFacts[fact] = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid b_group_i fact.", ex);
                }
            }
        }

        // Obtain source code information.
        private void ProcessSourceCode()
        {
            // All source code lines have: Source code group, Rule number, line number and the source code text itself.
            if (m_factsByName.ContainsKey("b_line_i"))
            {
                try
                {
                    foreach (Fact fact in m_factsByName["b_line_i"])
                    {
                        // Lines are kept in fact order, which ToFacts reproduces when it writes
                        // them back.
                        GXSourceCodeLine sourceCodeLine = GXSourceCodeLine.FromFact(fact, this);
                        m_sourceCodeLines.Add(sourceCodeLine);
                        m_processedFacts[fact] = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Invalid b_line_i fact.", ex);
                }
            }
        }

        /// <summary>
        /// Sets the shape of each variable from a matching dim rule, for example dim(M,['3','4'])
        /// gives a 3 by 4 matrix; variables without a matching rule stay scalars.
        /// </summary>
        private void DetermineVariablesDimension()
        {
            // Every variable starts as a scalar.
            foreach (GXVariable v in m_variables.Values)
            {
                // Resetting first gives every variable a shape, even when no rule_i facts exist.
                v.Dimensions = new GXVariableDimensions(GXVariableDimensions.VariableDimensions.Scalar);
                v.Dimensions.Rows = 0;
                v.Dimensions.Columns = 0;
            }

            
            // For each variable every rule_i fact is checked, so the cost grows with variables
            // times rules.
            foreach (GXVariable v in m_variables.Values)
            {
                if (m_factsByName.ContainsKey("rule_i"))
                {
                    foreach (Fact rule_i in m_factsByName["rule_i"])
                    {
                        // Matches only a rule_i with exactly two arguments, "0" first and a dim
                        // fact second, whose arguments are the variable's name and a list of
                        // exactly two simple values.
                        if (rule_i.Arguments.Count == 2 && rule_i.Arguments[0] as FactSimpleArgument != null && ((FactSimpleArgument)(rule_i.Arguments[0])).Value == "0" && rule_i.Arguments[1] as Fact != null && ((Fact)(rule_i.Arguments[1])).Name == "dim" && ((Fact)(rule_i.Arguments[1])).Arguments.Count == 2 && ((Fact)(rule_i.Arguments[1])).Arguments[0] as FactSimpleArgument != null && ((FactSimpleArgument)(((Fact)(rule_i.Arguments[1])).Arguments[0])).Value == v.Name && ((Fact)(rule_i.Arguments[1])).Arguments[1] as FactListArgument != null && ((FactListArgument)(((Fact)(rule_i.Arguments[1])).Arguments[1])).Arguments.Count == 2 && ((FactListArgument)(((Fact)(rule_i.Arguments[1])).Arguments[1])).Arguments[0] as FactSimpleArgument != null && ((FactListArgument)(((Fact)(rule_i.Arguments[1])).Arguments[1])).Arguments[1] as FactSimpleArgument != null)
                        {
                            // A second value of '0' in quotes means one dimension, so only the
                            // rows are set and the columns stay 0.
                            if (((FactSimpleArgument)(((FactListArgument)(((Fact)(rule_i.Arguments[1])).Arguments[1])).Arguments[1])).Value == "'0'")
                            {
                                v.Dimensions = new GXVariableDimensions(GXVariableDimensions.VariableDimensions.Vector);
                                v.Dimensions.Rows = Util.ToNumber(((FactSimpleArgument)(((FactListArgument)(((Fact)(rule_i.Arguments[1])).Arguments[1])).Arguments[0])).Value);
                            }
                            else
                            {
                                // Any other second value gives a matrix with rows from the first
                                // value and columns from the second, both read with Util.ToNumber.
                                v.Dimensions = new GXVariableDimensions(GXVariableDimensions.VariableDimensions.Matrix);
                                v.Dimensions.Rows = Util.ToNumber(((FactSimpleArgument)(((FactListArgument)(((Fact)(rule_i.Arguments[1])).Arguments[1])).Arguments[0])).Value);
                                v.Dimensions.Columns = Util.ToNumber(((FactSimpleArgument)(((FactListArgument)(((Fact)(rule_i.Arguments[1])).Arguments[1])).Arguments[1])).Value);
                            }

                            m_processedFacts[rule_i] = true;
                            // Only the first matching rule sets the shape; later dim rules for the
                            // same variable stay unprocessed.
                            break;

                        }
                    }
                }
            }
        }
        #endregion

        #region Internal Types

        /// <summary>
        /// Predicate holder for List.Find, FindAll and RemoveAll, fixed to one fact name.
        /// </summary>
        private sealed class MatchFactByName
        {
            string m_factName;
            public MatchFactByName(string factName)
            {
                m_factName = factName;
            }
            /// <summary>
            /// Compares with string equality, so the match is exact and case-sensitive.
            /// </summary>
            public bool Match(Fact fact)
            {
                return (fact.Name == m_factName);
            }
        }
        #endregion
    }
}
