/*
 * Declares a list contract that extends IList with predicate searches, bulk add, insert and
 * remove, two families of sort, duplicate removal, type conversion, a read-only view and a Dirty
 * flag. It also declares a separate contract for items that raise an event when their data
 * changes.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Common.Collections
{
    public interface IBaseCollection<TData> : IList<TData>
    {
        TData Find(Predicate<TData> match);
        IBaseCollection<TData> FindAll(Predicate<TData> match);
        void ForEach(Action<TData> action);
        bool TrueForAll(Predicate<TData> match);
        
        int RemoveAll(Predicate<TData> match);
        int RemoveAll(IEnumerable<TData> items);
        
        void Sort(Comparison<TData> comparison);
        void Sort(IComparer<TData> comparer);

        void StableSort(Comparison<TData> comparer);
        void StableSort(IComparer<TData> comparer);
        
        void AddRange(IEnumerable<TData> collection);
        void InsertRange(int index, IEnumerable<TData> collection);
        void RemoveRange(int index, int count);
        void RemoveDuplicates();
        bool ContainsAny(IEnumerable<TData> items);
        IBaseCollection<TData> AsReadOnly();
        /// <summary>
        /// ConvertEnumerable limits the output to reference types and takes no converter, while
        /// ConvertAll maps each item through the converter it is given into another collection of
        /// this contract.
        /// </summary>
        IEnumerable<TOutput> ConvertEnumerable<TOutput>() where TOutput : class;
        IBaseCollection<TOutput> ConvertAll<TOutput>(Converter<TData, TOutput> converter);
        TData[] ToArray();
        bool Dirty { get; }
    }

    public interface IBaseItemModifiable
    {
        event EventHandler DataChanged;
    }
}
