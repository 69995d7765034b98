/*
 * Builds the tree the structural diff view compares for a model's environments part, labelled as
 * generators. It returns one root node for the part, with one child per environment keyed by its
 * category id. Each environment's properties go into that child as extended info, using the same
 * Export-flag filter delegate as the data stores helper.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Resources;
using Jalnora.Common.Collections;

namespace CaldaTro.Common
{
	class GeneratorOutlinerDiffHelper : StructDiffHelper<EnvironmentPartAsKBObjectPartHelper>
	{
		public override StructNodes GetNodes(EnvironmentPartAsKBObjectPartHelper partHelper)
		{
			StructNodes structNodes = new StructNodes();
			Dictionary<int, StructNode> permissionsDic = new Dictionary<int, StructNode>();
			
			// The part is fetched from the inner model by the GUID of the EnvironmentsPart type.
			// Either failed as cast leaves a null that throws NullReferenceException when first
			// used.
			EnvironmentsPart environmentsPart = (partHelper.KBObject as ModelAsKBObjectHelper).InnerModel.Parts[typeof(EnvironmentsPart).GUID] as EnvironmentsPart;
			StructNode projectNode = new StructNode("Generators", environmentsPart.Guid.ToString(), "Generators", Images.Environments);
			structNodes.AddNode(projectNode);		
						
			foreach (GxEnvironment generator in environmentsPart.Environments)
			{
				// Category id is used for both of the first two arguments and category name for
				// the third. The icon is chosen from the environment's Generator value.
				StructNode generatorNode = new StructNode(generator.EnvironmentCategory.Id.ToString(), generator.EnvironmentCategory.Id.ToString(), generator.EnvironmentCategory.Name, GxEnvironment.GetIcon(generator.Generator));

				string includedInExport;

				#region Extended Diff
				SetExtendedInfo(generatorNode, generator.Properties,
					delegate(System.ComponentModel.PropertyDescriptor p)
					{
						// Selects properties whose definition has an Export flag equal to exactly
						// "false". A missing flag or any other spelling gives false.
						return generator.Properties.GetPropertyDefinition(p.Name).HasFlag("Export", out includedInExport) && includedInExport.Equals("false");
					}
				);
				#endregion
			
				projectNode.Nodes.AddNode(generatorNode);
			}

			return structNodes;
		}

		/// <summary>
		/// Fixed at true for every instance.
		/// </summary>
		public override bool ShowLineByLineDiff
		{
			get
			{
				return true;
			}
		}
	}
}
