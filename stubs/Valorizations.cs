// Stand-in for the host framework's valorizations: the element interfaces that src/ calls, and a
// plain model read from XML behind them.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations
{
    public interface IElement
    {
        string Id { get; }

        IElement Parent { get; }
    }

    /// <summary>
    /// An element of a model read from XML: its children are found by kind (MDL, CFG, PRM, ATB, GRP) and id.
    /// </summary>
    internal class Element : IElement
    {
        private static readonly Dictionary<string, string> Kinds = new Dictionary<string, string>()
        {
            { "Model", "MDL" },
            { "Configuration", "CFG" },
            { "Parameter", "PRM" },
            { "Attribute", "ATB" },
            { "Group", "GRP" }
        };

        private readonly List<Element> children = new List<Element>();

        protected Element(XElement node, Element parent)
        {
            this.Kind = Kinds[node.Name.LocalName];
            this.Id = (string)node.Attribute("Id");
            this.Parent = parent;
        }

        public string Id { get; private set; }

        public IElement Parent { get; private set; }

        internal string Kind { get; private set; }

        internal Element Child(string kind, string id)
        {
            return this.children.Find(child => child.Kind == kind && child.Id == id);
        }

        internal IEnumerable<T> Children<T>()
        {
            return this.children.OfType<T>();
        }

        /// <summary>
        /// Reads one model: a Model node holding Configuration, Parameter, Attribute and Group nodes.
        /// </summary>
        internal static ModelElement ReadModel(string xml)
        {
            var root = XDocument.Parse(xml).Root;
            var model = new ModelElement(root);
            model.ReadChildren(root, model);
            return model;
        }

        private void ReadChildren(XElement node, ModelElement model)
        {
            foreach (XElement childNode in node.Elements())
            {
                Element child;
                switch (childNode.Name.LocalName)
                {
                    case "Configuration":
                        child = new ConfigurationElement(childNode, this);
                        break;
                    case "Parameter":
                        child = new ParameterElement(childNode, this);
                        break;
                    case "Attribute":
                        child = new AttributeElement(childNode, this);
                        break;
                    case "Group":
                        child = new GroupElement(childNode, this, model);
                        break;
                    default:
                        throw new XmlException(string.Format("Unexpected node {0} in model {1}", childNode.Name, model.Id));
                }

                this.children.Add(child);
                if (!(child is GroupElement))
                {
                    child.ReadChildren(childNode, model);
                }
            }
        }
    }

    internal class AttributeElement : Element, IAttribute
    {
        private string value;

        internal AttributeElement(XElement node, Element parent)
            : base(node, parent)
        {
            this.value = node.Value;
        }

        public string AsString()
        {
            return this.value;
        }

        public string AsHexString()
        {
            return long.Parse(this.value, CultureInfo.InvariantCulture).ToString("X", CultureInfo.InvariantCulture);
        }

        public bool AsBoolean()
        {
            return bool.Parse(this.value);
        }

        public void ChangeFrom(object sender, object value)
        {
            this.value = System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public void ChangeFromString(object sender, string value)
        {
            this.value = value;
        }
    }

    internal class ParameterElement : Element, IParameter
    {
        internal ParameterElement(XElement node, Element parent)
            : base(node, parent)
        {
        }

        public IAttribute GetAttribute(string id)
        {
            return this.Child("ATB", id) as IAttribute;
        }
    }

    internal class ConfigurationElement : Element, IConfiguration
    {
        internal ConfigurationElement(XElement node, Element parent)
            : base(node, parent)
        {
        }

        public IAttribute GetAttribute(string id)
        {
            return this.Child("ATB", id) as IAttribute;
        }

        public IParameter GetParameter(string id)
        {
            return this.Child("PRM", id) as IParameter;
        }

        public IEnumerable<IParameter> GetParameters()
        {
            return this.Children<IParameter>();
        }

        public IConfiguration GetSubConfiguration(string id)
        {
            return this.Child("CFG", id) as IConfiguration;
        }
    }

    /// <summary>
    /// A group names parameters of its model by id.
    /// </summary>
    internal class GroupElement : Element, IGroup
    {
        private readonly List<string> parameterIds;
        private readonly ModelElement model;

        internal GroupElement(XElement node, Element parent, ModelElement model)
            : base(node, parent)
        {
            this.parameterIds = node.Elements("Parameter").Select(parameter => (string)parameter.Attribute("Id")).ToList();
            this.model = model;
        }

        public IEnumerable<IParameter> GetParameters()
        {
            return this.parameterIds.Select(id => this.model.FindParameter(id)).Where(parameter => parameter != null);
        }
    }

    internal class ModelElement : Element, IModel
    {
        internal ModelElement(XElement node)
            : base(node, null)
        {
        }

        public IConfiguration GetConfiguration(string id)
        {
            return this.Child("CFG", id) as IConfiguration;
        }

        public IGroup GetGroup(string id)
        {
            return this.Child("GRP", id) as IGroup;
        }

        internal IParameter FindParameter(string id)
        {
            return FindParameter(this.Children<ConfigurationElement>(), id);
        }

        private static IParameter FindParameter(IEnumerable<ConfigurationElement> configurations, string id)
        {
            foreach (ConfigurationElement configuration in configurations)
            {
                IParameter parameter = configuration.GetParameter(id) ?? FindParameter(configuration.Children<ConfigurationElement>(), id);
                if (parameter != null)
                {
                    return parameter;
                }
            }

            return null;
        }
    }
}

namespace ParametersManager.Valorizations.Attributes
{
    public interface IAttribute : IElement
    {
        string AsString();

        /// <summary>
        /// The integer value in hexadecimal.
        /// </summary>
        string AsHexString();

        bool AsBoolean();

        void ChangeFrom(object sender, object value);

        void ChangeFromString(object sender, string value);
    }
}

namespace ParametersManager.Valorizations.Parameters
{
    public interface IParameter : IElement
    {
        IAttribute GetAttribute(string id);
    }
}

namespace ParametersManager.Valorizations.Configurations
{
    public interface IConfiguration : IElement
    {
        IAttribute GetAttribute(string id);

        IParameter GetParameter(string id);

        IEnumerable<IParameter> GetParameters();

        IConfiguration GetSubConfiguration(string id);
    }
}

namespace ParametersManager.Valorizations.Groups
{
    public interface IGroup : IElement
    {
        IEnumerable<IParameter> GetParameters();
    }
}

namespace ParametersManager.Valorizations.Model
{
    public interface IModel : IElement
    {
        IConfiguration GetConfiguration(string id);

        IGroup GetGroup(string id);
    }
}
