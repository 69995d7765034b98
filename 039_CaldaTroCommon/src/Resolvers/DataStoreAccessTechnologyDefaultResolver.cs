/*
 * Maps the generator number of the model's environment to a data-access technology name. The two
 * Java generators give "JDBC", the Ruby one gives "Ruby", the four C# ones give "ADONET" and any
 * other number gives "ODBC". It always reports success.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using CaldaTro.Common.ModelParts;

namespace CaldaTro.Common.Resolvers
{
	public class DataStoreAccessTechnologyDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		/// <summary>
		/// The list is empty, so no other property is declared as a dependency.
		/// </summary>
		private string[] m_dependencies = new string[] {  };
		
		protected const int RUBY_WEB = 22;
		protected const int JAVA_WIN = 11;
		protected const int JAVA_WEB = 12;
		protected const int CSHARP_WEB = 15;
		protected const int CSHARP_WIN = 18;
		protected const int CSHARP_MOBILE = 19;
		protected const int CSHARP_RIA = 24;

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			KnowledgeBase kb = model.KB;
			GxModel gxModel = model.GetAs<GxModel>();
			int generator = gxModel.Environment.Generator;
			// Example: generator 18 matches CSHARP_WIN and yields "ADONET", while a number absent
			// from the constants falls through to "ODBC".
			if (generator == JAVA_WEB || generator == JAVA_WIN)
				value = "JDBC";
			else
				if (generator == RUBY_WEB)
					value = "Ruby";
				else
					if (generator == CSHARP_WIN || generator == CSHARP_WEB || generator == CSHARP_MOBILE || generator == CSHARP_RIA)
						value = "ADONET";
					else
						value = "ODBC";
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
