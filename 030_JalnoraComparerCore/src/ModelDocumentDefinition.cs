using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jalnora.Comparer.Core
{
    [XmlRootAttribute(ElementName = "Model", IsNullable = false, Namespace = "http://schemas.vendor.example/comparatorrules/v1.0")]
#if !IPHTML
    [Serializable]
#endif
    public class ModelDocumentDefinition
    {
        #region members

        private readonly List<ModelComponent> components;
        private readonly List<ModelComponent> auxComponents;
        private IDictionary<string, ModelComponent> hashComponents;

        #endregion

        #region Constructor

        public ModelDocumentDefinition()
        {
            auxComponents = new List<ModelComponent>();
            components = new List<ModelComponent>();
            hashComponents = null;
        }

        [XmlArrayItem(ElementName = "Component", Type = typeof(ModelComponent))]
        [XmlArray("BaseComponents")]
        public List<ModelComponent> Components
        {
            get
            {
                return components;
            }
        }

        [XmlArrayItem(ElementName = "Component", Type = typeof(ModelComponent))]
        [XmlArray("Components")]
        public List<ModelComponent> AuxComponents
        {
            get
            {
                return auxComponents;
            }
        }

        #endregion

        #region methods

        public ModelComponent FindComponent(string name)
        {
            LoadComponentsHash();
            ModelComponent currentComponent;
            hashComponents.TryGetValue(name, out currentComponent);
            return currentComponent;
        }

        private void LoadComponentsHash()
        {
            if (hashComponents == null)
            {
                hashComponents = new Dictionary<string, ModelComponent>();
                foreach (ModelComponent definitionComponent in components)
                {
                    hashComponents[definitionComponent.Name] = definitionComponent;
                }
                foreach (ModelComponent definitionComponent in auxComponents)
                {
                    hashComponents[definitionComponent.Name] = definitionComponent;
                }
            }
        }
        #endregion
    }
}
