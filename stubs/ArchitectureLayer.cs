// Stand-in for the host framework's architecture layer (kernel, elements provider, bricks):
// only the members that src/ and the example call.
using System.Collections.Generic;

namespace ArchitectureLayer.Architecture
{
    /// <summary>
    /// An element of the architecture, such as a brick, that the kernel can register under a path.
    /// </summary>
    public interface IArchitectureElement
    {
    }

    /// <summary>
    /// A brick of the architecture; it gets its kernel when the kernel registers it.
    /// </summary>
    public abstract class Brick : IArchitectureElement
    {
        protected internal Kernel kernel;

        public Kernel Kernel
        {
            get { return this.kernel; }
        }
    }

    /// <summary>
    /// Holds the registered elements of the architecture by path.
    /// </summary>
    public class ElementsProvider
    {
        private readonly Dictionary<string, IArchitectureElement> elements = new Dictionary<string, IArchitectureElement>();

        internal void Add(string path, IArchitectureElement element)
        {
            this.elements[path] = element;
        }

        /// <summary>
        /// Returns the element registered under the path as T, null when there is none or it is of another type.
        /// </summary>
        public T GetElement<T>(string path) where T : class
        {
            IArchitectureElement element;
            return this.elements.TryGetValue(path, out element) ? element as T : null;
        }
    }

    /// <summary>
    /// The kernel that registers the bricks and gives access to them.
    /// </summary>
    public class Kernel
    {
        private readonly ElementsProvider elementsProvider = new ElementsProvider();

        public ElementsProvider ElementsProvider
        {
            get { return this.elementsProvider; }
        }

        /// <summary>
        /// Registers the brick under the path and gives it this kernel.
        /// </summary>
        public void Register(string path, Brick brick)
        {
            brick.kernel = this;
            this.elementsProvider.Add(path, brick);
        }
    }
}
