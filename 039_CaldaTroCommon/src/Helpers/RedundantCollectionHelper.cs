/*
 * Keeps a serialized copy of a collection derived from a KBObject's parts in a stored string
 * property, so reads can skip rebuilding it. Subclasses supply the rebuild through
 * GetActualCollection and the two string conversions. Save events keep the stored copy current:
 * BeforeSave keeps the previous string, the entity-level AfterSave decides whether a rebuild is
 * needed, and the object-level AfterSave either writes that previous string back or serializes a
 * fresh collection. GetCollection parses the stored copy at most once between saves and rebuilds
 * when it cannot use it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;


namespace CaldaTro.Common.Helpers
{
	public abstract class RedundantCollectionHelper<TItem>
	{
		protected KBObject _kbObject;
		protected Guid _collectionPartType;
		protected IEnumerable<Guid> _dependParts;
		protected IEnumerable<string> _dependProperties;
		private readonly string _collectionPropName;
		private string _oldValue;

		private bool _redundancyLoaded;
		private IRedundantCollection<TItem> _redundantCollection;
		private bool _needToRecalc;

		protected abstract IRedundantCollection<TItem> GetActualCollection();
		protected abstract IRedundantCollection<TItem> ConvertFromString(TypeDescriptorContext context, string value);
		protected abstract string ConvertToString(TypeDescriptorContext context, IRedundantCollection<TItem> collection);

		protected RedundantCollectionHelper(KBObject kbObject, Guid collectionPartType, string propName, IEnumerable<Guid> dependParts, IEnumerable<string> dependProperties)
		{
			_kbObject = kbObject;
			_collectionPartType = collectionPartType;
			_dependParts = dependParts;
			_dependProperties = dependProperties;
			_collectionPropName = propName;
			kbObject.BeforeSave += kbObject_BeforeSave;
			((Entity)kbObject).AfterSave += kbObjectEntity_AfterSave;
			kbObject.AfterSave += kbObject_AfterSave;
		}

		private string GetRedundantCollectionString()
		{
			return _kbObject.GetStoredPropertyValue<String>(_collectionPropName);
		}

		private void SetRedundantCollectionString(string value)
		{
			_kbObject.SetStoredPropertyValue(_collectionPropName, value);
		}

		private IRedundantCollection<TItem> LoadRedundantCollection()
		{
			try
			{
				string redundancyString = GetRedundantCollectionString();
				if (string.IsNullOrEmpty(redundancyString))
					return null;

				return ConvertFromString(new TypeDescriptorContext(null, _kbObject), redundancyString);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				return null;
			}
		}

		private void SaveRedundantCollection(IRedundantCollection<TItem> collection)
		{
			if (collection == null)
				return;

			string redundancyString = ConvertToString(new TypeDescriptorContext(null, _kbObject), collection);
			SetRedundantCollectionString(redundancyString);
		}

		#region Eventos

		void kbObject_BeforeSave(object sender, KBObjectEventArgs e)
		{
			_oldValue = null;
			// An Id of 0 means there is no earlier saved state, so _oldValue stays null and the
			// next AfterSave rebuilds.
			if (_kbObject.Id != 0) //sino no tiene sentido tener colección previa
				_oldValue = GetRedundantCollectionString();
		}

		void kbObjectEntity_AfterSave(object sender, EntityEventArgs e)
		{
			// A rebuild is needed when the save was forced or when the collection part, a
			// dependent part or a dependent property is reported dirty.
			_needToRecalc = e.Flags.ForceSave || KBObjectHelper.CheckAnyDirty(_kbObject, _collectionPartType, _dependParts, _dependProperties);
		}

		void kbObject_AfterSave(object sender, KBObjectEventArgs e)
		{
			_redundancyLoaded = false;
			try
			{
				SaveCollectionRedundancy();
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
		}
		#endregion

		private void SaveCollectionRedundancy()
		{
			// When nothing relevant changed and a previous string exists, that string is written
			// back and no rebuild runs. A null rebuild leaves the property as it is.
			if (!_needToRecalc && !string.IsNullOrEmpty(_oldValue))
			{
				SetRedundantCollectionString(_oldValue);
				return;
			}
			IRedundantCollection<TItem> actualCollection = GetActualCollection();
			SaveRedundantCollection(actualCollection);
		}

		private bool UseRedundantCollection()
		{
			// The stored copy applies only to an unmodified current version; pending edits or an
			// old version force a rebuild.
			return !_kbObject.Dirty && _kbObject.IsCurrentVersion;
		}
		private IRedundantCollection<TItem> GetRedundantCollection()
		{
			if (!_redundancyLoaded)
			{
				_redundantCollection = LoadRedundantCollection();
				_redundancyLoaded = true;
			}
			return _redundantCollection;
		}

		public IRedundantCollection<TItem> GetCollection()
		{
			//Si el objeto se abrió como viejo, o tiene dirty pongo o no uso lo persistido y recalculo.
			IRedundantCollection<TItem> collection;
			bool useRedundantCollection = UseRedundantCollection();
			if (useRedundantCollection)
			{
				collection = GetRedundantCollection();
				if (collection != null)
					return collection;
			}

			collection = GetActualCollection();

			// The rebuild is written back only when the stored copy applies. The parsed cache is
			// not refreshed here, so later reads rebuild again until the next AfterSave clears the
			// loaded flag.
			if (useRedundantCollection)
				SaveRedundantCollection(collection);

			return collection;
		}
		public IEnumerable<EntityKey> GetDependencies()
		{
			IRedundantCollection<TItem> collection = GetCollection();
			if (collection == null)
				return new EntityKey[] { };
			return collection.GetDependencies();
		}
	}
}
