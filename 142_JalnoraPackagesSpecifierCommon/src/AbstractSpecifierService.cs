/*
 * Runs one specification pass and reports where its results point. DoSpecify calls DoBeforeSpecify
 * to open an output section and raise BeforeSpecify, which may cancel the run. It then initializes
 * the specifier for the model's KB when none is held, runs the supplied delegate, and can then run
 * a ReferenceProcessor and raise AfterSpecify. m_InitializedSpecifier, m_Specifying and Interop.KB
 * are shared state that is cleared after every pass. Cancel reads m_Specifying while a pass runs,
 * and GetPositions turns Location elements of XML data into source positions.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Events;
using Jalnora.Specifier.Helper.Requests;
using CaldaTro.Common;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Specifier.Helper.Processing;
using Jalnora.Architecture.Common.Location;
using System.Xml;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Location;
using Jalnora.Common.Exceptions;
using Jalnora.Udm.Framework;
using System.Xml.XPath;

namespace Jalnora.Packages.Specifier.Common
{
	public abstract class AbstractSpecifierService: AbstractServiceWithProgress 
	{
		/// <summary>
		/// Returning false marks the pass failed, and prompts and AfterSpecify are then skipped.
		/// </summary>
		protected delegate bool Method(ISpecifierWrapper specifier);

		[EventPublication("event://Genexus/BeforeSpecify")]
		public event EventHandler<KBModelCancelEventArgs> BeforeSpecify;

		[EventPublication("event://Genexus/AfterSpecify")]
		public event EventHandler<SpecificationEventArgs> AfterSpecify;

		/// <summary>
		/// Set to true just before the delegate runs and reset in the finally block, so Cancel acts
		/// only during a pass.
		/// </summary>
		protected bool m_Specifying;
		protected ISpecifierWrapper m_InitializedSpecifier;

		public AbstractSpecifierService()
		{
			m_Specifying = false;
		}


		private void OnAfterSpecify(ISpecifierWrapper specifier, KBModel model)
		{
			ReferenceProcessor prompt = new ReferenceProcessor(model, this);
			prompt.Run();
		}

		public bool DoBeforeSpecify(string sectionName, KBModel model)
		{
			if (sectionName != null)
				CommonServices.Output.StartSection(sectionName, sectionName);

			if (BeforeSpecify != null)
			{
				KBModelCancelEventArgs args = new KBModelCancelEventArgs(model);
				BeforeSpecify(this, args);

				// Any handler that sets Cancel stops the pass before the specifier is initialized,
				// and its message, if not empty, is written as a warning.
				if (args.Cancel)
				{
					if (!String.IsNullOrEmpty(args.CancelMessage))
						CommonServices.Output.AddWarningLine(args.CancelMessage);
					return false;
				}
			}
			return true;
		}

		public bool DoAfterSpecify(KBModel model)
		{
			SpecificationEventArgs args = SpecResultInterpreter.CreateEventArgs(model);

			if (AfterSpecify != null)
				AfterSpecify(this, args);

			// One result with status "specfailed" makes the method return false, while an empty
			// Items list gives true.
			foreach (SpecificationResult specResult in args.Items)
			{
				if (specResult.Status.Equals("specfailed"))
					return false;
			}

			return true;
		}

		protected bool DoSpecify(KBModel model, bool generatePrompts, string sectionName, Method specify)
		{
			bool result = true;
			if (!DoBeforeSpecify(sectionName, model))
				return false;

			try
			{				
				if (m_InitializedSpecifier != null)
				{
					// A specifier that is already held must belong to the same KB that Initialize
					// stored in Interop.KB; on a mismatch the method returns false, and the
					// finally block still resets state.
					if (!model.KB.Equals(Interop.KB))
					{
						CommonServices.Output.AddErrorLine("The specifier was initialized with a different KnowledgeBase");
						return false;
					}
				}
				else
					this.Initialize(model.KB);

				m_Specifying = true;

				if (!specify(m_InitializedSpecifier))
				{
					result = false;
				}
				else if (m_InitializedSpecifier.IsCanceled())
				{
					result = false;
				}
				else
				{
					if (generatePrompts)
						OnAfterSpecify(m_InitializedSpecifier, model);
					result &= DoAfterSpecify(model);
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				CommonServices.Output.AddErrorLine(e.ToString());
				result = false;
			}
			finally
			{
				// This block runs on every path, including the early return above. The next
				// DoSpecify call therefore always initializes again.
				CommonServices.Output.EndSection(sectionName, sectionName, result);
				m_InitializedSpecifier = null;
				Interop.KB = null;
				m_Specifying = false;
			}

			
			return result;
		}

		protected abstract ISpecifierWrapper CreateNewSpecifierInstance();
		protected abstract void InitializeSpecifier();
		protected virtual int SpecifierId { get { return -1; } }

		public bool Initialize(KnowledgeBase kb)
		{
			this.InitializeSpecifier();
			string specPath = SpecResultInterpreter.GetSpecPath(kb);
			// Relies on InitializeSpecifier having assigned m_InitializedSpecifier. It passes the
			// KB location, the current user name and the spec path.
			m_InitializedSpecifier.Initialize(kb.Location, System.Environment.UserName, specPath);

			Interop.KB = kb;
			
			return true;
		}

		public void Cancel()
		{
			try
			{
				if (m_Specifying)
				{
					// The cancel request goes through a new instance, which is disposed straight
					// away, not through the running one.
					using (ISpecifierWrapper specifier = this.CreateNewSpecifierInstance())
					{
						specifier.Cancel();
					}
					m_Specifying = false;
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
		}


		protected override IPosition[] GetPositions(string data)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(data);

				List<IPosition> positions = new List<IPosition>();

				foreach (XPathNavigator node in doc.CreateNavigator().Select("//Location"))
				{
					XPathNavigator classNode = node.SelectSingleNode("Class");
					XPathNavigator idNode = node.SelectSingleNode("Id");
					XPathNavigator fileNode = node.SelectSingleNode("Type");

					// A Location is used only when it has Class, Id and Type children and both
					// Class and Id parse as integers.
					if (classNode != null && idNode != null && fileNode != null)
					{
						int classType, objId;
						if (Int32.TryParse(classNode.Value, out classType) &&
							Int32.TryParse(idNode.Value, out objId))
						{
							int line = 0;
							EntityKey key = new EntityKey(ObjClass.FromShortObjClass(classType), objId);
							XPathNavigator lineNode = node.SelectSingleNode("Line");
							if (lineNode != null)
							{
								// A missing or non-numeric Line leaves line at 0.
								Int32.TryParse(lineNode.Value, out line);
							}

							Guid guid = PartHelper.GetGuidFromSpecLocation(key.Type, fileNode.Value);
							positions.Add(new SourcePosition((KBObject)null, guid, line, 0) { Object = key });
						}
					}					
				}
				// Returns null rather than an empty array when no Location qualifies or when the
				// XML fails to load.
				if (positions.Count > 0)
					return positions.ToArray();
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}

			return null;
		}

	}
		
}
