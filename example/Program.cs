using System;
using System.IO;
using System.Linq;

namespace ATV212ParameterManager.Example
{
    /// <summary>
    /// Joins the bricks as the host does, loads the device model, then acts as a front end through
    /// the brick's port: MNEMO prints a parameter, MNEMO=VALUE sets it and applies the constraints
    /// first, GRP#Id lists a group.
    /// A file argument named as a shipped model file (Topology.xml, DeviceParameters.xml, ...) is
    /// loaded in its place.
    /// </summary>
    public static class Program
    {
        private const string Sender = "example";

        public static void Main(string[] args)
        {
            var modelFiles = Host.ModelFiles();
            foreach (string file in args.Where(arg => arg.EndsWith(".xml")))
            {
                modelFiles[Path.GetFileName(file)] = file;
            }

            ATV212ParameterManagerBrick brick = Host.Join(modelFiles);
            brick.LoadModelsFromFiles(new[] { modelFiles["DeviceParameters.xml"] }, null);
            var port = (IATV212ParameterManagerPort)brick.parameterManagerPort;
            Console.WriteLine("Firmware version: {0}", brick.FirmVersion());

            foreach (string arg in args.Where(arg => !arg.EndsWith(".xml")))
            {
                if (arg.StartsWith("GRP#"))
                {
                    var group = port.GetGroup(arg.Substring(4));
                    Console.WriteLine("{0}: {1}", arg, group == null ? "not found" : string.Join(" ", group.GetParameters().Select(parameter => parameter.Id)));
                    continue;
                }

                string[] mnemoAndValue = arg.Split(new[] { '=' }, 2);
                string mnemo = mnemoAndValue[0];
                if (port.GetParameter(mnemo) == null)
                {
                    Console.WriteLine("{0}: not found", mnemo);
                    continue;
                }

                if (mnemoAndValue.Length == 2)
                {
                    port.SetValue(mnemo, Sender, mnemoAndValue[1]);
                    brick.ApplyConstraint(Sender, port.GetValue(mnemo));
                }

                Console.WriteLine(
                    "{0}: value {1} (as int {2}, as string {3}), displayed {4}, min {5}, max {6}, decimals {7}, unit {8}",
                    mnemo,
                    port.GetValue(mnemo).AsString(),
                    port.GetValueAsInt(mnemo),
                    port.GetValueAsString(mnemo),
                    port.GetDisplayValue(mnemo).AsString(),
                    port.GetMinValue(mnemo).AsString(),
                    port.GetMaxValue(mnemo).AsString(),
                    port.GetDecimalNb(mnemo),
                    port.GetAttribute(mnemo + "|ATB#UnitId").AsString());
            }
        }
    }
}
