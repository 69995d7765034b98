/*
 * Declares drag-and-drop helpers built on the Windows Forms IDataObject. AddData puts one
 * KBObject, a sequence of KBObjects or any reference-type data, optionally with a TextFormat and
 * separator, into an existing container, while CreateDataObject builds a new container from the
 * same inputs. HasObjects and HasData check a received data object, narrowing by class Guids or by
 * type, and GetObjects and GetData read its content back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IDragAndDropService
	{
		void AddData(IDataObject container, KBObject obj);
		void AddData(IDataObject container, IEnumerable<KBObject> objects);

		void AddData<TData>(IDataObject container, TData obj) where TData : class;
		void AddData<TData>(IDataObject container, TData obj, TextFormat<TData> textFormat, string separator) where TData : class;

		void AddData<TData>(IDataObject container, IEnumerable<TData> objects) where TData : class;
		void AddData<TData>(IDataObject container, IEnumerable<TData> objects, TextFormat<TData> textFormat, string separator) where TData : class;

		IDataObject CreateDataObject(KBObject obj);
		IDataObject CreateDataObject(IEnumerable<KBObject> objects);
		IDataObject CreateDataObject<TData>(TData obj) where TData : class;
		/// <summary>
		/// The single-item CreateDataObject with a TextFormat takes no separator, while the
		/// single-item AddData with a TextFormat does.
		/// </summary>
		IDataObject CreateDataObject<TData>(TData obj, TextFormat<TData> textFormat) where TData : class;
		IDataObject CreateDataObject<TData>(IEnumerable<TData> objs) where TData : class;
		IDataObject CreateDataObject<TData>(IEnumerable<TData> objs, TextFormat<TData> textFormat, string separator) where TData : class;

		bool HasObjects(IDataObject dataObject);
		bool HasObjects(IDataObject dataObject, Guid[] objClasses);
		bool HasObjects<TKBObject>(IDataObject dataObject) where TKBObject : KBObject;
		bool HasData<TData>(IDataObject dataObject) where TData : class;

		IEnumerable<KBObject> GetObjects(IDataObject dataObject);
		IEnumerable<KBObject> GetObjects(IDataObject dataObject, Guid[] objClasses);
		IEnumerable<TKBObject> GetObjects<TKBObject>(IDataObject dataObject) where TKBObject : KBObject;
		IEnumerable<TData> GetData<TData>(IDataObject dataObject) where TData : class;
	}
}
