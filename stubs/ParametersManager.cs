// Stand-in for the host framework's parameters manager brick and port: models read from XML,
// elements found by path, only the members that src/ and the example call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

using ArchitectureLayer.Architecture;

using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;

namespace ParametersManager.Architecture
{
    /// <summary>
    /// A brick that holds parameter models. Paths are segments joined by '|', each KIND#Id, as in
    /// "MDL#DeviceParameters|CFG#RAM|PRM#ACC|ATB#Value".
    /// </summary>
    public class ParametersManagerBrick : Brick
    {
        public ParametersManagerPort parameterManagerPort;

        private readonly Dictionary<string, ModelElement> models = new Dictionary<string, ModelElement>();

        /// <summary>
        /// Called by the host to load the configuration of the brick.
        /// </summary>
        public void LoadConfiguration(XmlDocument configDocument)
        {
            this.DoLoadConfiguration(configDocument);
        }

        /// <summary>
        /// Loads each model from its XML buffer when one is given, else from the file at its path.
        /// </summary>
        public virtual void LoadModelsFromFiles(IList<string> modelFilePathsList, IList<string> modelDataBuffersList)
        {
            for (int i = 0; i < modelFilePathsList.Count; i++)
            {
                this.LoadModel(modelFilePathsList[i], modelDataBuffersList != null && i < modelDataBuffersList.Count ? modelDataBuffersList[i] : null);
            }
        }

        /// <summary>
        /// Loads the model from the XML buffer when one is given, else from the file at the path.
        /// </summary>
        public virtual void LoadModelFromResource(string moduleId, string modelFilePath, string modelDataBuffer)
        {
            this.LoadModel(modelFilePath, modelDataBuffer);
        }

        public IModel GetModel(string id)
        {
            ModelElement model;
            return this.models.TryGetValue(id, out model) ? model : null;
        }

        /// <summary>
        /// Returns the element at the path, or null when there is none.
        /// </summary>
        public IElement GetElement(string path)
        {
            string[] segments = path.Split('|');
            Element element = null;
            for (int i = 0; i < segments.Length; i++)
            {
                string[] kindAndId = segments[i].Split(new[] { '#' }, 2);
                if (kindAndId.Length < 2)
                {
                    return null;
                }

                if (i == 0)
                {
                    element = kindAndId[0] == "MDL" ? this.GetModel(kindAndId[1]) as Element : null;
                }
                else
                {
                    element = element.Child(kindAndId[0], kindAndId[1]);
                }

                if (element == null)
                {
                    return null;
                }
            }

            return element;
        }

        /// <summary>
        /// The attribute's value as an unsigned 16-bit integer, 0 for a null attribute.
        /// </summary>
        protected static ushort ConvertToUInt16(IAttribute attribute)
        {
            if (attribute == null)
            {
                return 0;
            }

            return Convert.ToUInt16(double.Parse(attribute.AsString(), CultureInfo.InvariantCulture));
        }

        protected virtual void DoLoadConfiguration(XmlDocument configDocument)
        {
            this.parameterManagerPort = new ParametersManagerPort(this, this);
        }

        private void LoadModel(string modelFilePath, string modelDataBuffer)
        {
            ModelElement model = Element.ReadModel(string.IsNullOrEmpty(modelDataBuffer) ? File.ReadAllText(modelFilePath) : modelDataBuffer);
            this.models[model.Id] = model;
        }
    }

    /// <summary>
    /// The port through which other bricks and front ends reach a brick's models.
    /// </summary>
    public class ParametersManagerPort
    {
        private readonly ParametersManagerBrick parametersManagerBrick;

        public ParametersManagerPort(ParametersManagerBrick myParametersManagerBrick, IArchitectureElement myPortOwner)
        {
            this.parametersManagerBrick = myParametersManagerBrick;
        }

        /// <summary>
        /// Returns the attribute at the full path in the brick's models, or null.
        /// </summary>
        public IAttribute GetAttribute(string path)
        {
            return this.parametersManagerBrick.GetElement(path) as IAttribute;
        }
    }
}
