/*
 * Builds the bricks through Host.Join and the shipped model files, then checks through the ATV212
 * port what the device model holds after loading and after ApplyConstraint. Load varies the drive
 * identification by plain text replacement in the shipped topology, so each case changes the
 * reference, rating, firmware or mode without an extra file. Port and Attribute are the shared
 * helpers for reaching the port and reading an attribute as text. The one test that switches
 * CurrentCulture restores it in finally, so later tests on the same thread still run in the
 * original culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;

using ATV212ParameterManager;
using ATV212ParameterManager.Example;

using ParametersManager.Architecture;

using Xunit;

namespace ATV212ParameterManager.Tests
{
    /// <summary>
    /// Runs the bricks as the example host joins them.
    /// </summary>
    public class BrickTests
    {
        private const string Sender = "test";

        /// <summary>
        /// Joins the bricks and loads the shipped device model, with the shipped drive identification
        /// changed by the pairs of old and new text given.
        /// </summary>
        private static ATV212ParameterManagerBrick Load(params string[] topologyChanges)
        {
            // topologyChanges must come in old/new pairs; with an odd count the last
            // topologyChanges[i + 1] indexes past the end. Replace changes every occurrence of the
            // old text, not only the first.
            var modelFiles = Host.ModelFiles();
            string topology = File.ReadAllText(modelFiles["Topology.xml"]);
            for (int i = 0; i < topologyChanges.Length; i += 2)
            {
                topology = topology.Replace(topologyChanges[i], topologyChanges[i + 1]);
            }

            // Even with no changes, the topology goes in as a non-empty buffer, so the topology
            // brick parses this text and the path is not reread. The device model is loaded only
            // after Join returns.
            ATV212ParameterManagerBrick brick = Host.Join(modelFiles, topology);
            brick.LoadModelsFromFiles(new[] { modelFiles["DeviceParameters.xml"] }, null);
            return brick;
        }

        private static IATV212ParameterManagerPort Port(ATV212ParameterManagerBrick brick)
        {
            // The cast throws InvalidCastException if the port is of another type;
            // LoadingTheConfigurationGivesTheBrickItsPort checks that type.
            return (IATV212ParameterManagerPort)brick.parameterManagerPort;
        }

        private static string Attribute(ATV212ParameterManagerBrick brick, string mnemo, string attributeId)
        {
            // For mnemo "FB58" and attributeId "FactoryValue" the path is "FB58|ATB#FactoryValue".
            // A missing attribute gives null, and AsString then throws.
            return Port(brick).GetAttribute(mnemo + "|ATB#" + attributeId).AsString();
        }

        [Fact]
        public void LoadingTheConfigurationGivesTheBrickItsPort()
        {
            // No topology buffer is given, so the topology comes from the file. FirmVersion is
            // expected to be empty while no device model is loaded.
            ATV212ParameterManagerBrick brick = Host.Join(Host.ModelFiles());

            Assert.IsType<ATV212ParameterManagerPort>(brick.parameterManagerPort);
            Assert.Equal(string.Empty, brick.FirmVersion());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LoadingTheModelResetsRamToFactoryAndReadsTheDrive(bool fromResource)
        {
            var modelFiles = Host.ModelFiles();
            ATV212ParameterManagerBrick brick = Host.Join(modelFiles);
            string deviceModel = modelFiles["DeviceParameters.xml"];
            if (fromResource)
            {
                // "missing.xml" names no shipped file; if it were read, File.ReadAllText would
                // throw, so this case passes only if the buffer is taken over the path.
                brick.LoadModelFromResource(Host.BrickPath, "missing.xml", File.ReadAllText(deviceModel));
            }
            else
            {
                brick.LoadModelsFromFiles(new[] { deviceModel }, null);
            }

            Assert.Equal("100", Port(brick).GetValue("ACC").AsString());
            Assert.Equal("ATV212H075M3X", brick.GetModel("DeviceParameters").GetConfiguration("DeviceIdentificationData").GetAttribute("DeviceReference").AsString());
            Assert.Equal("V5.4IEXX", brick.FirmVersion());
        }

        [Theory]
        [InlineData("ATV212H075M3X", "3300")]
        [InlineData("ATV212HU22N4", "6600")]
        [InlineData("ATV212HU22S6X", "5000")]
        public void VoltageLimitsFollowTheDrive(string reference, string max)
        {
            // Two pairs: the reference is swapped and the shipped ">2300<" becomes ">2200<". The
            // expected maximum then depends only on the reference, for example 6600 for
            // ATV212HU22N4.
            ATV212ParameterManagerBrick brick = Load("ATV212H075M3X", reference, ">2300<", ">2200<");

            foreach (string mnemo in new[] { "vLv", "F171" })
            {
                Assert.Equal("2200", Attribute(brick, mnemo, "FactoryValue"));
                Assert.Equal("2200", Port(brick).GetValue(mnemo).AsString());
                Assert.Equal(max, Port(brick).GetMaxValue(mnemo).AsString());
            }
        }

        [Fact]
        public void DriveRatingComesFromTheDrive()
        {
            // The drive rating ">8<" becomes ">12<", and FB58 is expected to take 12 as both value
            // and factory value.
            ATV212ParameterManagerBrick brick = Load(">8<", ">12<");

            Assert.Equal("12", Port(brick).GetValue("FB58").AsString());
            Assert.Equal("12", Attribute(brick, "FB58", "FactoryValue"));
        }

        [Theory]
        [InlineData("V5.4IEXX", "20")]
        [InlineData("V5.3IEXX", "0")]
        public void F341FollowsF415OnOneFirmwareOnly(string firmware, string f341)
        {
            // Only the firmware text changes; F341 is expected to be 20 with V5.4IEXX and 0 with
            // V5.3IEXX.
            ATV212ParameterManagerBrick brick = Load("V5.4IEXX", firmware);

            Assert.Equal(f341, Port(brick).GetValue("F341").AsString());
            Assert.Equal(f341, Attribute(brick, "F341", "FactoryValue"));
        }

        [Theory]
        [InlineData("YES", true)]
        [InlineData("NO", false)]
        public void PersistCheckboxOnlyInStandardMode(string standardMode, bool shown)
        {
            ATV212ParameterManagerBrick brick = Load(">YES<", ">" + standardMode + "<");
            // GetElement gives null if the path holds no ParametersManagerBrick, and the field
            // access would then throw NullReferenceException.
            ParametersManagerPort extraData = brick.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(Host.ExtraDataBrickPath).parameterManagerPort;

            Assert.Equal(shown, extraData.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ShowPersistCheckbox").AsBoolean());
            Assert.Equal(shown, extraData.GetAttribute("MDL#ExtraDataPM|CFG#ErrorStaus|ATB#Persist").AsBoolean());
        }

        [Fact]
        public void F701DependentsAreConvertedToPercentAtLoad()
        {
            IATV212ParameterManagerPort port = Port(Load());

            Assert.Equal("%", port.GetAttribute("tHr|ATB#UnitId").AsString());
            Assert.Equal(0, port.GetDecimalNb("tHr"));
            // In every expectation from these tests, a percent value p at rating r matches p × r /
            // 10 in amps. At the shipped rating 8, 75 % matches the 60 that
            // AppliedF701ConvertsTheDependentsOnce expects for F173.
            Assert.Equal(new[] { "100", "75", "110", "50", "110", "0" }, new[] { "tHr", "F173", "F185", "F251", "F601", "F611" }.Select(mnemo => port.GetValue(mnemo).AsString()));
            Assert.Equal(new[] { "10", "0", "0" }, new[] { "tHr", "F251", "F611" }.Select(mnemo => port.GetMinValue(mnemo).AsString()));
            Assert.Equal(new[] { "100", "110" }, new[] { "tHr", "F185" }.Select(mnemo => port.GetMaxValue(mnemo).AsString()));
            Assert.Equal(new[] { "100", "110", "50", "0" }, new[] { "tHr", "F601", "F251", "F611" }.Select(mnemo => port.GetAttribute(mnemo + "|ATB#FactoryValue").AsString()));
        }

        [Theory]
        [InlineData(">8<", ">4<", "F173", "100", "%")]
        [InlineData("<Attribute Id=\"Drive_FB58\">8</Attribute>", "", "F173", "60", "A")]
        public void F701DependentsFallBackOrStayRaw(string oldText, string newText, string mnemo, string value, string unit)
        {
            // In the first case the rating drops to 4, so the raw 60 would be 150 % by that ratio,
            // and the test expects 100 instead. In the second case the Drive_FB58 attribute is
            // removed entirely, and F173 is expected to stay 60 in A.
            IATV212ParameterManagerPort port = Port(Load(oldText, newText));

            Assert.Equal(value, port.GetValue(mnemo).AsString());
            Assert.Equal(unit, port.GetAttribute(mnemo + "|ATB#UnitId").AsString());
        }

        [Theory]
        [InlineData("ACC", "123.4")]
        [InlineData("F415", "12.3")]
        [InlineData("FH", "12.34")]
        public void AppliedValueIsDisplayedWithItsDecimals(string mnemo, string displayed)
        {
            ATV212ParameterManagerBrick brick = Load();
            // The raw integer 1234 is expected to be shown with the parameter's decimals. For
            // example, FH has 2 decimals, so it shows 12.34.
            Port(brick).SetValue(mnemo, Sender, 1234);
            brick.ApplyConstraint(Sender, Port(brick).GetValue(mnemo));

            Assert.Equal(displayed, Port(brick).GetDisplayValue(mnemo).AsString());
        }

        [Fact]
        public void AppliedF701ConvertsTheDependentsOnce()
        {
            ATV212ParameterManagerBrick brick = Load();
            IATV212ParameterManagerPort port = Port(brick);
            port.SetValue("F701", Sender, 1);
            brick.ApplyConstraint(Sender, port.GetValue("F701"));
            // Applying twice must not convert twice: at rating 8, tHr must stay 80 (100 % × 8 /
            // 10) and not become 64.
            brick.ApplyConstraint(Sender, port.GetValue("F701"));

            Assert.Equal("A", port.GetAttribute("tHr|ATB#UnitId").AsString());
            Assert.Equal(2, port.GetDecimalNb("tHr"));
            Assert.Equal(new[] { "80", "60", "88" }, new[] { "tHr", "F173", "F185" }.Select(mnemo => port.GetValue(mnemo).AsString()));
            // The minimum 8, maximum 80 and F185 maximum 88 are 10 %, 100 % and 110 % of rating 8
            // by the same ratio.
            Assert.Equal(new[] { "8", "80", "88" }, new[] { port.GetMinValue("tHr"), port.GetMaxValue("tHr"), port.GetMaxValue("F185") }.Select(attribute => attribute.AsString()));
        }

        [Fact]
        public void AppliedF701ReadsAFractionalRatingInAnyCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so a "7.5" rating that was parsed with
            // the current culture would not give 7.5.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                ATV212ParameterManagerBrick brick = Load(">8<", ">7.5<");
                IATV212ParameterManagerPort port = Port(brick);
                port.SetValue("F701", Sender, 1);
                brick.ApplyConstraint(Sender, port.GetValue("F701"));

                // At rating 7.5: 10 × 7.5 / 10 = 7.5, 100 × 7.5 / 10 = 75 and 110 × 7.5 / 10 =
                // 82.5.
                Assert.Equal(new[] { "7.5", "75", "82.5" }, new[] { port.GetMinValue("tHr"), port.GetMaxValue("tHr"), port.GetMaxValue("F185") }.Select(attribute => attribute.AsString()));
                Assert.Equal("75", port.GetValue("tHr").AsString());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PortReadsAndSetsByMnemonic()
        {
            IATV212ParameterManagerPort port = Port(Load());

            Assert.Equal("ACC", port.GetParameter("ACC").Id);
            Assert.Equal("FH", port.GetElementByMnemo("FH").Id);
            Assert.Equal("s", port.GetAttribute("ACC|ATB#UnitId").AsString());
            // The expected order is the group's listed order, not alphabetical.
            Assert.Equal(new[] { "ACC", "DEC", "vLv", "F171" }, port.GetGroup("ModbusSL_1DecimalBased").GetParameters().Select(parameter => parameter.Id));
            // FH is held as the integer 8000 with 2 decimals.
            Assert.Equal(8000, port.GetValueAsInt("FH"));
            Assert.Equal("8000", port.GetValueAsString("FH"));
            Assert.Equal(2, port.GetDecimalNb("FH"));
            port.SetValue("FH", Sender, 5000);
            Assert.Equal("5000", port.GetValue("FH").AsString());
        }

        [Fact]
        public void UnknownMnemonicGivesNothing()
        {
            IATV212ParameterManagerPort port = Port(Load());

            Assert.Null(port.GetParameter("XYZ"));
            Assert.Null(port.GetValue("XYZ"));
            Assert.Null(port.GetGroup("XYZ"));
            Assert.Equal(0, port.GetValueAsInt("XYZ"));
            Assert.Equal(0, port.GetDecimalNb("XYZ"));
            // SetValue on an unknown mnemonic must return without throwing, and it must not create
            // the parameter, as the next line checks.
            port.SetValue("XYZ", Sender, 5);
            Assert.Null(port.GetElementByMnemo("XYZ"));
            // Unlike the other getters, which give null or 0, GetValueAsString is expected to
            // throw NullReferenceException for an unknown mnemonic.
            Assert.Throws<NullReferenceException>(() => port.GetValueAsString("XYZ"));
        }
    }
}
