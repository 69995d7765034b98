using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Udm.Framework;
using CaldaTro.Common;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	internal class ExportManager : IExportManager
	{
		/// <summary>
		/// Returns the keys of every input object found in the model plus, depending on options,
		/// its transitive references and anything added by packages. Returns null when objects is
		/// null; keys that do not resolve are dropped.
		/// </summary>
		public List<EntityKey> ModifyList(KBModel model, IList<EntityKey> objects, ICollection<EntityKey> excludeObjects, ExportOptions options)
		{
			if (objects == null)
				return null;

			Dictionary<EntityKey, KBObjectWeakReference> modifiedObjects = new Dictionary<EntityKey, KBObjectWeakReference>();

			foreach (EntityKey key in objects)
			{
				KBObjectWeakReference objWeakReference = GetWeakObj(model, key);
				
				if (objWeakReference != null)
				{
					// A duplicate key in objects throws here, because Add rejects existing keys.
					modifiedObjects.Add(key, objWeakReference);
				}
			}

			// Null options skip the walk over references here, yet still let packages add
			// dependencies below.
			if (options != null)
			{
				// Si estan en un ObdExplorer por dependencias, miro referencias y/o dependencias al mismo tiempo
				// Cuando estan en un objat explorer por ej, miro referencias o dependencias
				if ((options.References == DependenciesTypes.Both) || (options.References == DependenciesTypes.Dependent))
				{
					foreach (EntityKey key in objects)
					{
						// Keys that did not resolve to an object were never added, so they are not
						// expanded.
						if (modifiedObjects.ContainsKey(key))
							LoadReferences(modifiedObjects, modifiedObjects[key], excludeObjects, options.DependencyType, options.References);
					}
				}
			}

            // Cargo las referencias y dependencias de paquetes externos
            if (options == null || options.References != DependenciesTypes.None)
            {
                foreach (IGxPackage package in PackageManager.Manager.Packages)
                {
                    try
                    {
                        ISupportKnowledgeManager sp = package as ISupportKnowledgeManager;
                        if (sp != null)
                            sp.AddDependencies(model, modifiedObjects, excludeObjects, options);
                    }
                    catch (Exception e)
                    {
                        // A failing package is logged and skipped so the remaining packages still
                        // contribute.
                        ExceptionManager.LogException(e);
                    }
                }
            }
			return new List<EntityKey>(modifiedObjects.Keys);
		}

		/// <summary>
		/// Walks references depth first and adds each newly found object, recursing from it. The
		/// ContainsKey check stops cycles; excluded keys are neither added nor walked through.
		/// </summary>
		private void LoadReferences(Dictionary<EntityKey, KBObjectWeakReference> objects, KBObjectWeakReference obj, ICollection<EntityKey> excludeObjects, DependencyType depType, DependenciesTypes depTypes)
		{
			// References follows outgoing links (To end); any other dependency type follows
			// incoming links (From end).
			IEnumerable<Jalnora.Udm.Framework.References.EntityReference> references = (depType == DependencyType.References) ? obj.Instance.GetReferences() : obj.Instance.GetReferencesTo();
			{
				foreach (Jalnora.Udm.Framework.References.EntityReference reference in references)
				{
					// Cuando me llega el DependenciesTypes.Dependent, solo cargo referencias por composicion, porque 
					// el link es inverso. Es decir, si tengo un transaccion T11 con dos atributos, A y B, y los atributos 
					// se referencian entre si, 
					// - Si digo que quiero las dependencias, tengo que ir para atras por la referencia de composicion de los atributos a la T11,
					//   pero no por la referencia de A a B (porque la recorro como link)
					// - Si digo que quiero las referencias, tengo que ir para adelante
					if (depTypes == DependenciesTypes.Both || (depTypes == DependenciesTypes.Dependent && reference.LinkType != Jalnora.Udm.Framework.References.LinkType.Link
                        && reference.ReferenceType == Jalnora.Udm.Framework.References.ReferenceType.ContainedBy))
					{
						EntityKey reflist = (depType == DependencyType.References) ? reference.To : reference.From;
						if (!objects.ContainsKey(reflist))
						{
							if ((excludeObjects == null) || (!excludeObjects.Contains(reflist)))
							{
								KBObjectWeakReference objWeakReference = GetWeakObj(obj.Instance.Model, reflist);
								if (objWeakReference != null)
								{
									// Stored under the resolved object's key, which is assumed to
									// match reflist; otherwise the Add can throw on a repeat.
									objects.Add(objWeakReference.Key, objWeakReference);
									LoadReferences(objects, objWeakReference, excludeObjects, depType, depTypes);
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Returns null for keys with no object in the model, which callers treat as skipping that
		/// key.
		/// </summary>
		private KBObjectWeakReference GetWeakObj(KBModel model, EntityKey key)
		{
			KBObject obj = KBObject.Get(model, key); 
			if (obj == null)
				return null;

            return new KBObjectWeakReference(obj);
		}

	}
}
