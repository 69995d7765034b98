using System;

namespace Jalnora.Common.Helpers.Generics
{
	/// <summary>
	/// 
	/// </summary>
	/// <typeparam name="TKey"></typeparam>
	/// <typeparam name="TBaseElement"></typeparam>
	public interface IFactory<TKey,TBaseElement> where TKey : IComparable
	{  
		/// <summary>
		/// Creates the element registered under key, passing parms to its creator.
		/// </summary>
		TBaseElement Create(TKey key, params object []parms);			
	}
}
