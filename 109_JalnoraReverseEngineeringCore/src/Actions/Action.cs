/*
 * Base for the steps that build the analysis model. Each action takes a sequential code from a
 * static counter when it is constructed, and all subclasses share six static name-keyed
 * registries: data views, transactions, tables, subtype groups, transaction levels and reports.
 * NewAction turns an integer code into the matching subclass, and subclasses find their targets
 * through the Get* lookups. ResetSituation empties every registry. Because the registries are
 * static, objects registered earlier stay visible to later lookups until it is called.
 */
using System;
using System.Collections;
using Jalnora.ReverseEngineering.Core.GX;

namespace Jalnora.ReverseEngineering.Core.Actions
{
	public abstract class Action
	{
		/// <summary>
		/// Create codes run from 1 to 4 and add codes from 5 to 8. NewAction switches on these
		/// values, so two equal values would be a compile error in that switch.
		/// </summary>
		public struct CreateActions
		{
			public const int CREATE_DATAVIEW = 1;
			public const int CREATE_TRANSACTION = 2;
			public const int CREATE_TABLE = 3;
			public const int CREATE_SUBTYPE_GROUP = 4;
		}

		public struct AddActions
		{
			public const int ADD_ATTRIBUTE = 5;
			public const int ADD_INDEX = 6;
			public const int ADD_SUB_LEVEL = 7;
			public const int ADD_SUBTYPE_ATTRIBUTE = 8;
		}

		/// <summary>
		/// The analysis's names for the action codes: a table's dataview (CreateTable), the
		/// transaction, its level's table (CreateTransactionLevel), a subtype group, and the adds.
		/// </summary>
		public struct ActionType
		{
			public const int CreateTable = CreateActions.CREATE_DATAVIEW;
			public const int CreateTransaction = CreateActions.CREATE_TRANSACTION;
			public const int CreateTransactionLevel = CreateActions.CREATE_TABLE;
			public const int CreateSubtypeGroup = CreateActions.CREATE_SUBTYPE_GROUP;
			public const int AddAttribute = AddActions.ADD_ATTRIBUTE;
			public const int AddIndex = AddActions.ADD_INDEX;
			public const int AddSublevelAttribute = AddActions.ADD_SUB_LEVEL;
			public const int AddSubtypeAttribute = AddActions.ADD_SUBTYPE_ATTRIBUTE;
		}

		/// <summary>
		/// The counter is shared by every Action. The post-increment in the constructor gives the
		/// first action code 0, the next 1, and so on. ResetSituation does not reset it, so codes
		/// keep rising across runs.
		/// </summary>
		protected static int lastActionCode = 0;
		protected int actionCode;

		/// <summary>
		/// These name-keyed registries are shared by all actions, and the Get* helpers below read
		/// them by key.
		/// </summary>
		protected static Hashtable dataviews = new Hashtable();
		protected static Hashtable transactions = new Hashtable();
		protected static Hashtable tables = new Hashtable();
		protected static Hashtable groups = new Hashtable();
		protected static Hashtable sublevels = new Hashtable();
		protected static Hashtable reports = new Hashtable();

		public Action()
		{
			actionCode = lastActionCode++;
		}

		public abstract string Message
		{
			get;
		}

		/// <summary>
		/// Every create code becomes a CreateAction carrying that code, and each add code maps to
		/// its own subclass. Any other value, such as 0 or 9, returns null, so callers must check
		/// the result.
		/// </summary>
		public static Action NewAction(int actionType)
		{
			switch(actionType)
			{
				case CreateActions.CREATE_DATAVIEW:
				{
					return new CreateAction(CreateActions.CREATE_DATAVIEW);
				}
				case CreateActions.CREATE_TRANSACTION:
				{
					return new CreateAction(CreateActions.CREATE_TRANSACTION);
				}
				case CreateActions.CREATE_TABLE:
				{
					return new CreateAction(CreateActions.CREATE_TABLE);
				}
				case CreateActions.CREATE_SUBTYPE_GROUP:
				{
					return new CreateAction(CreateActions.CREATE_SUBTYPE_GROUP);
				}
				case AddActions.ADD_ATTRIBUTE:
				{
					return new AddAttributeAction();
				}
				case AddActions.ADD_INDEX:
				{
					return new AddIndexAction();
				}
				case AddActions.ADD_SUB_LEVEL:
				{
					return new AddSublevelAction();
				}
				case AddActions.ADD_SUBTYPE_ATTRIBUTE:
				{
					return new AddSubtypeAttributeAction();
				}
			}
			return null;
		}

		public int ActionCode
		{
			get
			{
				return actionCode;
			}
		}

		/// <summary>
		/// Scans the registry, casting each key to String and comparing it with an ordinal,
		/// case-sensitive Equals. It returns the first hit, or null when nothing matches or tblName
		/// is null. The five helpers below follow the same pattern on their own registries.
		/// </summary>
		protected GXTable GetTable(string tblName)
		{
			GXTable t = null;
			IDictionaryEnumerator e = tables.GetEnumerator();
			while (e.MoveNext())
			{
				if (((String)e.Key).Equals(tblName))
				{
					t = (GXTable)e.Value;
					break;
				}
			}
			return t;
		}

		protected GXDataView GetDataView(string dvName)
		{
			GXDataView d = null;
			IDictionaryEnumerator e = dataviews.GetEnumerator();
			while (e.MoveNext())
			{
				if (((String)e.Key).Equals(dvName))
				{
					d = (GXDataView)e.Value;
					break;
				}
			}
			return d;
		}

		protected GXTransaction GetTransaction(string trnName)
		{
			GXTransaction t = null;
			IDictionaryEnumerator e = transactions.GetEnumerator();
			while (e.MoveNext())
			{
				if (((String)e.Key).Equals(trnName))
				{
					t = (GXTransaction)e.Value;
					break;
				}
			}
			return t;
		}

		protected GXTransactionLevel GetTransactionLevel(string lvlName)
		{
			GXTransactionLevel l = null;
			IDictionaryEnumerator e = sublevels.GetEnumerator();
			while (e.MoveNext())
			{
				if (((String)e.Key).Equals(lvlName))
				{
					l = (GXTransactionLevel)e.Value;
					break;
				}
			}
			return l;
		}

		protected GXSubTypeGroup GetSubTypeGroup(string grpName)
		{
			GXSubTypeGroup g = null;
			IDictionaryEnumerator e = groups.GetEnumerator();
			while (e.MoveNext())
			{
				if (((String)e.Key).Equals(grpName))
				{
					g = (GXSubTypeGroup)e.Value;
					break;
				}
			}
			return g;
		}

		protected GXReport GetReport(string rptName)
		{
			GXReport g = null;
			IDictionaryEnumerator e = reports.GetEnumerator();
			while (e.MoveNext())
			{
				if (((String)e.Key).Equals(rptName))
				{
					g = (GXReport)e.Value;
					break;
				}
			}
			return g;
		}

		/// <summary>
		/// Does nothing by default; subclasses override it to change the registered objects.
		/// </summary>
		public virtual void Execute()
		{
		}

        public static void ResetSituation(){
            Action.dataviews.Clear();
            Action.transactions.Clear();
            Action.tables.Clear();
            Action.groups.Clear();
            Action.sublevels.Clear();
            Action.reports.Clear();
        }
	}
}
