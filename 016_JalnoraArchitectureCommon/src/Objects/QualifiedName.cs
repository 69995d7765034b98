/*
 * Holds an object name split into a module part and an object part, built from a knowledge base
 * object, a module, or a dotted full name split at its last separator. The module may be known by
 * key or only by name. ParseModule resolves the name to a key against a model once, and GetModule
 * relies on that. Hashing, ordering, StartsWith and EndsWith work on the joined full name with
 * case ignored. Equals does too, unless both sides carry a module key.
 */
using System;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	[KmwElement(CustomSerializerType = typeof(QualifiedNameKmwSerializer))]
	public class QualifiedName : IComparable, IComparable<QualifiedName>
	{
		public const string SEPARATOR = ".";

		public QualifiedName(KBObject kbObject)
			: this(kbObject.Module, kbObject.Name ?? String.Empty)
		{
		}

		public QualifiedName(Module module, string objectName)
		{
			if (module == null)
			{
				throw new ArgumentNullException("module");
			}

			if (objectName == null)
			{
				throw new ArgumentNullException("objectName");
			}

			// The root module is stored with no name, so FullName is just the object name. The key
			// is set here, so ParseModule never has to look it up.
			Initialize(module.Key,
					   module.IsRoot ? null : ObjectModuleHelper.FullyQualifiedName(module),
					   objectName);
		}

		public QualifiedName(string fullName)
			: this(Guid.Empty, fullName)
		{
		}

		public QualifiedName(Guid objectType, string fullName)
		{
			if (fullName == null)
			{
				throw new ArgumentNullException("fullName");
			}

			string moduleName, objectName;
			// An empty type, as passed by the string constructor, is always split. Types the
			// helper rejects keep the whole string, dots included, as the object name.
			if (objectType == Guid.Empty || ObjectModuleHelper.TryUsesModule(objectType))
			{
				Partition(fullName, out moduleName, out objectName);
			}
			else
			{
				moduleName = null;
				objectName = fullName;
			}

			Initialize(null, moduleName, objectName);
		}

		public QualifiedName(string moduleName, string objectName)
		{
			if (objectName == null)
			{
				throw new ArgumentNullException("objectName");
			}

			Initialize(null, moduleName, objectName);
		}

		private void Initialize(EntityKey moduleKey, string moduleName, string objectName)
		{
			ModuleKey = moduleKey;
			// An empty module name stands for the root, and FullName and ParseModule both depend
			// on that.
			ModuleName = moduleName ?? String.Empty;
			ObjectName = objectName;
		}

		internal bool ParseModule(KBModel model)
		{
			// A key that is already set is kept, so lookup happens at most once per instance.
			if (ModuleKey == null)
			{
				if (!String.IsNullOrEmpty(ModuleName))
				{
					// The module name is itself parsed as a qualified name, so "A.B.C" looks up
					// module "C" inside "A.B". On failure the key stays null and a later call
					// retries.
					ModuleKey = model.GetObjects<Module>().GetKey(new QualifiedName(ModuleName));
					if (ModuleKey == null)
					{
						return false;
					}
				}
				else
				{
					ModuleKey = model.RootModule.Key;
				}
			}
			return true;
		}

		public Module GetModule(KBModel model)
		{
			if (ParseModule(model))
			{
				return model.GetObjects<Module>().Get(ModuleKey.Id);
			}

			return null;
		}

		internal string FullName
		{
			get
			{
				if (String.IsNullOrEmpty(ModuleName))
				{
					return ObjectName;
				}
				return ModuleName + SEPARATOR + ObjectName;
			}
		}

		internal EntityKey ModuleKey { get; private set; }
		public string ModuleName { get; private set; }
		public string ObjectName { get; private set; }

		public override string ToString()
		{
			return FullName;
		}

		/// <summary>
		/// "Sales.Orders.List" starts with "Sales.Orders" because the next character is the
		/// separator. It does not start with "Sales.Ord", because the next character there is "e".
		/// </summary>
		public bool StartsWith(QualifiedName name)
		{
			string thisString = ToString();
			string inputString = name.ToString();
			if (thisString == inputString)
			{
				return true;
			}

			if (thisString.StartsWith(inputString, StringComparison.InvariantCultureIgnoreCase) &&
				thisString.Length >= inputString.Length + SEPARATOR.Length &&
				thisString.Substring(inputString.Length, SEPARATOR.Length) == SEPARATOR)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// "Sales.Orders.List" ends with "List" because the character at index 17-4-1=12 is ".". It
		/// does not end with "ist", because index 13 holds "L".
		/// </summary>
		public bool EndsWith(QualifiedName name)
		{
			string thisString = ToString();
			string inputString = name.ToString();
			if (thisString == inputString)
			{
				return true;
			}

			if (thisString.EndsWith(inputString, StringComparison.InvariantCultureIgnoreCase) &&
				thisString.Length >= inputString.Length + SEPARATOR.Length &&
				thisString.Substring(thisString.Length - inputString.Length - SEPARATOR.Length, SEPARATOR.Length) == SEPARATOR)
			{
				return true;
			}

			return false;
		}

		public static void Partition(string qualifiedName, out string moduleName, out string objectName)
		{
			if (qualifiedName == null)
			{
				throw new ArgumentNullException("qualifiedName");
			}

			// A leading or trailing separator, as in ".A" or "A.", throws. An empty string passes
			// and gives a null module and an empty object name.
			if (qualifiedName.Length > 0 && qualifiedName.Contains(SEPARATOR))
			{
				if (qualifiedName.IndexOf(SEPARATOR) == 0 || qualifiedName.LastIndexOf(SEPARATOR) == qualifiedName.Length - SEPARATOR.Length)
				{

					throw new ArgumentOutOfRangeException("qualifiedName");
				}
			}

			if (qualifiedName.Contains(SEPARATOR))
			{
				// Splits at the last separator, so "A.B.C" gives module "A.B" and object "C".
				moduleName = qualifiedName.Substring(0, qualifiedName.LastIndexOf(SEPARATOR));
				objectName = qualifiedName.Substring(qualifiedName.LastIndexOf(SEPARATOR) + SEPARATOR.Length);
			}
			else
			{
				moduleName = null;
				objectName = qualifiedName;
			}
		}

		public override bool Equals(object obj)
		{
			if (base.Equals(obj))
			{
				return true;
			}

			if (obj == null)
			{
				return false;
			}

			if (GetType() != obj.GetType())
			{
				return false;
			}

			QualifiedName name = (QualifiedName)obj;
			// When both module keys are known, the keys decide the module and only the object
			// names are compared. Otherwise the full names are compared with case ignored.
			if (ModuleKey != null && name.ModuleKey != null)
			{
				return name.ModuleKey == this.ModuleKey && String.Compare(ObjectName, name.ObjectName, StringComparison.InvariantCultureIgnoreCase) == 0;
			}
			return String.Compare(this.FullName, name.FullName, StringComparison.InvariantCultureIgnoreCase) == 0;
		}

		public override int GetHashCode()
		{
			// The full name is lowercased first, so names differing only in case hash alike.
			return FullName.ToLowerInvariant().GetHashCode();
		}

		/// <summary>
		/// A full name ("Module.Object", or a plain name for the root module) read as a
		/// qualified name.
		/// </summary>
		public static implicit operator QualifiedName(string fullName)
		{
			// A null string converts to null rather than throwing.
			return fullName == null ? null : new QualifiedName(fullName);
		}

		public static bool operator ==(QualifiedName left, QualifiedName right)
		{
			// Two nulls are equal and a null left side never equals a non-null right side.
			// Otherwise Equals handles a null right side.
			if ((object)left == null && (object)right == null)
			{
				return true;
			}

			if ((object)left == null)
			{
				return false;
			}

			return left.Equals((object)right);
		}

		public static bool operator !=(QualifiedName left, QualifiedName right)
		{
			return !(left == right);
		}

		#region IComparable Members

		public int CompareTo(object obj)
		{
			// Null is allowed through, and the typed overload ranks this instance after it.
			if ((obj != null && !(obj is QualifiedName)))
			{
				throw new ArgumentException(Messages.FormatCannotCompareTypes(this.GetType().Name, obj.GetType().Name));
			}
			return this.CompareTo((QualifiedName)obj);
		}
		#endregion

		#region IComparable<QualifiedName> Members

		public int CompareTo(QualifiedName other)
		{
			if (other == null)
			{
				// Null sorts before every name.
				return 1;
			}
			string fullName = FullName.ToLowerInvariant();
			string name = other.FullName.ToLowerInvariant();
			return String.Compare(fullName, name, StringComparison.InvariantCultureIgnoreCase);
		}
		#endregion
	}
}
