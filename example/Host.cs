using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using ArchitectureLayer.Architecture;

using DD.SysDev.Architecture;

using ParametersManager.Architecture;

namespace ATV212ParameterManager.Example
{
    /// <summary>
    /// The host's part: registers in a new kernel the bricks that the ATV212 brick looks up, with
    /// their models, then the ATV212 brick itself with its configuration loaded.
    /// </summary>
    public static class Host
    {
        public const string SystemDevicePath = "ATV212#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        public const string TopologyBrickPath = "ATV212#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        public const string ExtraDataBrickPath = "ATV212#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        public const string BrickPath = "ATV212#ATV212ParameterManagerModule#ATV212ParameterManagerModule.CD.ParameterModel";

        /// <summary>
        /// The shipped model files, by file name.
        /// </summary>
        public static Dictionary<string, string> ModelFiles()
        {
            string folder = AppContext.BaseDirectory;
            return new Dictionary<string, string>()
            {
                { "DeviceParameters.xml", Path.Combine(folder, "Resources", "DeviceParameters.xml") },
                { "Topology.xml", Path.Combine(folder, "Data", "Topology.xml") },
                { "Environment.xml", Path.Combine(folder, "Data", "Environment.xml") },
                { "ExtraDataPM.xml", Path.Combine(folder, "Data", "ExtraDataPM.xml") }
            };
        }

        /// <summary>
        /// Joins the bricks; the drive's identification is read from topologyBuffer when one is given.
        /// The device model is left for the caller to load into the returned brick.
        /// </summary>
        public static ATV212ParameterManagerBrick Join(IDictionary<string, string> modelFiles, string topologyBuffer = null)
        {
            var kernel = new Kernel();
            kernel.Register(SystemDevicePath, new SystemDeviceBrick());

            var topologyBrick = new ParametersManagerBrick();
            kernel.Register(TopologyBrickPath, topologyBrick);
            topologyBrick.LoadModelFromResource(TopologyBrickPath, modelFiles["Topology.xml"], topologyBuffer);

            var extraDataBrick = new ParametersManagerBrick();
            kernel.Register(ExtraDataBrickPath, extraDataBrick);
            extraDataBrick.LoadConfiguration(new XmlDocument());
            extraDataBrick.LoadModelsFromFiles(new[] { modelFiles["Environment.xml"], modelFiles["ExtraDataPM.xml"] }, null);

            var brick = new ATV212ParameterManagerBrick();
            kernel.Register(BrickPath, brick);
            brick.LoadConfiguration(new XmlDocument());
            return brick;
        }
    }
}
