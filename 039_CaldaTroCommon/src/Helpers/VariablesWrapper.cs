using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaldaTro.Common.Helpers
{
	public class VariablesWrapper
	{
		/// <summary>
		/// Holds each declared name in lower case. Names differing only in case therefore count as
		/// one variable, so "Count" and "count" yield a single declaration.
		/// </summary>
		HashSet<string> m_VariablesName = new HashSet<string>();

		/// <summary>
		/// Verify and add the variable to the list of variables defined
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <returns>Returns true if not exist</returns>
		private bool Add(string name)
		{
			// The name is lowered before the check, so a null name throws here and nothing is
			// recorded.
			name = name.ToLower();
			// A repeated name adds nothing, so each variable is declared at most once per wrapper
			// instance.
			if (m_VariablesName.Contains(name))
				return false;

			// The name is recorded before the declaration text is built. If the Variables call
			// below then throws, the name stays marked and a later call with it returns empty.
			m_VariablesName.Add(name);
			return true;
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="attribute">Attribute</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BasedOnAttribute(string name, Objects.Attribute attribute)
		{
			// Every overload checks and records the name first, so a name used once blocks all
			// later overloads, whatever the type. For example, BasedOnAttribute("x", ...) followed
			// by Sdt("X", ...) returns an empty string.
			if (!Add(name))
				return "";

			return Variables.BasedOnAttribute(name, attribute);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="attribute">Attribute name</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BasedOnAttribute(string name, string attribute)
		{
			// Same duplicate rule as the other overloads; only the name is compared, never the
			// attribute.
			if (!Add(name))
				return "";

			return Variables.BasedOnAttribute(name, attribute);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="attribute">Attribute name</param>
		/// <param name="properties">Extended properties for the variable. This properties are transposted to the
		/// object rule browser.</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BasedOnAttribute(string name, string attribute, Dictionary<string, object> properties)
		{
			// The properties are passed only on the first declaration of a name; properties given
			// on a repeated call are dropped.
			if (!Add(name))
				return "";

			return Variables.BasedOnAttribute(name, attribute, properties);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="domain">Domain</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BasedOnDomain(string name, Domain domain)
		{
			// A domain-based declaration shares the same set of names as every other kind.
			if (!Add(name))
				return "";

			return Variables.BasedOnDomain(name, domain);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="domain">domain name</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BasedOnDomain(string name, string domain)
		{
			if (!Add(name))
				return "";

			return Variables.BasedOnDomain(name, domain);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="domain">domain name</param>
		/// <param name="properties">Extended properties for the variable. This properties are transposted to the
		/// object rule browser.</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BasedOnDomain(string name, string domain, Dictionary<string, object> properties)
		{
			// Properties given for an already declared name are ignored, because no text is
			// produced.
			if (!Add(name))
				return "";

			return Variables.BasedOnDomain(name, domain, properties);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="sdt">SDT</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Sdt(string name, SDT sdt)
		{
			// Returns an empty string, not null, when the name was already declared, so the result
			// can be appended directly.
			if (!Add(name))
				return "";

			return Variables.Sdt(name, sdt);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="sdtLevel">SDT Level</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Sdt(string name, SDTLevel sdtLevel)
		{
			if (!Add(name))
				return "";

			return Variables.Sdt(name, sdtLevel);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="sdtName">SDT name</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Sdt(string name, string sdtName)
		{
			if (!Add(name))
				return "";

			return Variables.Sdt(name, sdtName);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="sdtName">SDT name</param>
		/// <param name="properties">Extended properties for the variable. This properties are transposted to the
		/// object rule browser.</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Sdt(string name, string sdtName, Dictionary<string, object> properties)
		{
			// A repeated name returns an empty string even when the SDT name differs from the
			// first call.
			if (!Add(name))
				return "";

			return Variables.Sdt(name, sdtName, properties);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="trn">Transaction</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BusinessComponent(string name, Transaction trn)
		{
			// Business component declarations take part in the same single-declaration check.
			if (!Add(name))
				return "";

			return Variables.BusinessComponent(name, trn);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="trnLevel">TransactionLevel</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BusinessComponent(string name, Parts.TransactionLevel trnLevel)
		{
			if (!Add(name))
				return "";

			return Variables.BusinessComponent(name, trnLevel);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="bcName">Business Component name</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BusinessComponent(string name, string bcName)
		{
			if (!Add(name))
				return "";

			return Variables.BusinessComponent(name, bcName);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="bcName">Business Component name</param>
		/// <param name="properties">Extended properties for the variable. This properties are transposted to the
		/// object rule browser.</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string BusinessComponent(string name, string bcName, Dictionary<string, object> properties)
		{
			// Properties are forwarded only when the name is new.
			if (!Add(name))
				return "";

			return Variables.BusinessComponent(name, bcName, properties);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="description">Description</param>
		/// <param name="type">Type</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Basic(string name, string description, eDBType type)
		{
			// The type, length, decimals and signed values are never compared; the first
			// declaration of a name wins.
			if (!Add(name))
				return "";

			return Variables.Basic(name, description, type);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="description">Description</param>
		/// <param name="type">Type</param>
		/// <param name="length">Length</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Basic(string name, string description, eDBType type, int? length)
		{
			if (!Add(name))
				return "";

			return Variables.Basic(name, description, type, length);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="description">Description</param>
		/// <param name="type">Type</param>
		/// <param name="length">Length</param>
		/// <param name="decimals">Decimals</param>
		/// <param name="signed">Signed</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Basic(string name, string description, eDBType type, int? length, int? decimals, bool? signed)
		{
			// Nullable arguments are passed through unchanged to Variables.Basic.
			if (!Add(name))
				return "";

			return Variables.Basic(name, description, type, length, decimals, signed);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="description">Description</param>
		/// <param name="type">Type</param>
		/// <param name="length">Length</param>
		/// <param name="decimals">Decimals</param>
		/// <param name="signed">Signed</param>
		/// <param name="properties">Extended properties for the variable. This properties are transposted to the
		/// object rule browser.</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Basic(string name, string description, eDBType type, int? length, int? decimals, bool? signed, Dictionary<string, object> properties)
		{
			// As in the other overloads, the properties reach the declaration only on first use of
			// the name.
			if (!Add(name))
				return "";

			return Variables.Basic(name, description, type, length, decimals, signed, properties);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="description">Description</param>
		/// <param name="type">Type</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Extended(string name, string description, string type)
		{
			// The type is given as text and not validated here.
			if (!Add(name))
				return "";

			return Variables.Extended(name, description, type);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return a empty string
		/// </summary>
		/// <param name="name">Variable name</param>
		/// <param name="description">Description</param>
		/// <param name="type">Type</param>
		/// <param name="properties">Extended properties for the variable. This properties are transposted to the
		/// object rule browser.</param>
		/// <returns>Declaration or empty string if already defined</returns>
		public string Extended(string name, string description, string type, Dictionary<string, object> properties)
		{
			// A repeated name returns an empty string and drops the properties.
			if (!Add(name))
				return "";

			return Variables.Extended(name, description, type, properties);
		}

		/// <summary>
		/// Returns a string of a variable declaration.  
		/// For efficience, if the variable is already defined, but actually
		/// return null
		/// </summary>
		/// <param name="model"> Model </param>
		/// <param name="name">Variable name</param>
		/// <returns>
		/// Declaration or null if already defined
		/// </returns>
		public string AutoDefined(Jalnora.Architecture.Common.Objects.KBModel model, string name)
		{
			// Unlike every other overload, this one returns null for an already declared name.
			// Callers that concatenate the result must handle null.
			if (!Add(name))
				return null;

			return Variables.AutoDefined(model, name);
		}
	}
}
