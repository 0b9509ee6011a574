// Stand-in for the host framework's device bricks: only the types that src/ and the example use.
using ArchitectureLayer.Architecture;

namespace DD.SysDev.Architecture
{
    /// <summary>
    /// A brick that stands for a device.
    /// </summary>
    public class DeviceBrick : Brick
    {
    }

    /// <summary>
    /// The brick of the system device.
    /// </summary>
    public class SystemDeviceBrick : DeviceBrick
    {
    }
}
