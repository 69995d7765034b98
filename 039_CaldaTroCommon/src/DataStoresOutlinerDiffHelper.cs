/*
 * Builds the tree that the structural diff view compares for a model's data stores part. It
 * returns one root node for the part, with one child node per data store. Each store's properties
 * are attached to its node as extended info through SetExtendedInfo, with a filter delegate that
 * picks out properties by their Export flag.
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
	class DataStoresOutlinerDiffHelper : StructDiffHelper<DataStoresPartAsKBObjectPartHelper>
	{
		public override StructNodes GetNodes(DataStoresPartAsKBObjectPartHelper partHelper)
		{
			StructNodes structNodes = new StructNodes();

			Dictionary<int, StructNode> permissionsDic = new Dictionary<int, StructNode>();
			
			// The part is looked up in the inner model by the GUID of the DataStoresPart type. If
			// KBObject is not a ModelAsKBObjectHelper, the as cast yields null and this line
			// throws NullReferenceException. If the found part is not a DataStoresPart, the next
			// line throws instead.
			DataStoresPart dataStoresPart = (partHelper.KBObject as ModelAsKBObjectHelper).InnerModel.Parts[typeof(DataStoresPart).GUID] as DataStoresPart;
			// The only top-level node: every store node is attached under it, so the returned
			// collection always holds exactly one root.
			StructNode projectNode = new StructNode("DataStores", dataStoresPart.Guid.ToString(), "DataStores", Images.DataStores);
			structNodes.AddNode(projectNode);		
						
			foreach (GxDataStore store in dataStoresPart.DataStores)
			{
				// The category id is passed as both the first and second arguments and the
				// category name as the third. The icon comes from the store's Dbms.
				StructNode storeNode = new StructNode(store.DataStoreCategory.Id.ToString(), store.DataStoreCategory.Id.ToString(), store.DataStoreCategory.Name, GxDataStore.GetIcon(store.Dbms));

				// Written by HasFlag through out inside the delegate below. The anonymous method
				// captures this variable, so each property checked overwrites it.
				string includedInExport;

				#region Extended Diff
				SetExtendedInfo(storeNode, store.Properties,
					delegate(System.ComponentModel.PropertyDescriptor p)
					{
						// True only when the definition has an Export flag whose value is exactly
						// "false" (ordinal, case-sensitive). With no flag, or a value such as
						// "False", the result is false.
						return store.Properties.GetPropertyDefinition(p.Name).HasFlag("Export", out includedInExport) && includedInExport.Equals("false");
					}
				);
				#endregion
			
				projectNode.Nodes.AddNode(storeNode);
			}

			return structNodes;
		}

		/// <summary>
		/// Returns true for every instance of this helper.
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
