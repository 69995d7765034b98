/*
 * Holds one object's specification status and its child results, plus the event arguments that
 * carry lists of specification and impact-analysis results. The six status strings also serve as
 * image keys in CreateStatusImages, so a result's Status can select its icon directly.
 * SpecResultInterpreter builds SpecificationResult trees and fills SpecificationEventArgs.Items;
 * IarInterpreter fills ImpactAnalysisEventArgs.Items.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Jalnora.Common.Framework.IoC;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Build;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Services;


using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects.VersionControl;
using Jalnora.Architecture.Common.Objects.Reorganization;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Events;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common
{
	public class SpecificationResult
	{
		/// <summary>
		/// These strings are the values SpecResultInterpreter ranks and compares. Each one is also
		/// an image key in CreateStatusImages.
		/// </summary>
		public const string SPEC_NOT_FOUND = "specreq";
		public const string SPEC_RESULT_FAILED = "specfailed";
		public const string SPEC_RESULT_OK = "genreq";
		public const string SPEC_RESULT_OK_W = "genreqw";
		public const string SPEC_RESULT_NOGEN = "nogenreq";
		public const string SPEC_RESULT_NOGEN_SPC = "nogenspc";

		KBObject m_kbObj;
		public KBObject kbObj
		{
			get { return m_kbObj; }
			set { m_kbObj = value; }
		}
		public int Generator;
		public bool IsBC;
		IList<SpecificationResult> m_Children;
		public IList<SpecificationResult> children
		{
			get
			{
				return m_Children;
			}
			set
			{
				m_Children = value;
			}
		}
		public EntityKey ObjectKey;
		public string Name;
		public string NavigUri;
		public string Status;

		public SpecificationResult(EntityKey objKey, string name, string navigUri, string status, bool warnings, int GeneratorId, bool isBC)
		{
			ObjectKey = objKey;
			Name = name;
			NavigUri = navigUri;
			Status = status;
			Generator = GeneratorId;
			IsBC = isBC;
			// Only the exact "genreq" status takes the suffix, which gives "genreqw", equal to
			// SPEC_RESULT_OK_W. Any other status is kept as passed in, even with warnings.
			if (warnings && (Status == SPEC_RESULT_OK))
			{
				Status += "w";
			}
		}

		public SpecificationResult(EntityKey objKey, string name, string navigUri, BuildResponseOptionRetCode retCode, int GeneratorId, bool isBC)
			: this(objKey, name, navigUri, null, false, GeneratorId, isBC)
		{
			// Status starts as null through the chained constructor. A return code not listed here
			// leaves it null.
			switch (retCode)
			{
				case BuildResponseOptionRetCode.OK:
					Status = SPEC_RESULT_OK;
					break;
				case BuildResponseOptionRetCode.OK_ALREADY_GEN:
					Status = SPEC_RESULT_NOGEN;
					break;
				case BuildResponseOptionRetCode.OK_W:
					Status = SPEC_RESULT_OK_W;
					break;
				case BuildResponseOptionRetCode.OK_W_ALREADY_GEN:
					Status = SPEC_RESULT_NOGEN_SPC;
					break;
				case BuildResponseOptionRetCode.ERROR:
					Status = SPEC_RESULT_FAILED;
					break;
			}
		}

		/// <summary>
		/// Only the object and the generator are set. ObjectKey, Name, NavigUri, Status and
		/// children keep their default null values.
		/// </summary>
		public SpecificationResult(Jalnora.Architecture.Common.Objects.KBObject kbObj, int Generator)
		{
			this.kbObj = kbObj;
			this.Generator = Generator;
		}

		public static ImageList CreateStatusImages()
		{
			ImageList il = new ImageList();
			il.ImageSize = new Size(16, 16);
			il.ColorDepth = ColorDepth.Depth32Bit;
			il.Images.Add(SPEC_NOT_FOUND, new Icon(Images.StatusNotFound, 16, 16));
			il.Images.Add(SPEC_RESULT_FAILED, new Icon(Images.StatusError, 16, 16));
			il.Images.Add(SPEC_RESULT_OK, new Icon(Images.StatusOk, 16, 16));
			il.Images.Add(SPEC_RESULT_NOGEN, new Icon(Images.StatusEqual, 16, 16));
			il.Images.Add(SPEC_RESULT_OK_W, new Icon(Images.StatusWarning, 16, 16));
			il.Images.Add(SPEC_RESULT_NOGEN_SPC, new Icon(Images.StatusEqualWarning, 16, 16));
			return il;

		}
	}


	public class ImpactAnalysisEventArgs : KBEventArgs
	{
		private readonly AnalysisResult m_Res;
		private readonly bool m_IsSDImpact;
		private readonly EntityKey m_SynchroKey;

		/// <summary>
		/// A plain impact analysis is not a synchronization analysis and has no synchronization
		/// key.
		/// </summary>
		public ImpactAnalysisEventArgs(KnowledgeBase kb, AnalysisResult res)
			: this(kb, res, false, null)
		{
		}

		/// <summary>
		/// The list exists from construction on. The Items property hands out this same instance,
		/// so loaders fill it after the arguments are created.
		/// </summary>
		private readonly IList<ImpactAnalysisResult> items = new List<ImpactAnalysisResult>();

		public ImpactAnalysisEventArgs(KnowledgeBase kb, AnalysisResult res, bool isSDImpact, EntityKey synchroKey)
			: base(kb)
		{
			m_Res = res;
			m_IsSDImpact = isSDImpact;
			m_SynchroKey = synchroKey;
		}

		public EntityKey SynchroKey
		{
			get { return m_SynchroKey; }
		}

		public bool IsSDImpact
		{
			get { return m_IsSDImpact; }
		}

		public AnalysisResult Result
		{
			get { return m_Res; }
		}

		public IList<ImpactAnalysisResult> Items
		{
			get { return items; }
		}
	}

	public class SpecificationEventArgs : KBModelEventArgs
	{
		private readonly IList<SpecificationResult> items = new List<SpecificationResult>();

		public SpecificationEventArgs(KBModel model)
			: base(model)
		{
		}

		/// <summary>
		/// The list is created empty with the arguments. SpecResultInterpreter.CreateEventArgs
		/// fills it through this property.
		/// </summary>
		public IList<SpecificationResult> Items
		{
			get { return items; }
		}
	}
}
