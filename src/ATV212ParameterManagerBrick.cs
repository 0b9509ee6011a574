using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using ArchitectureLayer.Architecture;

using DD.SysDev.Architecture;

using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace ATV212ParameterManager
{
    /// <summary>
    /// The module for the ATV212 ParameterManager. Contains all methods 
    /// for the front end to use along with the other side functionalities.
    /// </summary>
    public class ATV212ParameterManagerBrick : ParametersManagerBrick
    {
        #region Private members

        /// <summary>
        /// Element path of the system device brick; InitializeMembers casts the result to
        /// SystemDeviceBrick, so any other element type there yields null.
        /// </summary>
        private const string SYSTEM_BRICK_PATH = "ATV212#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        private const string ATTRIBUTE_PATH_REFERENCE = "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference";

        private IAttribute attribDeviceReference;
        private List<string> decimalParameters;
        private IGroup decimalGroup;
        private IModel deviceModel;
        private SystemDeviceBrick systemDevice;
        private IAttribute attribvLv;
        private IParameter paramvLv;
        private IAttribute attribFB58;
        private IAttribute attribF341;
        private IAttribute attribFactF341;
        private IAttribute firmwareVersion;
        private int count;
        private IAttribute driveRatingAttrib;
        /// <summary>
        /// Holds the last F701 value applied to the dependent parameters. While it is empty,
        /// UpdateF701DependentParams may still run; once a conversion succeeds it is set and later
        /// calls do nothing, until ApplyConstraint clears it for a different F701 value.
        /// </summary>
        private string F701Done = string.Empty;
        /// <summary>
        /// Parameters whose limits, unit, decimals and value follow F701. The factory reset loop in
        /// InitializeMembers skips them, so their converted values are not overwritten with raw
        /// factory values.
        /// </summary>
        private List<string> F701DependentParams = new List<string>()
        {
            "tHr",
            "F173",
            "F185",
            "F251",
            "F601",
            "F611"
        };
        
        #endregion


        /// <summary>
        /// To return fwVersion.
        /// </summary>
        /// <returns>Firmware Version.</returns>
        public string FirmVersion()
        {
            // Stays null until InitializeMembers has found the drive identification parameter, so
            // callers get an empty string before a model is loaded.
            if (this.firmwareVersion != null)
            {
                return this.firmwareVersion.AsString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Load configuration of the brick.
        /// <para>The brick has no configuration.</para>
        /// </summary>
        /// <param name="configDocument">XML document containing all the configuration of the brick.</param>
        protected override void DoLoadConfiguration(XmlDocument configDocument)
        {
            base.DoLoadConfiguration(configDocument);

            // Add a new port for the ParametersManagerWrapper
            this.parameterManagerPort = new ATV212ParameterManagerPort(this, this);
        }

        /// <summary>
        /// Load <see cref="IModel"/> from a file.
        /// </summary>
        /// <param name="modelFilePathsList">file path from the Resource directory.</param>
        /// <param name="modelDataBuffersList">xml description of the device.</param>
        public override void LoadModelsFromFiles(IList<string> modelFilePathsList, IList<string> modelDataBuffersList)
        {
            //load Device Xml file from resource path
            base.LoadModelsFromFiles(modelFilePathsList, modelDataBuffersList);
            // Members are derived from the loaded models, so this must run after the base load;
            // running it earlier would find no "DeviceParameters" model.
            this.InitializeMembers();
        }

        /// <summary>
        /// Load <see cref="IModel"/> from a file.
        /// </summary>
        /// <param name="moduleId">Module Id that consumes the resource.</param>
        /// <param name="modelFilePath">file path from the Resource directory.</param>
        /// <param name="modelDataBuffer">xml description of the device.</param>
        public override void LoadModelFromResource(string moduleId, string modelFilePath, string modelDataBuffer)
        {
            base.LoadModelFromResource(moduleId, modelFilePath, modelDataBuffer);
            this.InitializeMembers();
        }

        /// <summary>
        /// Method to initialie the members of the <see cref="ATV212ParameterManagerBrick"/> instance from Brick Instances.
        /// </summary>
        protected void InitializeMembers()
        {
            // This lookup runs on every call, even when the model is already initialised; the rest
            // runs only once, guarded by deviceModel being null.
            this.systemDevice = this.Kernel.ElementsProvider.GetElement<DeviceBrick>(SYSTEM_BRICK_PATH) as SystemDeviceBrick;

            // Guards against a second load. Once deviceModel is set, factory resets and F701
            // conversions are not repeated.
            if (this.deviceModel == null)
            {
                this.deviceModel = this.GetModel("DeviceParameters");

                if (this.deviceModel != null)
                {
                    string parameterManagerExtraId = "ATV212#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
                    // Later calls on this brick have no null check, so the topology model
                    // "Topology" with System_Temp/Drive_Temp must exist when a device model is
                    // present.
                    var paramMgrBrick = this.systemDevice.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(parameterManagerExtraId);

                    //update the decimal Param from the deviceModel
                    this.decimalGroup = this.deviceModel.GetGroup("ModbusSL_1DecimalBased");
                    if (this.decimalGroup != null)
                    {
                        // Caches the ids of the decimal-based group, which
                        // GetDisplayValueWithDecimal uses to choose its scaling rule.
                        this.UpdateDecimalParamList();
                    }

                    IParameter driveIdentification = paramMgrBrick.GetModel("Topology").GetConfiguration("System_Temp").
                        GetSubConfiguration("Drive_Temp").GetParameter("Drive_Identification");

                    this.firmwareVersion = driveIdentification.GetAttribute("Drive_Firmware Version");

                    // The device reference is copied from the topology only once, so an existing
                    // reference is not overwritten by a later load.
                    if (this.attribDeviceReference == null)
                    {
                        var attTopologyReference = driveIdentification.GetAttribute("Drive_Reference");
                        this.attribDeviceReference = this.deviceModel.GetConfiguration("DeviceIdentificationData").GetAttribute("DeviceReference");
                        if (this.attribDeviceReference != null && attTopologyReference != null)
                        {
                            this.attribDeviceReference.ChangeFromString(this, attTopologyReference.AsString());
                        }
                    }
                    
                    IAttribute drive_IsStandardModeAttrib = driveIdentification.GetAttribute("Drive_IsStandardMode");

                    string parameterManagerExtraIdExtraData = "ATV212#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
                    var paramMgrBrickExtraData = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(parameterManagerExtraIdExtraData);
                    string showPersistCheckboxAttribPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ShowPersistCheckbox";
                    string openProjectAttribpath = "MDL#ExtraDataPM|CFG#ErrorStaus|ATB#OpenProjectPersist";
                    string persistAttribpath = "MDL#ExtraDataPM|CFG#ErrorStaus|ATB#Persist";

                    // The persist checkbox is shown only when the drive reports standard mode
                    // "YES"; in that case Persist takes its value from OpenProjectPersist.
                    if (paramMgrBrickExtraData != null && drive_IsStandardModeAttrib != null)
                    {
                        IAttribute showPersistCheckBox = paramMgrBrickExtraData.parameterManagerPort.GetAttribute(showPersistCheckboxAttribPath);
                        IAttribute persistAttrib = paramMgrBrickExtraData.parameterManagerPort.GetAttribute(persistAttribpath);
                        IAttribute openProjectAttrib = paramMgrBrickExtraData.parameterManagerPort.GetAttribute(openProjectAttribpath);

                        if (showPersistCheckBox != null && drive_IsStandardModeAttrib.AsString().Equals("YES"))
                        {
                            showPersistCheckBox.ChangeFrom(this, true);

                            if (persistAttrib != null && openProjectAttrib != null)
                            {
                                if (openProjectAttrib.AsBoolean())
                                {
                                    persistAttrib.ChangeFrom(this, true);
                                }
                                else
                                {
                                    persistAttrib.ChangeFrom(this, false);
                                }
                            }
                        }
                    }
                    #region vLv and FB: attributes

                    // vLv and F171 share the drive's factory value and maximum, so both are
                    // updated together and only when both attributes exist.
                    IAttribute drive_vLvAttrib = driveIdentification.GetAttribute("Drive_vLv");
                    if (drive_vLvAttrib != null)
                    {
                        var attribvLvFact = this.deviceModel.GetConfiguration("RAM").GetParameter("vLv").GetAttribute("FactoryValue");
                        var attribF171Fact = this.deviceModel.GetConfiguration("RAM").GetParameter("F171").GetAttribute("FactoryValue");
                        if (attribvLvFact != null && attribF171Fact != null)
                        {
                            attribvLvFact.ChangeFromString(this, drive_vLvAttrib.AsString());
                            attribF171Fact.ChangeFromString(this, drive_vLvAttrib.AsString());
                        }

                        var attribvLvMax = this.deviceModel.GetConfiguration("RAM").GetParameter("vLv").GetAttribute("MaxValue");
                        var attribF171Max = this.deviceModel.GetConfiguration("RAM").GetParameter("F171").GetAttribute("MaxValue");
                        if (attribvLvMax != null && this.attribDeviceReference != null && attribF171Max != null)
                        {
                            // The maximum depends on the voltage class code in the reference. A
                            // reference with neither "M3" nor "N4" keeps the model's maximum.
                            if (this.attribDeviceReference.AsString().Contains("M3"))
                            {
                                attribvLvMax.ChangeFromString(this, "3300");
                                attribF171Max.ChangeFromString(this, "3300");
                            }
                            else if (this.attribDeviceReference.AsString().Contains("N4"))
                            {
                                attribvLvMax.ChangeFromString(this, "6600");
                                attribF171Max.ChangeFromString(this, "6600");
                            }
                        }
                    }

                    // FB58 is both the value and the factory value, so the factory reset below
                    // leaves it unchanged. It also supplies the drive rating used in the
                    // amps/percent conversions.
                    var Drive_FB58 = driveIdentification.GetAttribute("Drive_FB58");
                    if (Drive_FB58 != null)
                    {
                        this.attribFB58 = this.deviceModel.GetConfiguration("RAM").GetParameter("FB58").GetAttribute("Value");
                        var attribFactFB58 = this.deviceModel.GetConfiguration("RAM").GetParameter("FB58").GetAttribute("FactoryValue");
                        if (this.attribFB58 != null && attribFactFB58 != null)
                        {
                            this.attribFB58.ChangeFromString(this, Drive_FB58.AsString());
                            attribFactFB58.ChangeFromString(this, Drive_FB58.AsString());
                        }
                    }
                    #endregion
                    
                    #region F701 dependent parameters

                    var configurationRAM = this.deviceModel.GetConfiguration("RAM");

                    if (configurationRAM != null)
                    {
                        foreach (IParameter deviceParameter in configurationRAM.GetParameters())
                        {
                            var attribValue = deviceParameter.GetAttribute("Value");
                            var attribFactVal = deviceParameter.GetAttribute("FactoryValue");

                            // F701 is reset to factory first, and its dependent parameters are
                            // then converted from that value.
                            if (deviceParameter.Id.Equals("F701"))
                            {
                                if (attribValue != null && attribFactVal != null)
                                {
                                    if (!attribValue.AsString().Equals(attribFactVal.AsString()))
                                    {
                                        attribValue.ChangeFromString(this, attribFactVal.AsString());
                                    }

                                    this.UpdateF701DependentParams(attribValue);
                                }
                            }
                            else if (!this.F701DependentParams.Contains(deviceParameter.Id) && 
                                attribValue != null && attribFactVal != null)
                            {
                                if (!attribValue.AsString().Equals(attribFactVal.AsString()))
                                {
                                    attribValue.ChangeFromString(this, attribFactVal.AsString());
                                }

                                // F341 depends on firmware: on "V5.4IEXX" it is set to 0.4 × F415
                                // after F415's reset, e.g. F415 = 50 gives F341 = 20.
                                if (deviceParameter.Id.Equals("F415") && firmwareVersion != null)
                                {
                                    if (firmwareVersion.AsString().Equals("V5.4IEXX"))
                                    {
                                        this.attribF341 = this.deviceModel.GetConfiguration("RAM").GetParameter("F341").GetAttribute("Value");
                                        this.attribFactF341 = this.deviceModel.GetConfiguration("RAM").GetParameter("F341").GetAttribute("FactoryValue");
                                        if (this.attribF341 != null && this.attribFactF341 != null)
                                        {
                                            double dblF415 = 0.0;
                                            // Invariant culture, so a decimal point parses the
                                            // same on any Windows locale.
                                            if (double.TryParse(attribValue.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out dblF415))
                                            {
                                                double dblF341 = 0.4 * dblF415;
                                                this.attribFactF341.ChangeFrom(this, dblF341);
                                                this.attribF341.ChangeFrom(this, dblF341);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }

                    #endregion
                }
            }
        }



        /// <summary>
        /// Updating the F701 dependent parameters when a valid F701 value is got
        /// </summary>
        /// <param name="attribute">Attribute for f701</param>
        public void UpdateF701DependentParams(IAttribute attribute)
        {
            // Runs only while no conversion has succeeded yet. A failed value parse leaves
            // F701Done empty, so a later call can retry.
            if (this.F701Done.Equals(string.Empty))
            {
                if (this.driveRatingAttrib == null)
                {
                    // Drive rating comes from FB58, so it stays null until InitializeMembers has
                    // found Drive_FB58.
                    this.GetDriveRating();
                }

                if (this.driveRatingAttrib != null)
                {
                    foreach (string id in this.F701DependentParams)
                    {
                        IParameter param = this.deviceModel.GetConfiguration("RAM").GetParameter(id);
                        if (param != null)
                        {
                            var Value = param.GetAttribute("Value");
                            var MaxValue = param.GetAttribute("MaxValue");
                            var MinValue = param.GetAttribute("MinValue");
                            var FactoryValue = param.GetAttribute("FactoryValue");
                            var DecimalNb = param.GetAttribute("DecimalNb");
                            var UnitId = param.GetAttribute("UnitId");

                            // The F701 value as a hex string; "1" selects amps, "0" selects
                            // percent, and any other value leaves the attributes untouched.
                            string stringF701 = attribute.AsHexString();
                            // Limits and factory value are updated before the value, because
                            // UpdateValuesinAmpsOrPercentage compares against the new maximum and
                            // falls back to the new factory value.
                            this.UpdateUnit(UnitId, stringF701);
                            this.UpdateDecimalValue(DecimalNb, stringF701);
                            this.UpdateMaxValueinAmpsOrPercentage(MaxValue, stringF701);
                            this.UpdateMinValueinAmpsOrPercentage(MinValue, stringF701);
                            this.UpdateFactoryValueinAmpsOrPercentage(FactoryValue, stringF701);
                            this.UpdateValuesinAmpsOrPercentage(Value, stringF701, MaxValue, FactoryValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the unit to "A" for amps or "%" for percent, depending on F701.
        /// </summary>
        private void UpdateUnit(IAttribute attribUnitId, string stringF701)
        {
            if (attribUnitId != null)
            {
                if (stringF701.Equals("1"))
                {
                    attribUnitId.ChangeFromString(this, "A");
                }
                else if (stringF701.Equals("0"))
                {
                    attribUnitId.ChangeFromString(this, "%");
                }
            }
        }

        /// <summary>
        /// In amps, the maximum is rating × 10, or × 11 for F601 and F185. For example, a rating of
        /// 8 gives 80 or 88. In percent it is 100, or 110 for those two.
        /// </summary>
        private void UpdateMaxValueinAmpsOrPercentage(IAttribute attribMaxValue, string stringF701)
        {
            if (attribMaxValue != null)
            {
                if (stringF701.Equals("1"))
                {
                    double driveRatingDoubleValue = 0;
                    // Parses with the invariant culture; if parsing fails, the rating is 0 and so
                    // the limit becomes 0.
                    double.TryParse(this.driveRatingAttrib.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out driveRatingDoubleValue);
                    if (attribMaxValue.Parent.Id.Equals("F601") || attribMaxValue.Parent.Id.Equals("F185"))
                    {
                        driveRatingDoubleValue *= 11;
                    }
                    else
                    {
                        driveRatingDoubleValue *= 10;
                    }

                    attribMaxValue.ChangeFromString(this, driveRatingDoubleValue.ToString(CultureInfo.InvariantCulture));
                }
                else if (stringF701.Equals("0"))
                {
                    if (attribMaxValue.Parent.Id.Equals("F601") || attribMaxValue.Parent.Id.Equals("F185"))
                    {
                        attribMaxValue.ChangeFromString(this, "110");
                    }
                    else
                    {
                        attribMaxValue.ChangeFromString(this, "100");
                    }
                }
            }
        }
        
        /// <summary>
        /// F251 and F611 always have a minimum of 0. The others use the plain rating in amps (not ×
        /// 10, unlike the maximum), or 10 in percent.
        /// </summary>
        private void UpdateMinValueinAmpsOrPercentage(IAttribute attribMinValue, string stringF701)
        {
            if(attribMinValue != null)
            {
                if (attribMinValue.Parent.Id.Equals("F251") || attribMinValue.Parent.Id.Equals("F611"))
                {
                    attribMinValue.ChangeFromString(this, "0");
                }
                else if (stringF701.Equals("1"))
                {
                    double driveRatingDoubleValue = 0;
                    double.TryParse(this.driveRatingAttrib.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out driveRatingDoubleValue);
                    attribMinValue.ChangeFromString(this, driveRatingDoubleValue.ToString(CultureInfo.InvariantCulture));
                }
                else if (stringF701.Equals("0"))
                {
                    attribMinValue.ChangeFromString(this, "10");
                }
            }
        }

        /// <summary>
        /// F611 defaults to 0. In amps: rating × 10, halved for F251 and × 110 % for F185/F601
        /// (rating 8 gives 80, 40 or 88). In percent: 100, 50 or 110.
        /// </summary>
        private void UpdateFactoryValueinAmpsOrPercentage(IAttribute attribFactoryValue, string stringF701)
        {
            if(attribFactoryValue != null)
            {
                if (attribFactoryValue.Parent.Id.Equals("F611"))
                {
                    attribFactoryValue.ChangeFromString(this, "0");
                }
                else if (stringF701.Equals("1"))
                {
                    double driveRatingDoubleValue = 0;
                    double.TryParse(driveRatingAttrib.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out driveRatingDoubleValue);

                    driveRatingDoubleValue *= 10;
                    if (attribFactoryValue.Parent.Id.Equals("F251"))
                    {
                        driveRatingDoubleValue /= 2;
                        attribFactoryValue.ChangeFromString(this, driveRatingDoubleValue.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (attribFactoryValue.Parent.Id.Equals("F185") || attribFactoryValue.Parent.Id.Equals("F601"))
                    {
                        driveRatingDoubleValue = (driveRatingDoubleValue * 110)/100; //110%
                        attribFactoryValue.ChangeFromString(this, driveRatingDoubleValue.ToString(CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        attribFactoryValue.ChangeFromString(this, driveRatingDoubleValue.ToString(CultureInfo.InvariantCulture));
                    }
                }
                else if (stringF701.Equals("0"))
                {
                    if (attribFactoryValue.Parent.Id.Equals("F251"))
                    {
                        attribFactoryValue.ChangeFromString(this, "50");
                    }
                    else if (attribFactoryValue.Parent.Id.Equals("F185") || attribFactoryValue.Parent.Id.Equals("F601"))
                    {
                        attribFactoryValue.ChangeFromString(this, "110");
                    }
                    else
                    {
                        attribFactoryValue.ChangeFromString(this, "100");
                    }
                }
            }
        }

        /// <summary>
        /// Two decimals in amps, none in percent.
        /// </summary>
        private void UpdateDecimalValue(IAttribute attribDecimalNb, string stringF701)
        {
            if(attribDecimalNb != null)
            {
                if (stringF701.Equals("1"))
                {
                    attribDecimalNb.ChangeFromString(this, "2");
                }
                else if (stringF701.Equals("0"))
                {
                    attribDecimalNb.ChangeFromString(this, "0");
                }
            }
        }

        /// <summary>
        /// Converts the current value between percent and amps using rating × 10 as 100 %. If the
        /// result exceeds the new maximum, the new factory value is used instead.
        /// </summary>
        private void UpdateValuesinAmpsOrPercentage(IAttribute attribute, string F701Value, IAttribute maxValue, IAttribute factoryValue)
        {
            string attribValue = attribute.AsString();
            double doubleValue = 0;

            if (double.TryParse(attribValue, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleValue))
            {
                double driveRatingValue = 0;
                double maxDoubleValue = 0;
                double factoryDoubleValue = 0;
                if (double.TryParse(this.driveRatingAttrib.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out driveRatingValue))
                {
                    driveRatingValue *= 10;
                    if (F701Value.Equals("0"))
                    {
                        // Conversion from amps to percent, rounded. For example, with rating 8, a
                        // value of 40 gives 40 × 100 / 80 = 50.
                        doubleValue = ((doubleValue * 100)/driveRatingValue);
                        doubleValue = Math.Round(doubleValue);

                        double.TryParse(maxValue.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out maxDoubleValue);
                        double.TryParse(factoryValue.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out factoryDoubleValue);

                        if (doubleValue > maxDoubleValue)
                        {
                            doubleValue = factoryDoubleValue;
                        }
                    }
                    else if (F701Value.Equals("1"))
                    {
                        // Conversion from percent to amps, floored. For example, with rating 8, a
                        // value of 50 gives 50 × 80 / 100 = 40.
                        doubleValue = (doubleValue * driveRatingValue)/100;
                        doubleValue = Math.Floor(doubleValue);

                        double.TryParse(maxValue.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out maxDoubleValue);
                        double.TryParse(factoryValue.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out factoryDoubleValue);

                        if (doubleValue > maxDoubleValue)
                        {
                            doubleValue = factoryDoubleValue;
                        }
                    }
                    attribute.ChangeFromString(this, doubleValue.ToString(CultureInfo.InvariantCulture));
                    // Set only once both the value and the rating have parsed, which stops further
                    // F701 updates.
                    this.F701Done = F701Value;
                }
            }
        }

        /// <summary>
        /// The drive rating stays null if FB58 was not found.
        /// </summary>
        private void GetDriveRating()
        {
            if(this.attribFB58 != null)
            {
                this.driveRatingAttrib = this.attribFB58;
            }
        }

        /// <summary>
        /// Rebuilt from scratch, so ids removed from the group do not remain.
        /// </summary>
        private void UpdateDecimalParamList()
        {
            this.decimalParameters = new List<string>();
            foreach (IParameter param in this.decimalGroup.GetParameters())
            {
                this.decimalParameters.Add(param.Id);
            }
        }

        #region Public Methods to Get attributes from the DeviceParameters Model.

        /// <summary>
        /// Returns the element registered for the specified mnemonic as an attribute.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns the <see cref="IAttribute"/> for the specified mnemonic. Return null if the mnemonic is not found.</returns>
        public IAttribute GetAttribute(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}", mnemo);
            return this.GetElement(path) as IAttribute;
        }

        /// <summary>
        /// Returns the value of the attribute 'DecimalNb' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns the value of the attribute 'DecimalNb' for the specified mnemonic.0 if the mnemonic is incorrect.</returns>
        public short GetDecimalNb(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}|ATB#DecimalNb", mnemo);
            // The value is read as unsigned 16 bits and then cast to short, so values above 32767
            // come out negative.
            return (short)ConvertToUInt16(this.GetElement(path) as IAttribute);
        }

        /// <summary>
        /// Returns the value of the attribute 'DispalyedValue' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IAttribute"/> corresponding to the value of the attribute 'DispalyedValue' for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IAttribute GetDisplayValue(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}|ATB#DisplayedValue", mnemo);
            return this.GetElement(path) as IAttribute;
        }

        /// <summary>
        /// Returns the Element Registered in the Model.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IElement"/> corresponding to the Element for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IElement GetElementByMnemo(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}", mnemo);
            return this.GetElement(path);
        }

        /// <summary>
        /// Returns the Group Registered in the Model.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IGroup"/> corresponding to the Element for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IGroup GetGroup(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|GRP#{0}", mnemo);
            return this.GetElement(path) as IGroup;
        }

        /// <summary>
        /// Returns the value of the attribute 'MaxValue' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IAttribute"/> corresponding to the value of the attribute 'MaxValue' for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IAttribute GetMaxValue(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}|ATB#MaxValue", mnemo);
            return this.GetElement(path) as IAttribute;
        }

        /// <summary>
        /// Returns the value of the attribute 'MinValue' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IAttribute"/> corresponding to the value of the attribute 'MinValue' for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IAttribute GetMinValue(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}|ATB#MinValue", mnemo);
            return this.GetElement(path) as IAttribute;
        }

        /// <summary>
        /// Returns the parameter for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IParameter"/> corresponding to the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IParameter GetParameter(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}", mnemo);
            return this.GetElement(path) as IParameter;
        }

        /// <summary>
        /// Returns the value of the attribute 'Value' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IAttribute"/> corresponding to the value of the attribute 'Value' for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IAttribute GetValue(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}|ATB#Value", mnemo);
            return this.GetElement(path) as IAttribute;
        }

        /// <summary>
        /// Returns the value of the attribute 'Value' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns the value of the attribute 'Value' for the specified mnemonic as an unsigned 16-bit integer.</returns>
        public ushort GetValueAsInt(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}|ATB#Value", mnemo);
            return ConvertToUInt16(this.GetElement(path) as IAttribute);
        }

        /// <summary>
        /// Returns the string value of the attribute 'Value' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a string corresponding to the value of the attribute 'Value' for the specified mnemonic.</returns>
        public string GetValueAsString(string mnemo)
        {
            var path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}|ATB#Value", mnemo);
            // A null attribute for an unknown mnemonic throws here instead of returning null.
            return (this.GetElement(path) as IAttribute).AsString();
        }

        /// <summary>
        /// Changes the value of the attribute 'Value' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">mnemo path of the attribute.</param>
        /// <param name="sender">sender of the attribute.</param>
        /// <param name="value">value expected.</param>
        public void SetValue(string mnemo, object sender, object value)
        {
            string path = string.Format("MDL#DeviceParameters|CFG#RAM|PRM#{0}|ATB#Value", mnemo);
            IAttribute attrib = this.GetElement(path) as IAttribute;
            if (attrib != null)
            {
                attrib.ChangeFrom(sender, value);
            }
        }

        /// <summary>
        /// Method to get the Display Value with the decimal values
        /// </summary>
        /// <param name="display">display Value</param>
        /// <param name="param">Parameter to get the decimal values</param>
        /// <returns>Display Value with decimals</returns>
        private string GetDisplayValueWithDecimal(string display, IParameter param)
        {
            // If parsing or formatting fails, the display string passed in is returned unchanged.
            try
            {
                if (this.decimalGroup != null && this.decimalParameters != null)
                {
                    var DecimalNb = param.GetAttribute("DecimalNb");
                    if (DecimalNb != null)
                    {
                        short num = (short)ConvertToUInt16(DecimalNb);
                        if (num != 0)
                        {
                            double dblDisplayVal = 0;
                            bool isParsed = double.TryParse(display, NumberStyles.Any, CultureInfo.InvariantCulture, out dblDisplayVal);
                            // Decimal-based parameters, or any with more than one decimal, are
                            // divided by 10^n. For example, 1234 with n = 2 gives "12.34".
                            if (this.decimalParameters.Contains(param.Id) || num > 1)
                            {
                                if (isParsed)
                                {
                                    display = (dblDisplayVal / Math.Pow(10, num)).ToString("F" + num.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                }
                            }
                            else if (isParsed && num.Equals((short)1))
                            {

                                // A parameter with one decimal that is not in the decimal group is
                                // divided by 100 but shown with one digit. For example, 1234 gives
                                // "12.3".
                                display = (dblDisplayVal / Math.Pow(100, num)).ToString("F" + num.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                //Swallow - use original display
            }

            return display;
        }

        /// <summary>
        /// Method to check the constraints between the parameters
        /// </summary>
        /// <param name="obj">sender of the constraint request</param>
        /// <param name="attribute">Attribute for which the constraints should be applied</param>
        public void ApplyConstraint(object obj, IAttribute attribute)
        {
            string parentIdString = attribute.Parent.Id;

            // A new F701 value converts the dependents to its unit; the same value again does not.
            if (parentIdString.Equals("F701") && attribute.Id.Equals("Value") && !attribute.AsHexString().Equals(this.F701Done))
            {
                this.F701Done = string.Empty;
                this.UpdateF701DependentParams(attribute);
            }

            IParameter param = attribute.Parent as IParameter;
            if (param != null)
            {
                var value = param.GetAttribute("Value");
                var displayedValue = param.GetAttribute("DisplayedValue");
                if (value != null && displayedValue != null)
                {
                    displayedValue.ChangeFromString(this, this.GetDisplayValueWithDecimal(value.AsString(), param));
                }
            }
        }
        
        #endregion
       
    }
}
