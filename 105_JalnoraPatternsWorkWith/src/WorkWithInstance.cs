/*
 * Maps a pattern instance's root element onto objects and back: the instance's own option values,
 * each with a was-it-set flag, plus a transaction element and an ordered list of levels. LoadFrom
 * first resets everything through Initialize, then reads the attributes and dispatches children by
 * name. SaveTo wipes the element and writes back only the values that were set. m_Elements maps
 * each pattern element's InternalPath to the object last read from or written to it. Both LoadFrom
 * and SaveTo start from an empty map, so GetElement answers only for paths touched by the latest
 * load or save. Clone copies values and levels but not this map.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// Root of a WorkWith instance (element type "Instance"): the transaction it works with, how
	/// the transaction is updated and where it goes after each mode, and one level per
	/// transaction level with its selection and view. It is its own Instance and has no parent.
	/// </summary>
	public class WorkWithInstance : IWorkWithInstanceElement
	{
		/// <summary>
		/// Both LoadFrom and SaveTo compare element.Type with this value and throw
		/// PatternInstanceException on a mismatch.
		/// </summary>
		private const string ELEMENT_TYPE = "Instance";

		/// <summary>
		/// The model is fixed at construction. Settings and the resolution of the transaction
		/// reference go through it.
		/// </summary>
		private readonly KBModel m_Model;
		/// <summary>
		/// The model's root module until a load takes the instance's own module. Clone copies it as
		/// it is.
		/// </summary>
		private Module m_Module;
		private string m_UpdateTransaction;
		private bool m_IsUpdateTransactionDefault;
		private string m_AfterInsert;
		private bool m_IsAfterInsertDefault;
		private string m_AfterUpdate;
		private bool m_IsAfterUpdateDefault;
		private string m_AfterDelete;
		private bool m_IsAfterDeleteDefault;
		private bool m_GenerateForSmartDevices;
		private bool m_IsGenerateForSmartDevicesDefault;
		private TransactionElement m_Transaction;
		private BaseCollection<LevelElement> m_Levels;
		/// <summary>
		/// Values are stored as object, so GetElement checks the type on the way out. Registering
		/// the same path again replaces the earlier entry.
		/// </summary>
		private readonly Dictionary<string, object> m_Elements = new Dictionary<string, object>();

		/// <summary>
		/// A null model throws NullReferenceException when RootModule is read.
		/// </summary>
		public WorkWithInstance(KBModel model)
		{
			m_Model = model;
			m_Module = model.RootModule;
			Initialize();
		}

		/// <summary>
		/// Defaults first (those the instance specification gives), then the transaction element
		/// and no levels.
		/// </summary>
		public void Initialize()
		{
			// Every flag starts true, so SaveTo writes none of these values until a setter or a
			// load marks them.
			m_UpdateTransaction = "Apply WW Style";
			m_IsUpdateTransactionDefault = true;
			m_AfterInsert = "Go to View";
			m_IsAfterInsertDefault = true;
			m_AfterUpdate = "Go to View";
			m_IsAfterUpdateDefault = true;
			m_AfterDelete = "Go to Selection";
			m_IsAfterDeleteDefault = true;
			m_GenerateForSmartDevices = false;
			m_IsGenerateForSmartDevicesDefault = true;
			// A fresh element is created on every reset, so a TransactionElement taken from
			// Transaction before a reload is no longer part of this instance. Parent is set so
			// that its Instance resolves to this.
			m_Transaction = new TransactionElement();
			m_Transaction.Parent = this;
			// The list is replaced rather than cleared, so references to the old Levels collection
			// keep the old levels.
			m_Levels = new BaseCollection<LevelElement>();
			m_Elements.Clear();
		}

		/// <summary>
		/// Reads the instance the engine holds.
		/// </summary>
		public static WorkWithInstance Load(PatternInstance instance)
		{
			WorkWithInstance result = new WorkWithInstance(instance.Model);
			result.LoadFrom(instance);
			return result;
		}

		/// <summary>
		/// Reads an instance opened without its object (WorkWithCache): the elements only.
		/// </summary>
		public static WorkWithInstance FastLoad(PatternInstance instance)
		{
			// Follows the same path as Load and reads the whole tree.
			return Load(instance);
		}

		public KBModel Model { get { return m_Model; } }
		public Module Module { get { return m_Module; } }
		/// <summary>
		/// This is looked up through WorkWithSettings.Get on every read and is not cached here.
		/// </summary>
		public WorkWithSettings Settings { get { return WorkWithSettings.Get(m_Model); } }

		/// <summary>
		/// Children find their instance by walking up Parent. This returns itself and a null
		/// parent, which ends that walk.
		/// </summary>
		WorkWithInstance IWorkWithInstanceElement.Instance { get { return this; } }
		IWorkWithInstanceElement IWorkWithInstanceElement.Parent { get { return null; } }

		/// <summary>
		/// "Apply WW Style" or "Do not update": whether applying the pattern changes the transaction.
		/// </summary>
		public string UpdateTransaction
		{
			get { return m_UpdateTransaction; }
			set { m_UpdateTransaction = value; m_IsUpdateTransactionDefault = false; }
		}

		/// <summary>
		/// Where the transaction goes after an insert: "Go to View", "Go to Selection" or "Return".
		/// </summary>
		public string AfterInsert
		{
			get { return m_AfterInsert; }
			set { m_AfterInsert = value; m_IsAfterInsertDefault = false; }
		}

		public string AfterUpdate
		{
			get { return m_AfterUpdate; }
			set { m_AfterUpdate = value; m_IsAfterUpdateDefault = false; }
		}

		public string AfterDelete
		{
			get { return m_AfterDelete; }
			set { m_AfterDelete = value; m_IsAfterDeleteDefault = false; }
		}

		public bool GenerateForSmartDevices
		{
			get { return m_GenerateForSmartDevices; }
			set { m_GenerateForSmartDevices = value; m_IsGenerateForSmartDevicesDefault = false; }
		}

		public TransactionElement Transaction
		{
			get { return m_Transaction; }
		}

		public IBaseCollection<LevelElement> Levels
		{
			get { return m_Levels; }
		}

		/// <summary>
		/// The new level gets this instance as Parent and is appended after any levels already
		/// loaded or added.
		/// </summary>
		public LevelElement AddLevel(string id)
		{
			LevelElement level = new LevelElement(id);
			level.Parent = this;
			m_Levels.Add(level);
			return level;
		}

		/// <summary>
		/// The object read from (or written to) the given element of this instance; null when the
		/// element holds none.
		/// </summary>
		public TElement GetElement<TElement>(PatternInstanceElement element) where TElement : class
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			object result;
			// An unregistered path gives null. A registered path holding another type throws
			// instead. For example, asking for a TransactionElement with the root element's path
			// finds this WorkWithInstance and throws.
			if (!m_Elements.TryGetValue(element.InternalPath, out result))
			{
				return null;
			}
			if (!(result is TElement))
			{
				throw new PatternInstanceException(string.Format("Element with path {0} is not of type {1}", element.InternalPath, typeof(TElement).FullName));
			}
			return (TElement)result;
		}

		internal void Register(PatternInstanceElement element, object value)
		{
			m_Elements[element.InternalPath] = value;
		}

		IWorkWithInstanceElement IWorkWithInstanceElement.Clone()
		{
			// The constructor runs Initialize, so the copy starts at the defaults. Only values
			// that were set are copied, through the setters, which mark them as set again. The
			// registry stays empty until the copy is loaded or saved.
			WorkWithInstance result = new WorkWithInstance(m_Model);
			result.m_Module = m_Module;
			if (!m_IsUpdateTransactionDefault) result.UpdateTransaction = UpdateTransaction;
			if (!m_IsAfterInsertDefault) result.AfterInsert = AfterInsert;
			if (!m_IsAfterUpdateDefault) result.AfterUpdate = AfterUpdate;
			if (!m_IsAfterDeleteDefault) result.AfterDelete = AfterDelete;
			if (!m_IsGenerateForSmartDevicesDefault) result.GenerateForSmartDevices = GenerateForSmartDevices;
			// This always goes through the setter. The copy's transaction is therefore marked as
			// set and is written whenever it is non-null, even if the original's was a default.
			result.Transaction.Transaction = Transaction.Transaction;
			foreach (LevelElement level in m_Levels)
			{
				// Each level is cloned through the interface and reparented to the copy, in the
				// same order.
				LevelElement copy = (LevelElement)((IWorkWithInstanceElement)level).Clone();
				copy.Parent = result;
				result.m_Levels.Add(copy);
			}
			return result;
		}

		#region Serialization

		/// <summary>
		/// This takes the module from the engine's instance, then reads the instance's root
		/// element.
		/// </summary>
		private void LoadFrom(PatternInstance instance)
		{
			Initialize();
			m_Module = instance.Module;
			LoadFrom(instance.PatternPart.RootElement);
		}

		public void SaveTo(PatternInstance instance)
		{
			SaveTo(instance.PatternPart.RootElement);
		}

		/// <summary>
		/// Reads the "transaction" child and every "level" child, in stored order; other children
		/// are left alone.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != ELEMENT_TYPE)
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, ELEMENT_TYPE));
			}
			// The reset empties the registry before the root registers itself, so only this load's
			// elements end up in it.
			Initialize();
			Register(element, this);

			// Values are read even when they are defaults. The flags record whether each was
			// stored, so a value that was not stored is still omitted on the next SaveTo.
			m_UpdateTransaction = element.Attributes.GetPropertyValue<string>("updateTransaction");
			m_IsUpdateTransactionDefault = element.Attributes.IsPropertyDefault("updateTransaction");
			m_AfterInsert = element.Attributes.GetPropertyValue<string>("afterInsert");
			m_IsAfterInsertDefault = element.Attributes.IsPropertyDefault("afterInsert");
			m_AfterUpdate = element.Attributes.GetPropertyValue<string>("afterUpdate");
			m_IsAfterUpdateDefault = element.Attributes.IsPropertyDefault("afterUpdate");
			m_AfterDelete = element.Attributes.GetPropertyValue<string>("afterDelete");
			m_IsAfterDeleteDefault = element.Attributes.IsPropertyDefault("afterDelete");
			m_GenerateForSmartDevices = element.Attributes.GetPropertyValue<bool>("generateForSmartDevices");
			m_IsGenerateForSmartDevicesDefault = element.Attributes.IsPropertyDefault("generateForSmartDevices");

			foreach (PatternInstanceElement childElement in element.Children)
			{
				// Children are matched by Name, and any other name is skipped. Repeated
				// "transaction" children all load into the same element, so the last one wins.
				// Each level gets its Parent before LoadFrom, so its loading can reach this
				// instance.
				switch (childElement.Name)
				{
					case "transaction":
						m_Transaction.LoadFrom(childElement);
						break;
					case "level":
						LevelElement level = new LevelElement();
						level.Parent = this;
						level.LoadFrom(childElement);
						m_Levels.Add(level);
						break;
				}
			}
		}

		/// <summary>
		/// Writes the whole tree into the root element, replacing what it held.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != ELEMENT_TYPE)
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, ELEMENT_TYPE));
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			// The registry is rebuilt from the elements written now, so paths from an earlier load
			// stop resolving.
			m_Elements.Clear();
			Register(element, this);

			SaveAttribute(element, "updateTransaction", m_UpdateTransaction, m_IsUpdateTransactionDefault);
			SaveAttribute(element, "afterInsert", m_AfterInsert, m_IsAfterInsertDefault);
			SaveAttribute(element, "afterUpdate", m_AfterUpdate, m_IsAfterUpdateDefault);
			SaveAttribute(element, "afterDelete", m_AfterDelete, m_IsAfterDeleteDefault);
			SaveAttribute(element, "generateForSmartDevices", m_GenerateForSmartDevices, m_IsGenerateForSmartDevicesDefault);

			// The transaction is written before the levels, so its child precedes every "level"
			// child. LoadFrom accepts any order.
			m_Transaction.SaveTo(element.Children["transaction"]);
			foreach (LevelElement level in m_Levels)
			{
				level.SaveTo(element.Children.AddNewElement("level"));
			}
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// An attribute is written only when it was set and is non-null. A boxed bool is never
		/// null, so GenerateForSmartDevices set to false is written as false.
		/// </summary>
		private static void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}

		#endregion

		public override string ToString()
		{
			return "WorkWith";
		}
	}
}
