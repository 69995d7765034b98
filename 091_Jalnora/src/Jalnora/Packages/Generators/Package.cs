/*
 * Checks that the generators configured in a knowledge base model can be used together. When they
 * cannot, it cancels specification, generation, build and the other subscribed operations with a
 * localized message. Both handlers go through ValidGenerators, which consults two static lookup
 * tables that Deserialize fills on first use from an embedded XML resource. All instances share
 * these tables. Closing a knowledge base clears the KB references held by DaemonBase and Interop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Specifier.Helper;
using Microsoft.Practices.CompositeUI.EventBroker;
using System.Xml;
using Jalnora.Specifier.Helper.Requests;

namespace Jalnora.Packages.Generators
{
	[System.Runtime.InteropServices.Guid("1E90B7F5-51BF-4d93-B46A-B1A44C2B4BCB")]
	public class Package: AbstractPackage, IGxPackageBL
	{
		/// <summary>
		/// Holds the most recently constructed instance, which My exposes.
		/// </summary>
		private static Package _MyPackage;
		private static Dictionary<int, List<int>> m_validGen;
		private static Dictionary<int, List<int>> m_noCompGen;

		public Package()
		{
			_MyPackage = this;
		}
		internal static Package My
		{
			get			
			{
				return _MyPackage;			}
		}
		public override string Name { get { return "Generators"; } }

		[EventSubscription("event://KnowledgeBase/AfterCloseKB")]
		private void OnAfterCloseKB(object sender, EventArgs args)
		{
			DaemonBase.KB = null;
			Interop.KB = null;
		}

		[EventSubscription("event://Elderen/BeforeSpecifyDaemon")]
		[EventSubscription("event://Elderen/BeforeGenerate")]
		[EventSubscription("event://Elderen/BeforeImpactAnalysis")]
		[EventSubscription("event://Elderen/BeforeReorganize")]
		[EventSubscription("event://Elderen/BeforeSpecify")]
		[EventSubscription("event://Elderen/BeforeCreateDatabase")]
		public void OnBeforeSpecifier(object sender, KBModelCancelEventArgs args)
		{
			// Setting Cancel together with a message stops the operation named by the event, while
			// a valid model leaves args untouched.
			string msg;
			if (!ValidGenerators(args.KBModel, out msg))
			{
				args.CancelMessage = msg;
				args.Cancel = true;
			}
		}

		[EventSubscription("event://Elderen/BeforeBuild")]
		public void OnBeforeBuild(object sender, CaldaTro.Common.BuildEventArgs args)
		{
			string msg;
			if (!ValidGenerators(args.TargetModel, out msg))
			{
				args.CancelMessage = msg;
				args.Cancel = true;
			}
		}

		/// <summary>
		/// Returns false with msg naming the first offending pair. It first checks each environment
		/// against the reorganization environment's generator, then checks it against every
		/// non-reorg environment. The outer loop also covers non-reorg environments, so each
		/// non-reorg pair is tested in both orders. This matters because IsCompatible is keyed only
		/// by its first argument.
		/// </summary>
		private bool ValidGenerators(KBModel model, out string msg)
		{
			msg = "";
			GxModel gxModel = model.GetAs<GxModel>();
			GxEnvironment reorgEnv = gxModel.ReorgEnvironment;
			// If any reorg environment has CS_REORG set to "No", the reorg validity check is
			// skipped for every environment, but pairwise compatibility is still checked.
			bool isReorgGenExist = true;
			foreach (GxEnvironment env in gxModel.Environments)
			{
				if (env.IsReorgGen && env.Properties.GetPropertyValue<string>("CS_REORG") == "No")
				{
					isReorgGenExist = false;
				}
			}
			foreach (GxEnvironment env in gxModel.Environments)
			{
				if (isReorgGenExist && !IsValid(reorgEnv.Generator, env.Generator))
				{
					msg = Messages.FormatIncompatibleGenerators(reorgEnv.ToString(), env.ToString());
					return false;
				}
				foreach (GxEnvironment env2 in gxModel.Environments)
				{
					if (!env2.IsReorgGen && !IsCompatible(env.Generator, env2.Generator))
					{
						msg = Messages.FormatIncompatibleGenerators(env.ToString(), env2.ToString());
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The allowed list is keyed by the reorg generator. Example: with Valid "12,15" under Id
		/// 15, forGen 12 passes and forGen 3 fails. An Id whose Valid text is empty gets an empty
		/// list, so only the same generator passes for it.
		/// </summary>
		private bool IsValid(int gen, int forGen)
		{
			if (m_validGen == null)
			{
				Deserialize();
			}
			if (gen == forGen)
			{
				return true;
			}
			if (!m_validGen.ContainsKey(gen))
			{
				return true;	// if doesn't find, the relation gen-forGen is valid
			}
			return m_validGen[gen].Contains(forGen);
		}

		/// <summary>
		/// Incompatibility is one-directional: the result is false only when gen2 is listed under
		/// gen1's Nocompgen. Listing 3 under Id 15 rejects (15, 3) but says nothing about (3, 15).
		/// </summary>
		private bool IsCompatible(int gen1, int gen2)
		{
			if (m_noCompGen == null)
			{
				Deserialize();
			}
			if (gen1 == gen2)
			{
				return true;
			}
			if (!m_noCompGen.ContainsKey(gen1))
			{
				return true; // if doesn't find, the relation gen1-gen2 is compatible
			}
			if (!m_noCompGen[gen1].Contains(gen2))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Replaces both tables together, so whichever lazy check runs first fills both. If the
		/// embedded resource is absent, both tables stay empty and every pair passes. Entries that
		/// fail int.TryParse, such as the empty piece from blank text, are skipped, but a
		/// non-numeric Id throws. A repeated Id replaces the lists of the earlier one.
		/// </summary>
		private void Deserialize()
		{
			m_validGen = new Dictionary<int, List<int>>();
			m_noCompGen = new Dictionary<int, List<int>>();
			string archivo = "Jalnora.Packages.Generators.GeneratorsCompatibility.xml";
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			Stream stream = myAssembly.GetManifestResourceStream(archivo);
			if (stream == null) 
				return;
			StreamReader reader = new StreamReader(stream);
			string content = reader.ReadToEnd();
			XmlDocument doc = new XmlDocument();
			// Turns off resolution of external entities and DTDs while the embedded XML is parsed.
			doc.XmlResolver = null;
			doc.LoadXml(content);
			foreach (XmlNode generator in doc.SelectNodes("Compatibility/Generator"))
			{
				int id = int.Parse(generator.SelectSingleNode("Id").InnerText);
				m_validGen[id] = new List<int>();
				m_noCompGen[id] = new List<int>();
				string[] valid = generator.SelectSingleNode("Valid").InnerText.Split(new char[] { ',' });
				string[] noCompGen = generator.SelectSingleNode("Nocompgen").InnerText.Split(new char[] { ',' });
				int gen;
				foreach (string v in valid)
				{
					if (int.TryParse(v, out gen))
					{
						m_validGen[id].Add(gen);
					}
				}
				foreach (string ng in noCompGen)
				{
					if (int.TryParse(ng, out gen))
					{
						m_noCompGen[id].Add(gen);
					}
				}
			}
		}
	}
}
