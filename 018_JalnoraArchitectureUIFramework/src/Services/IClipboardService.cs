/*
 * Declares a clipboard service for KBObjects and for any reference-type data. The Add and Set
 * overloads come in pairs that take one item or a sequence, optionally with a TextFormat and
 * separator. HasObjects and HasData test for content, GetObjects and GetData read it back, and
 * Clear empties it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IClipboardService
	{
		void AddData(KBObject obj);
		void SetData(KBObject obj);

		void AddData(IEnumerable<KBObject> objects);
		void SetData(IEnumerable<KBObject> objects);

		void AddData<TData>(TData obj) where TData : class;
		void SetData<TData>(TData obj) where TData : class;

		void AddData<TData>(TData obj, TextFormat<TData> textFormat, string separator) where TData : class;
		/// <summary>
		/// The single-item SetData with a TextFormat takes no separator, unlike the single-item
		/// AddData above it and both sequence overloads.
		/// </summary>
		void SetData<TData>(TData obj, TextFormat<TData> textFormat) where TData : class;

		void AddData<TData>(IEnumerable<TData> objects) where TData : class;
		void SetData<TData>(IEnumerable<TData> objects) where TData : class;

		void AddData<TData>(IEnumerable<TData> objects, TextFormat<TData> textFormat, string separator) where TData : class;
		void SetData<TData>(IEnumerable<TData> objects, TextFormat<TData> textFormat, string separator) where TData : class;

		bool HasObjects();
		/// <summary>
		/// These overloads narrow the check either by an array of object class Guids or by a
		/// KBObject subtype.
		/// </summary>
		bool HasObjects(Guid[] objClasses);
		bool HasObjects<TKBObject>() where TKBObject : KBObject;

		bool HasData<TData>() where TData : class;

		IEnumerable<KBObject> GetObjects();
		IEnumerable<KBObject> GetObjects(Guid[] objClasses);
		IEnumerable<TKBObject> GetObjects<TKBObject>() where TKBObject : KBObject;

		IEnumerable<TData> GetData<TData>() where TData : class;

		void Clear();
	}
}
