/*
 * Single lazily created instance that forwards assertion requests to the Prolog specifier helpers.
 * Structure-related calls share one list of entity keys, which is passed to each structure,
 * business component and variable assertion. InitializeObjectAssertion drops that list, so calling
 * it before each new object keeps keys from a previous object out of the next one's assertions.
 * Data selector references are followed recursively, with sets of visited selectors so that each
 * selector is expanded at most once.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Specifier.Helper.ToProlog;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using Jalnora.Udm.Framework;

namespace Jalnora.Specifier.Helper
{
	class SpecifierFacade : ISpecifierFacade
	{
		private static ISpecifierFacade m_Facade;
		private IScreenSpecManager m_ScreenSpecManager;
		private List<EntityKey> m_Keys;

		private SpecifierFacade()	{}

		public static ISpecifierFacade Facade
		{
			get
			{
				if (m_Facade == null)
				{
					m_Facade = new SpecifierFacade();
				}
				return m_Facade;
			}
		}

		public void InitializeObjectAssertion()
		{
			// Setting null makes the next read of StructureKeys create a fresh empty list.
			StructureKeys = null;
		}

        /// <summary>
        /// Never returns null, because an empty list is created on first read after a reset.
        /// </summary>
        private List<EntityKey> StructureKeys
        {
			get
			{
                if (m_Keys == null)
                {
                    m_Keys = new List<EntityKey>();
                }
				return m_Keys;
			}
        
			set
			{
				m_Keys = value;
			}
        
        }

        public void AssertBusinessComponent(SpecifierContext context, KBObject kbObject)
		{
			SDTsSpec.AssertStructure(context, StructureKeys, kbObject);
		}

		public void AssertReferencedStructures(KBObject kbObject)
		{
			StructureSpec.AssertReferencedStructures(kbObject, StructureKeys);
		}

		public void AssertDataSelectors(KBObject kbObject)
		{
            // Starts with an empty allVisited set and a null path set; with a null path the result
            // is always false, so it is discarded here.
            AssertDataSelectors(kbObject, new HashSet<DataSelector>(), null);           
		}

        /// <summary>
        /// For each referenced data selector not yet in allVisited, asserts it and then recurses
        /// into its own references. Returns true when a referenced selector is already in the
        /// visited path.
        /// </summary>
        public bool AssertDataSelectors(KBObject kbObject, HashSet<DataSelector> allVisited, HashSet<DataSelector> visited)
		{
            bool cicle = false;
			foreach (var reference in kbObject.GetReferences())
			{
				if (reference.To.Type.Equals(ObjClass.DataSelector))
				{
					DataSelector ds = DataSelector.Get(kbObject.Model, reference.To.Id);
                    // A selector already on the visited path counts as a cycle and is not expanded
                    // again.
                    if((visited != null) && (visited.Contains(ds))){
                         cicle = true;                           
                    }
                    else
                    {
                        
						if (!allVisited.Contains(ds))
                        {
						    // A null path gets a new empty set for the assertion, but the
						    // recursive call still receives the original visited argument.
						    DataSelectorsSpec.AssertDataSelector(ds, allVisited, visited != null ? visited : new HashSet<DataSelector>());
                            AssertDataSelectors(ds, allVisited, visited);
                        }
                    }
				}
			}
            return cicle;
		}

		public IScreenSpecManager ScreenSpecManager
		{
			get
			{
				// Created on first use and then reused, so handles returned by one Create stay
				// valid in later calls.
				return m_ScreenSpecManager ?? (m_ScreenSpecManager = new ScreenSpecifierManager());
			}
		}

		public void AssertProperties(object obj, string format, bool normalizePropNames, bool numericsAreStrings)
		{
			PropertiesSpec.AssertProperties(obj, format, normalizePropNames, numericsAreStrings);
		}

		public void AssertProperties(object obj, string format, bool normalizePropNames, bool numericsAreStrings, bool assertDefaultValues)
		{
			PropertiesSpec.AssertProperties(obj, format, normalizePropNames, numericsAreStrings, assertDefaultValues);
		}

		public void AssertVariables(VariablesPart variables)
		{
			VariablesSpec.AssertVariables(variables, StructureKeys);
		}
		
		public void AssertLayoutInfo(KBObject kbObject)
		{
            ToProlog.LayoutSpecifier.AssertLayoutInfo(kbObject);
		}

		
		public void AssertDataView(KBObject kbObject)
		{
			// Objects that are not DataView instances are ignored; AssertMenubar treats
			// non-Menubar objects the same way.
			DataView dataView = kbObject as DataView;
			if (dataView != null)
			{
				DataViewsSpec.AssertDataView(dataView);
			}
		}

        public void AssertMenubar(KBObject kbObject)
        {
            Menubar menubar = kbObject as Menubar;
            if (menubar != null)
            {
                MenubarSpec.AssertMenubar(menubar);
            }
        }


		public bool AssertHelp(KBObject kbObject)
		{
			return ToProlog.HelpSpec.AssertHelp(kbObject);
		}

		/// <summary>
		/// Starting an object's specification asserts only its permissions.
		/// </summary>
		public void StartObjectSpecification(KBObject obj)
		{
			ObjectSpec.AssertPermissions(obj);
		}
	}
}
