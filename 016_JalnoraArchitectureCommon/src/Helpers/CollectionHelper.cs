/*
 * Pulls objects of type T out of an arbitrary value: the value itself if it is a T, otherwise the
 * selected items of a selection container, otherwise the items of any other enumerable.
 * TryGetObjectFrom takes the first match and TryGetOnlyOneObjectFrom accepts exactly one.
 */
using Jalnora.Common.Framework.Selection;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Helpers
{
	internal class CollectionHelper<T> where T : class
	{
		/// <summary>
		/// Tries a direct cast first, then whatever PropertiesObject.GetFrom returns for the item;
		/// null if neither is a T.
		/// </summary>
		static T Cast(object obj)
		{
			T entity = obj as T;
			if (entity != null)
				return entity;
			entity = PropertiesObject.GetFrom(obj) as T;
			if (entity != null)
				return entity;
			return null;
		}

		public static IEnumerable<T> TryGetObjectsFrom(object obj)
		{
			T entity = obj as T;
			if (entity != null)
			{
				yield return entity;
			}
			else
			{
				ISelectionContainer container = obj as ISelectionContainer;
				if (container != null)
				{
					ISelectionContainerInfo info = container as ISelectionContainerInfo;
					// A container that reports it cannot hold T yields nothing, without its
					// selection being read.
					if (info != null && !info.Support(typeof(T)))
						yield break;

					IEnumerable col = container.SelectedObjects;
					if (col != null)
					{
						foreach(object item in col)
						{
							T entity2 = Cast(item);
							if (entity2 != null)
							{
								yield return entity2;										
							}
						}
					}
					else
					{
						// Used only when SelectedObjects is null.
						entity = Cast(container.SelectedObject);
						if (entity != null)
						{
							yield return entity;
						}
					}
				}
				else
				{
					IEnumerable col = obj as IEnumerable;
					if (col != null)
					{
						foreach (object item in col)
						{
							T entity2 = Cast(item);
							if (entity2 != null)
							{
								yield return entity2;
							}
						}
					}
				}
			}
		}

		public static T TryGetObjectFrom(object obj)
		{
			return TryGetObjectsFrom(obj).FirstOrDefault();
		}

		/// <summary>
		/// Returns null for no match and for two or more, stopping at the second.
		/// </summary>
		public static T TryGetOnlyOneObjectFrom(object obj)
		{
			T entity = null;

			foreach (T x in TryGetObjectsFrom(obj))
			{
				if (entity == null)
				{
					entity = x;
					continue;
				}
				else
				{
					return null;
				}
			}

			return entity;
		}
	}
}
