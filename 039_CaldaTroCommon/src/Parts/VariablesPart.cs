/*
 * Keeps a KB object's variables in a collection that is seeded with the standard variables,
 * guarded by checks at add time, and mirrored by a name cache keyed on lower-cased names.
 * Collection events and per-variable rename events keep that cache in step. Name lookup goes
 * through the cache, falls back to a scan, and can define a standard variable on demand. Before
 * each save, standard variables are refreshed or added, and outside an import, auto-defined
 * variables that no part of the object references are removed. Either change invalidates the part.
 * Serialization is delegated to VariableTransformation, and the part also reports type and SDT
 * references, validates names and supplies text for indexing.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common;
using Jalnora.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Sdt;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.Variables;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.Parts
{
	[KBObjectPartDescriptor("Variables", "CaldaTro.Common.Resources.Images, VariablesPart")]
    [Guid("E4C4ADE7-53F0-4a56-BDFD-843735B66F47")]
    public class VariablesPart : KBObjectPart, IIndexable
	{
		#region Private Members

		/// <summary>
		/// Highest id handed out by ItemAdded. New ids are computed as one above the larger of this
		/// value and every current id, so ids freed by removal are not reused within this instance.
		/// </summary>
		private int m_LastUsedId;

		#endregion

		#region Constructors

		public VariablesPart(KBObject kbObject) :
			this(typeof(VariablesPart).GUID, kbObject)
		{
		}

		protected VariablesPart(Guid partGuid, KBObject kbObject) :
			base(partGuid, kbObject)
		{
			Initialize();
		}

		#endregion

		#region Public accessors

		private BaseCollection<Variable> m_Variables;
		// Variables by lower-cased name; a null value marks a name known not to be in the part.
		private readonly NameCache m_NameCache = new NameCache();

		/// <summary>
		/// ResetValue forgets a name entirely, so the next lookup scans the list again. SetValue
		/// with null instead records the name as known to be absent.
		/// </summary>
		private class NameCache : Dictionary<string, Variable>
		{
			internal void SetValue(string name, Variable variable) { this[name] = variable; }
			internal void ResetValue(string name) { Remove(name); }
		}

		[KmwCollection(UseRoot = false, CustomEnumeratorType = typeof(VariableKmwCollection))]
		public BaseCollection<Variable> Variables
		{
			get { return m_Variables; }
		}
		#endregion

		#region Light helpers

		/// <summary>
		/// The add and remove handlers are hooked before the standard variables are added, so those
		/// variables get ids and cache entries. DataChanged is hooked afterwards, so seeding does
		/// not run the modified handler.
		/// </summary>
		private void Initialize()
		{
			m_Variables = new BaseCollection<Variable>();
			m_Variables.BeforeItemAdd += new EventHandler<CollectionItemCancellableEventArgs<Variable>>(Variables_BeforeItemAdd);
			m_Variables.ItemAdded += new EventHandler<CollectionItemEventArgs<Variable>>(Variables_ItemAdded);
			m_Variables.ItemRemoved += new EventHandler<CollectionItemEventArgs<Variable>>(Variables_ItemRemoved);

			Dictionary<string, Variable> stdVars = VariableDefinition.GetStandardVariables(this);
			if (stdVars != null)
			{
				foreach (Variable stdVar in stdVars.Values)
				{
					m_Variables.Add(stdVar);
				}
			}

			m_Variables.DataChanged += new EventHandler(Variables_DataChanged);

			BeforeSave += new EventHandler<EntityEventArgs>(VariablesPart_BeforeSave);
		}

		/// <summary>
		/// On a rename, the old lower-cased key is dropped and the new one maps to the sender. A
		/// change of case only leaves the cache as it is. Every property change, including a
		/// rename, then marks the part modified.
		/// </summary>
		private void Data_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			if (e.Name == "Name")
			{
				string oldName = (e.OldValue != null) ? e.OldValue.ToString().ToLower() : null;
				string newName = (e.Value != null) ? e.Value.ToString().ToLower()      : null;
                if (oldName != newName)
				{
                    if (oldName != null)
                    {
                        this.m_NameCache.ResetValue(oldName);
                    }

                    if (newName != null)
                    {
                        this.m_NameCache.SetValue(newName, (Variable)sender);
                    }
				}
			}
			Variables_DataChanged(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Duplicate names are caught case-insensitively through the cache. Cancel is set before
		/// throwing, so the add is aborted and the caller receives a GxException. A variable with a
		/// standard name must also be a StandardVariable instance.
		/// </summary>
		private void Variables_BeforeItemAdd(object sender, CollectionItemCancellableEventArgs<Variable> e)
		{
			string varName = e.Data.Name;
			Variable varFound = this.GetVariableFromCache(varName);

			if (varFound != null)
			{
				e.Cancel = true;
				throw (new GxException(Messages.FormatDuplicateVariable(varName)));
			}

			if (VariableDefinition.IsStandard(e.Data) && !(e.Data is StandardVariable))
			{
				e.Cancel = true;
				throw (new GxException(Messages.FormatStandardVariableDefined(varName)));
			}
		}

		/// <summary>
		/// An Id of 0 means unassigned. Example: with ids 1, 2 and 7 plus the new 0, and
		/// m_LastUsedId at 3, the maximum is 7, so the new variable gets 8.
		/// </summary>
		private void Variables_ItemAdded(object sender, CollectionItemEventArgs<Variable> args)
		{
			if (args.Data.Id == 0)
			{
				int maxId = m_Variables.Select(otherVar => otherVar.Id).Concat(new int[] { m_LastUsedId }).Max();
				m_LastUsedId = maxId + 1;
				args.Data.Id = m_LastUsedId;
			}
            if (args.Data.Name != null)
            {
                this.m_NameCache.SetValue(args.Data.Name.ToLower(), args.Data);
            }
			args.Data.PropertyValueChanged += new PropertyValueChangedHandler(Data_PropertyValueChanged);
		}

		/// <summary>
		/// The name is recorded as absent instead of forgotten, so later lookups of it skip the
		/// scan. The handler detaches because delegates with the same target and method compare
		/// equal.
		/// </summary>
		private void Variables_ItemRemoved(object sender, CollectionItemEventArgs<Variable> e)
		{
            if (e.Data.Name != null)
            {
                this.m_NameCache.SetValue(e.Data.Name.ToLower(), null);
            }
			e.Data.PropertyValueChanged -= new PropertyValueChangedHandler(Data_PropertyValueChanged);
		}

		private void Variables_DataChanged(object sender, EventArgs args)
		{
			SetModeModified(Entity.Modification.MainPartModified, null);
		}

		/// <summary>
		/// Walks backwards so that RemoveAt does not shift indices not yet visited; standard
		/// variables are kept.
		/// </summary>
		public void Clear()
		{
			for (int i = m_Variables.Count -1; i >= 0; i--)
			{
				if (!m_Variables[i].IsStandard)
					m_Variables.RemoveAt(i);
			}
		}
		public Variable GetVariable(int id)
		{
			return this.Variables.Find(delegate(Variable var) { return var.Id == id; });
		}
        /// <summary>
        /// A leading ampersand is dropped, so "&amp;Total" is looked up as "Total"; name must be
        /// non-null. If the name is not in the collection, a standard variable may be defined for
        /// it, and that variable is added only when addStandard is true. The add passes the
        /// duplicate check because the cache has just recorded the name as absent.
        /// </summary>
        public Variable GetVariable(string name, bool addStandard)
        {
            if (name.StartsWith("&"))
                name = name.Substring(1);

            Variable var = GetVariableFromCache(name);
            if (var == null)
            {
                var = VariableDefinition.DefineStandard(this, name);
                if (addStandard && var != null)
                    Variables.Add(var);
            }
            return var;
        }

		public Variable GetVariable(string name)
		{
			return GetVariable(name, false);
		}

		/// <summary>
		/// Example: the first lookup of "Count" scans the list and stores "count"; a later lookup
		/// of "COUNT" hits the cache. A null name skips the cache and scans for a variable whose
		/// Name is null.
		/// </summary>
		private Variable GetVariableFromCache(string name)
		{
			name = name != null ? name.ToLower() : null;

            Variable var;
            if (name == null || !this.m_NameCache.TryGetValue(name, out var))
			{
				//Not found, search manually (on the current list because we don't want to consider standard variables)
                var = FindVariable(name);

                if (name != null)
                {
                    //Add obtained value to cache (even null value to avoid future scans of the entire list).
                    this.m_NameCache.SetValue(name, var);
                }
            }

			return var;
        }

		private Variable FindVariable(string name)
		{
			return Variables.Find(delegate(Variable var)
			{
				return StringComparer.InvariantCultureIgnoreCase.Equals(var.Name, name);
			});
		}

		/// <summary>
		/// Example: if "Var" and "Var1" both resolve, the result is "Var2". Because GetVariable
		/// also resolves standard names, a base name that matches a standard variable gets a suffix
		/// even when that variable was never added.
		/// </summary>
		public string GetNewName(string baseName)
		{
			string name = baseName;
			int count = 1;
			while (GetVariable(name) != null)
			{
				name = baseName + count;
				count++;
			}
			return name;
		}

		public Variable Add(string name)
		{
			return Add(name, 0);
		}

		/// <summary>
		/// desiredId is honoured only if it is positive and no variable already has it. The name is
		/// set before the add so that BeforeItemAdd checks it, and ItemAdded assigns an id if Id is
		/// still 0.
		/// </summary>
		internal Variable Add(string name, int desiredId) 
		{
			Variable var = new Variable(this);
			if (desiredId > 0)
			{
				Variable other = GetVariable(desiredId);
				if (other == null)
					var.Id = desiredId;
			}
			var.Name = name;
			Variables.Add(var);
			return var;
		}

        public void Add(Variable var)
        {
            Variables.Add(var);
        }

		public void Remove(Variable var)
		{
			Variables.Remove(var);
		}
		#endregion

		#region SerializeData - DeserializeData
		protected override byte[] SerializeData()
		{
			return VariableTransformation.ToByteArray(this);
		}

		protected override void DeserializeData(byte[] data)
		{
			VariableTransformation.Deserialize(data, this);
		}
		#endregion

        /// <summary>
        /// Existing variables whose names are standard are updated and struck off a fresh standard
        /// set. Only the leftovers are added, after the loop, so the collection is not changed
        /// while it is being enumerated. Returns true only when something was added. Every variable
        /// needs a non-null name here.
        /// </summary>
        public bool UpdateStandardVariables()
        {
            bool needsReindex = false;

            Dictionary<string,Variable> standardVariables = VariableDefinition.GetStandardVariables(this);

            if (standardVariables != null)
            {
                foreach (Variable var in m_Variables)
                {
                    if (standardVariables.ContainsKey(var.Name.ToLower()))
                    {
                        VariableDefinition.UpdateStandard(var);
                        standardVariables.Remove(var.Name.ToLower());
                    }
                }

                if (standardVariables.Count > 0)
                {
                    needsReindex = true;
                    foreach (Variable variable in standardVariables.Values)
                    {
                        m_Variables.Add(variable);
                    }
                }
            }
            return needsReindex;
        }

        //Removes all the autodefined variables that are not referenced from other lists.
        //This method doesn't save the data. 
        public bool CleanUnusedAutoDefinedVariables(IEnumerable<VariableReference> referencedVariables)
        {
            // A reference matches an auto-defined variable by Identifier first, and otherwise by
            // lower-cased name. The matched variable is struck from both maps, so whatever remains
            // in the map by id is unreferenced.
            bool hasVariablesRemoved = false;

			Dictionary<string,Variable> autodefinedVariablesByName = new Dictionary<string, Variable>();
            Dictionary<int, Variable> autodefinedVariablesById = new Dictionary<int,Variable>();
			
			foreach (Variable var in this.Variables)
            {
                if (var.IsAutoDefined)
                {
                    autodefinedVariablesById[var.Id] = var;
                    autodefinedVariablesByName[var.Name.ToLowerInvariant()] = var;
                }
            }

            Variable referencedVariable;

            if (autodefinedVariablesById.Count > 0)
            {
                //Removes all the references used by other lists from autodefinedVariables
                foreach (VariableReference varRef in referencedVariables)
                {
					//Variable ressource is the same variable
					if( autodefinedVariablesById.TryGetValue (varRef.Identifier, out referencedVariable) ||
					    autodefinedVariablesByName.TryGetValue (varRef.Name.ToLowerInvariant(), out referencedVariable))  
                	{
						autodefinedVariablesById.Remove(referencedVariable.Id);
                        autodefinedVariablesByName.Remove(referencedVariable.Name.ToLowerInvariant());
                    }
                }

                if (autodefinedVariablesById.Count > 0)
                {
                    hasVariablesRemoved = true;
                    // Removal goes through Remove, so the cache and event subscriptions are
                    // updated. The loop enumerates the dictionary, not the collection being
                    // changed.
                    foreach (Variable unusedAutodefinedVariable in autodefinedVariablesById.Values)
                    {
                        this.Remove(unusedAutodefinedVariable);
                    }
                }
            }
            return hasVariablesRemoved;
        }
        private bool CleanUnusedAutoDefinedVariables()
        {
            return this.CleanUnusedAutoDefinedVariables(GetReferencedVariablesInOtherParts());
        }

        /// <summary>
        /// Lazily yields the references of each part of the object that exposes
        /// IHasVariableReferences.
        /// </summary>
        private IEnumerable<VariableReference> GetReferencedVariablesInOtherParts()
        {
            foreach (KBObjectPart part in base.KBObject.Parts)
            {
                IHasVariableReferences hasVarRefPart = part as IHasVariableReferences;
                if (hasVarRefPart != null)
                {
                    foreach (VariableReference varRef in hasVarRefPart.GetReferencedVariables())
                    {
                        yield return varRef;
                    }
                }
            }
        }

        /// <summary>
        /// The standard refresh always runs, while the cleanup is skipped during an import. The
        /// conditional keeps needsReindex true if the refresh already set it, so either change
        /// triggers OnInvalidate.
        /// </summary>
        private void VariablesPart_BeforeSave(object sender, EntityEventArgs e)
        {
            bool needsReindex = UpdateStandardVariables();
			if( BLServices.KnowledgeManager.GetIsImporting(KBObject.KB) == false )
				needsReindex = CleanUnusedAutoDefinedVariables() ? true : needsReindex;

            if (needsReindex)
                this.OnInvalidate();
        }

        /// <summary>
        /// A variable's data type from ATTCUSTOMTYPE is added as a reference when its Guid passes
        /// the check. A reference to an SDT level becomes two: one Reference of weight 1 to the
        /// parent SDT when one is found, and one EmbeddedPart of weight 4 to the level itself. All
        /// other references pass through unchanged.
        /// </summary>
        public override IEnumerable<EntityReference> GetPartReferences()
        {
            foreach (Variable v in this.Variables)
            {
                // Its data type (an SDT, a domain...) as well, which its properties do not report.
                AttCustomType type = v.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
                EntityKey typeKey = type != null && CaldaTro.Common.Types.StructureTypeReference.ValidSerializatedData(type.Guid) ? AttCustomType.GetEntityKey(Model, type) : null;
                IEnumerable<EntityReference> typeReference = typeKey == null ? new EntityReference[0] : new[] { new EntityReference(Model, this.Key, typeKey, 1, ReferenceType.Reference) };

                foreach (EntityReference varProperties in KBObject.GetPropertiesReferences(Model, this.Key, v).Concat(typeReference))
                {
                    if (varProperties.To.Type == typeof(SDT.SDTLevelEntity).GUID)
                    {
                        CaldaTro.Common.Objects.SDT parentSDT = SDTLoader.GetParent(Model, varProperties.To);
                        if (parentSDT != null)
                        {
                            yield return new EntityReference(varProperties.Model, varProperties.From, parentSDT.Key, 1, ReferenceType.Reference);
                        }
                        yield return new EntityReference(varProperties.Model, varProperties.From, varProperties.To, 4, ReferenceType.EmbeddedPart);
                    }
                    else
                    {
                        yield return varProperties;
                    }
                }

            }
        }

        /// <summary>
        /// Checks run in order: a clash with a standard name, a duplicate compared in lower case,
        /// then an invalid name. Only the first failure is reported for each variable, and only
        /// names that pass are remembered. Example: with "Total" then "TOTAL", the second is
        /// reported as already existing. A null name is reported as invalid with an empty name.
        /// </summary>
        public override bool ValidateData(OutputMessages output)
        {
            bool isValid = true;
            List<string> varNames = new List<string>();
            Dictionary<string, Variable> standardVariables = VariableDefinition.GetStandardVariables(this);
            foreach (Variable var in m_Variables)
            {
                if (var.Name != null)
                {
                    string varName = var.Name.ToLower();
                    if (standardVariables != null && standardVariables.ContainsKey(varName) && !var.IsStandard)
                    {
                        isValid = false;
                        output.Add(new OutputError(Messages.FormatVariableNameConflictWithAStandardOne(var.Name)));
                    }
                    else if (varNames.Contains(varName))
                    {
                        isValid = false;
                        output.Add(new OutputError(Messages.FormatVariableAlreadyExistsWithName(var.Name)));
                    }
                    else if (!Variable.IsValidName(varName))
                    {
                        isValid = false;
                        output.Add(new OutputError(Messages.FormatVariableInvalidName(var.Name)));
                    }
                    else
                        varNames.Add(varName);
                }
                else
                {
                    isValid = false;
                    output.Add(new OutputError(Messages.FormatVariableInvalidName(string.Empty)));
                }
            }

            return isValid;
        }

        protected internal override void BeforeSaveKBObject()
        {
            // The base step runs first, and then theme class references are made consistent for
            // each variable.
            base.BeforeSaveKBObject();
            foreach (Variable var in Variables)
            {
                ThemeClassReferenceList.EnsureThemeClassReferencesConsistency(var);
            }
        }

        public IndexableContent Content
        {
            get
            {
                // Indexed text joins "Name , Description " for each variable; a null collection
                // yields empty content.
                if(Variables!=null)
                {
                    StringBuilder sb = new StringBuilder ();
                    foreach(Variable var in Variables)
                    {
                        sb.Append (string.Format(@"{0} , {1} ", var.Name, var.Description));
                    }
                    return new IndexableContent(sb.ToString(), ContentType.Text);
                }
                return IndexableContent.Empty;
            }
        }
        public IContentAnalyzer Analyzer
        {
            get { return null; }
        }
    }
}
