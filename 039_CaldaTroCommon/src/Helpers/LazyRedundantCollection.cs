/*
 * Defers loading a redundant collection's values and its dependencies until each is first
 * requested. The constructor only stores the xml text, the context and two loader delegates. Each
 * getter runs its own delegate once, adds the result to the base collection and then returns the
 * base result, so the two halves load independently of each other.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	public class LazyRedundantCollection<TItem> : RedundantCollection<TItem>
	{
		public delegate IEnumerable<TItem> GetValuesMethod(string xml, ITypeDescriptorContext context);
		public delegate IEnumerable<EntityKey> GetDependenciesMethod(string xml, ITypeDescriptorContext context);

		private bool _valuesLoaded;
		private GetValuesMethod _getValuesMethod;

		private bool _dependenciesLoaded;
		private GetDependenciesMethod _getDependenciesMethod;

		private string _xml;
		private ITypeDescriptorContext _context;

		public LazyRedundantCollection(string xml, ITypeDescriptorContext context, GetValuesMethod getValues, GetDependenciesMethod getDependencies)
		{
			_context = context;
			_xml = xml;
			_getValuesMethod = getValues;
			_getDependenciesMethod = getDependencies;
		}

		public override IEnumerable<TItem> GetValues()
		{
			if (!_valuesLoaded)
			{
				this.AddValues(_getValuesMethod(_xml, _context));
				// Set only after the add, so a delegate that throws leaves the flag false and a
				// later call runs it again.
				_valuesLoaded = true;
			}
			return base.GetValues();
		}

		public override IEnumerable<EntityKey> GetDependencies()
		{
			if (!_dependenciesLoaded)
			{
				this.AddDependencies(_getDependenciesMethod(_xml, _context));
				_dependenciesLoaded = true;
			}
			return base.GetDependencies();
		}
	}
}
