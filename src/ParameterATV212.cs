/*
 * Holds constant strings and ushorts that serve as keys: path prefixes made of '|'-separated
 * segments tagged MDL#, CFG#, GRP#, PRM# or ATB#, parameter mnemonics, value strings, group ids
 * and attribute names. A prefix ending in a tag such as PRM# takes a mnemonic or id concatenated
 * after it. Every member is const, and C# copies a const value into each assembly that references
 * it, so a changed value only reaches callers once they are recompiled. The class has no state and
 * no methods.
 */
using System;

namespace ATV212ParameterManager
{
    /// <summary>
    /// This class contains all constants for the ParameterManager (paths to access to parameters or groups, etc).
    /// </summary>
    public class ParameterATV212
    {
        //Configurations :
        public const string CONFIGURATION_RAM = "RAM";

        //Devices :
        public const string DEVICE_GROUP_PATH = "MDL#DeviceParameters|GRP#";

        //Devices parameters :
        public const string DEVICE_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#";
        /// <summary>
        /// DEVICE_GROUP_PATH and DEVICE_PARAMETER_PATH above end in GRP# and PRM#, so an id or
        /// mnemonic goes straight on: DEVICE_PARAMETER_PATH + ACC yields
        /// "MDL#DeviceParameters|CFG#RAM|PRM#ACC". The CFG#RAM segment is written out literally
        /// rather than built from CONFIGURATION_RAM, so editing that constant leaves this path
        /// unchanged. ENVIRONMENT_ADD_STATES instead ends with the '|' separator, so whatever
        /// follows must start with its own tag such as CFG# or PRM#.
        /// </summary>
        public const string ENVIRONMENT_ADD_STATES = "MDL#Environment|CFG#States|CFG#AdditionnalStates|";
        /// <summary>
        /// A complete path down to one attribute, ending in ATB#value. It repeats the
        /// ENVIRONMENT_ADD_STATES text instead of concatenating it, so the two must be edited
        /// together to stay aligned. The spellings Additionnal and Connexion are part of the
        /// string, so changing them produces a different path.
        /// </summary>
        public const string CONNECTIONID_PATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#DeviceConnexionId|PRM#connexionId|ATB#value";

        //Groups of parameters :
        public const ushort DATA_SET = 1;
        /// <summary>
        /// The two pairs reuse the same numbers: DATA_SET and DEVICE are both 1, DATA_SET_LOCKED
        /// and DEVICE_LOCKED are both 2. A stored ushort of 2 therefore does not record which of
        /// the pair it came from.
        /// </summary>
        public const ushort DATA_SET_LOCKED = 2;
        public const ushort DEVICE = 1;
        public const ushort DEVICE_LOCKED = 2;

        //Parameters :
        public const string FA00 = "FA00";
        /// <summary>
        /// Each mnemonic constant holds a string equal to its own identifier; for example, FA01
        /// holds "FA01". Mixed case such as CMOd or tHr is kept exactly. Because C# identifiers and
        /// ordinal string comparisons are both case-sensitive, a respelled name would neither
        /// compile against these constants nor equal their values.
        /// </summary>
        public const string FA01 = "FA01";
        public const string AU1 = "AU1";
        public const string AU4 = "AU4";
        public const string ACC = "ACC";
        public const string DEC = "DEC";
        public const string FH = "FH";
        public const string UL = "UL";
        public const string LL = "LL";
        public const string vL = "vL";
        public const string vLv = "vLv";
        public const string Pt = "Pt";
        public const string vb = "vb";
        public const string tHr = "tHr";
        /// <summary>
        /// tyP is also the value of FCS near the end of this list. FCS repeats the literal instead
        /// of referring to tyP, so changing one does not change the other.
        /// </summary>
        public const string tyP = "tyP";
        public const string OLM = "OLM";
        public const string FMSL = "FMSL";
        public const string CMOd = "CMOd";
        public const string FMOd = "FMOd";
        public const string FM = "FM";
        public const string Fr = "Fr";
        public const string Sr1 = "Sr1";
        public const string Sr2 = "Sr2";
        public const string Sr3 = "Sr3";
        public const string Sr4 = "Sr4";
        public const string Sr5 = "Sr5";
        public const string Sr6 = "Sr6";
        public const string Sr7 = "Sr7";
        public const string F100 = "F100";
        public const string F101 = "F101";
        public const string F102 = "F102";
        public const string F108 = "F108";
        public const string F109 = "F109";
        public const string F110 = "F110";
        public const string F111 = "F111";
        public const string F112 = "F112";
        public const string F113 = "F113";
        public const string F118 = "F118";
        public const string F130 = "F130";
        public const string F132 = "F132";
        public const string F137 = "F137";
        public const string F139 = "F139";
        public const string F146 = "F146";
        public const string F147 = "F147";
        public const string F160 = "F160";
        public const string F161 = "F161";
        public const string F162 = "F162";
        public const string F163 = "F163";
        public const string F167 = "F167";
        public const string F170 = "F170";
        public const string F171 = "F171";
        public const string F172 = "F172";
        public const string F173 = "F173";
        public const string F185 = "F185";
        public const string F200 = "F200";
        public const string F201 = "F201";
        public const string F202 = "F202";
        public const string F203 = "F203";
        public const string F204 = "F204";
        public const string F207 = "F207";
        public const string F210 = "F210";
        public const string F211 = "F211";
        public const string F212 = "F212";
        public const string F213 = "F213";
        public const string F240 = "F240";
        public const string F241 = "F241";
        public const string F242 = "F242";
        public const string F250 = "F250";
        public const string F251 = "F251";
        public const string F252 = "F252";
        public const string F256 = "F256";
        public const string F264 = "F264";
        public const string F265 = "F265";
        public const string F266 = "F266";
        public const string F267 = "F267";
        public const string F268 = "F268";
        public const string F269 = "F269";
        public const string F270 = "F270";
        public const string F271 = "F271";
        public const string F272 = "F272";
        public const string F273 = "F273";
        public const string F274 = "F274";
        public const string F275 = "F275";
        public const string F294 = "F294";
        public const string F295 = "F295";
        public const string F300 = "F300";
        public const string F301 = "F301";
        public const string F302 = "F302";
        public const string F303 = "F303";
        public const string F305 = "F305";
        public const string F307 = "F307";
        public const string F311 = "F311";
        public const string F312 = "F312";
        public const string F316 = "F316";
        public const string F320 = "F320";
        public const string F323 = "F323";
        public const string F324 = "F324";
        public const string F359 = "F359";
        public const string F360 = "F360";
        public const string F362 = "F362";
        public const string F363 = "F363";
        public const string F366 = "F366";
        public const string F380 = "F380";
        public const string F391 = "F391";
        public const string F392 = "F392";
        public const string F393 = "F393";
        public const string F400 = "F400";
        public const string F401 = "F401";
        public const string F402 = "F402";
        public const string F415 = "F415";
        public const string F416 = "F416";
        public const string F417 = "F417";
        public const string F418 = "F418";
        public const string F419 = "F419";
        public const string F470 = "F470";
        public const string F471 = "F471";
        public const string F472 = "F472";
        public const string F473 = "F473";
        public const string F480 = "F480";
        public const string F481 = "F481";
        public const string F482 = "F482";
        public const string F483 = "F483";
        public const string F484 = "F484";
        public const string F485 = "F485";
        public const string F492 = "F492";
        public const string F494 = "F494";
        public const string F495 = "F495";
        public const string F496 = "F496";
        public const string F500 = "F500";
        public const string F501 = "F501";
        public const string F502 = "F502";
        public const string F503 = "F503";
        public const string F504 = "F504";
        public const string F505 = "F505";
        public const string F506 = "F506";
        public const string F507 = "F507";
        public const string F581 = "F581";
        public const string F582 = "F582";
        public const string F583 = "F583";
        /// <summary>
        /// F580 is declared after F583. The order of constant declarations carries no meaning, so
        /// this list cannot be relied on as a sorted index.
        /// </summary>
        public const string F580 = "F580";
        public const string F601 = "F601";
        public const string F602 = "F602";
        public const string F603 = "F603";
        public const string F604 = "F604";
        public const string F605 = "F605";
        public const string F607 = "F607";
        public const string F608 = "F608";
        public const string F609 = "F609";
        public const string F610 = "F610";
        public const string F611 = "F611";
        public const string F612 = "F612";
        public const string F613 = "F613";
        public const string F615 = "F615";
        public const string F616 = "F616";
        public const string F618 = "F618";
        public const string F619 = "F619";
        public const string F621 = "F621";
        public const string F626 = "F626";
        public const string F627 = "F627";
        public const string F632 = "F632";
        public const string F633 = "F633";
        public const string F634 = "F634";
        public const string F644 = "F644";
        public const string F645 = "F645";
        public const string F646 = "F646";
        public const string F649 = "F649";
        public const string F650 = "F650";
        public const string F659 = "F659";
        public const string F691 = "F691";
        public const string F692 = "F692";
        public const string F694 = "F694";
        public const string F695 = "F695";
        public const string F700 = "F700";
        public const string F701 = "F701";
        public const string F702 = "F702";
        public const string F703 = "F703";
        public const string F705 = "F705";
        public const string F706 = "F706";
        public const string F707 = "F707";
        public const string F708 = "F708";
        public const string F710 = "F710";
        public const string F721 = "F721";
        public const string F730 = "F730";
        public const string F732 = "F732";
        public const string F733 = "F733";
        public const string F734 = "F734";
        public const string F735 = "F735";
        public const string F738 = "F738";
        public const string F748 = "F748";
        public const string F749 = "F749";
        public const string F800 = "F800";
        public const string F801 = "F801";
        public const string F802 = "F802";
        public const string F803 = "F803";
        public const string F805 = "F805";
        public const string F806 = "F806";
        public const string F807 = "F807";
        public const string F811 = "F811";
        public const string F812 = "F812";
        public const string F813 = "F813";
        public const string F814 = "F814";
        public const string F820 = "F820";
        public const string F821 = "F821";
        public const string F829 = "F829";
        public const string F851 = "F851";
        public const string F856 = "F856";
        public const string F870 = "F870";
        public const string F871 = "F871";
        public const string F875 = "F875";
        public const string F876 = "F876";
        public const string F877 = "F877";
        public const string F878 = "F878";
        public const string F879 = "F879";
        public const string F880 = "F880";
        public const string F890 = "F890";
        public const string F891 = "F891";
        public const string F892 = "F892";
        public const string F893 = "F893";
        public const string F894 = "F894";
        public const string F895 = "F895";
        public const string F896 = "F896";
        public const string F897 = "F897";
        public const string F898 = "F898";
        public const string F899 = "F899";
        public const string F910 = "F910";
        public const string F911 = "F911";
        public const string F912 = "F912";
        public const string FB58 = "FB58";
        public const string FD01 = "FD01";
        public const string CMI = "CMI";
        public const string VGP = "VGP";
        public const string IOL = "IOL";
        public const string ETI2 = "ETI2";
        public const string LI3 = "LI3";
        public const string ETI = "ETI";
        public const string LI4 = "LI4";
        public const string FC90 = "FC90";
        /// <summary>
        /// FCS is the one mnemonic constant whose value differs from its identifier. It holds
        /// "tyP", so any use of FCS yields the same string as tyP and cannot address a separate
        /// entry named FCS.
        /// </summary>
        public const string FCS = "tyP";
        public const string ILT = "ILT";

        //Parameters values :
        public const string FD01_ACT = "Active";
        /// <summary>
        /// The FD01_ constants hold value strings rather than mnemonics. Their prefix groups them
        /// with FD01, but nothing in this class links them to that parameter. Unlike the mnemonics,
        /// identifier and value often differ here, so compare against the constant and never
        /// against text derived from its name.
        /// </summary>
        public const string FD01_ALARM = "Alarm";
        public const string FD01_MOFF = "MOFF";

 		/// <summary>
 		/// Blank lines split the FD01_ values into sub-groups; the split is only visual and does
 		/// not affect any value.
 		/// </summary>
 		public const string FD01_MotSelection = "MotSelection";
        public const string FD01_PIControl = "PIControl";

        public const string FD01_ACC_DEC = "ACC_DEC";
        /// <summary>
        /// FD01_DC_BRAKE holds "DB", and FD01_READY below holds "RDY"; in both cases the identifier
        /// does not spell out the stored text.
        /// </summary>
        public const string FD01_DC_BRAKE = "DB";
        public const string FD01_FWD_REV = "FWD_REV";
        public const string FD01_RUN_STOP = "RUN_STOP";
        public const string FD01_RUN = "RUN";
        public const string FD01_COAST_STOP = "COAST_STOP";
        public const string FD01_E_STOP = "E_STOP";
        public const string FD01_FLT = "FLT";
        public const string FD01_LOC_REM_STAT = "LOC_REM_STAT";
        public const string FD01_STANDBY = "STANDBY";
        public const string FD01_READY = "RDY";
        public const string FD01_STANDBY_ST = "STANDBY_ST";
        /// <summary>
        /// The FC90_ values follow the same pattern. FC90_NOF holds "NErr", not "NOF", while most
        /// of the others repeat their suffix, such as FC90_OC1 holding "OC1".
        /// </summary>
        public const string FC90_NOF = "NErr";
        public const string FC90_OC1 = "OC1";
        public const string FC90_OC2 = "OC2";
        public const string FC90_OC3 = "OC3";
        public const string FC90_OCL = "OCL";
        public const string FC90_OCA = "OCA";
        public const string FC90_EPHI = "EPHI";
        public const string FC90_EPHO9 = "EPHO9";
        public const string FC90_OP1 = "OP1";
        public const string FC90_OP3 = "OP3";
        public const string FC90_OL1 = "OL1";
        public const string FC90_OL2 = "OL2";
        public const string FC90_OH = "OH";
        /// <summary>
        /// FC90_E holds only "E", which is also the first character of EEP1, EPHI, Err2, EF2, EtYP,
        /// E-18 and others here. Only a whole-string comparison separates it from them; a
        /// StartsWith test on "E" would match them all.
        /// </summary>
        public const string FC90_E = "E";
        public const string FC90_EEP1 = "EEP1";
        public const string FC90_EEP2 = "EEP2";
        public const string FC90_EEP3 = "EEP3";
        public const string FC90_Err2 = "Err2";
        public const string FC90_Err3 = "Err3";
        public const string FC90_Err4 = "Err4";
        public const string FC90_Err5 = "Err5";
        public const string FC90_Err7 = "Err7";
        public const string FC90_Err8 = "Err8";
        public const string FC90_Err9 = "Err9";
        public const string FC90_UC = "UC";
        public const string FC90_UP1 = "UP1";
        public const string FC90_Ot = "Ot";
        public const string FC90_EF2 = "EF2";
        public const string FC90_OC1P = "OC1P";
        public const string FC90_OC2P = "OC2P";
        public const string FC90_OC3P = "OC3P";
        public const string FC90_EtYP = "EtYP";
        public const string FC90_OH2 = "OH2";
        public const string FC90_SOUt = "SOUt";
        /// <summary>
        /// A hyphen cannot appear in a C# identifier, so the values "E-18", "E-19" and "E-20" are
        /// named FC90_E_18, FC90_E_19 and FC90_E_20.
        /// </summary>
        public const string FC90_E_18 = "E-18";
        public const string FC90_E_19 = "E-19";
        public const string FC90_E_20 = "E-20";
        public const string FC90_Etn1 = "Etn1";
        public const string FC90_Fd1 = "Fd1";
        public const string FC90_Fd2 = "Fd2";
        public const string FC90_CFI2 = "CFI2";

        //Groups of parameters :
        public const string UPLOAD_GROUP_ID = "ModbusSL_UploadDevice";
        /// <summary>
        /// This heading repeats the one above the ushort constants, but these members are string
        /// ids, not numbers. The ids carry no GRP# tag. DEVICE_GROUP_PATH ends with that tag, so
        /// concatenating gives "MDL#DeviceParameters|GRP#ActiveMonitoringParameterList" for
        /// MONITORING_GROUP_ID.
        /// </summary>
        public const string MONITORING_GROUP_ID = "ActiveMonitoringParameterList"; 
        public const string MOTOR_RUNNING_GROUP = "MotorRunning_State";
        /// <summary>
        /// Several ids share the ModbusSL_ prefix. It is part of each id's text, not a separate
        /// segment, so no separator goes between it and the rest.
        /// </summary>
        public const string PARAMETERS_SYNCHRO_GROUP_ID = "ModbusSL_ParametersSynchro";
        public const string FACTORY_SETTINGS_GROUP_ID = "ModbusSL_FactorySettings";
        public const string TYPEBASED_FACTORY_SETTINGS_GROUP_ID = "ModbusSL_TypBasedFactorySettings";
        /// <summary>
        /// The identifiers spell TYPE while the id strings spell Typ; only the string value matters
        /// wherever it is compared.
        /// </summary>
        public const string TYPEREFBASED_FACTORY_SETTINGS_GROUP_ID = "ModbusSL_TypBased_ReferenceBased_FactorySettings";
        public const string DOWNLOAD_GROUP_ID = "ModbusSL_DownloadDevice";
        public const string STATUSBARMESS_GROUP_ID = "StatusBarMessage";
        public const string OPERATE_SETTING_GROUP_ID = "OperateSettingParameters";
        public const string OPERATE_MONITORING_GROUP_ID = "OperateMonitoringDefaultParameters";
        public const string OPERATE_IO_GROUP_ID = "OperateIOParameters";
        public const string OPERATE_SETTING_SUPPORT_GROUP_ID = "OperateSettingSupportedParameters";
        public const string OPERATE_MONITORING_SUPPORT_GROUP_ID = "OperateMonitoringSupportedParameters";
        public const string OPERATE_IO_LI_GROUP_ID = "OperateIOLIParameters";
        public const string OPERATE_IO_OUTPUT_GROUP_ID = "OperateIOOutputParameters";
        /// <summary>
        /// DEVICEPARAMETERS equals the text after MDL# in DEVICE_GROUP_PATH and
        /// DEVICE_PARAMETER_PATH. Those paths hold that text as a literal, so editing this constant
        /// does not change them.
        /// </summary>
        public const string DEVICEPARAMETERS = "DeviceParameters";
        public const string OPERATE_IO_BIT_GROUP_ID = "OperateIOBitParameters";

        //Attributes names :
        public const string AttAddressName = "mbAddress";
        /// <summary>
        /// Attribute names carry no ATB# tag. Most identifiers end in Name, and the value drops
        /// that suffix; for example, AttDecimalNbName holds "DecimalNb". AttAddressName is an
        /// exception: its value "mbAddress" does not repeat the identifier's wording.
        /// </summary>
        public const string AttBooleanFalseName = "BooleanFalse";
        public const string AttBooleanTrueName = "BooleanTrue";
        public const string AttDecimalNbName = "DecimalNb";
        public const string AttDispMaxValueName = "DisplayedMaxValue";
        public const string AttDispMinValueName = "DisplayedMinValue";
        public const string AttDispValueName = "DisplayedValue";
        /// <summary>
        /// AttEditingName holds "editing" in lower case, unlike the capitalised names around it,
        /// and that case is part of the string.
        /// </summary>
        public const string AttEditingName = "editing";
        public const string AttFactValueName = "FactoryValue";
        public const string AttLongLabelName = "LongLabel";
        public const string AttMaxValueName = "MaxValue";
        public const string AttMinValueName = "MinValue";
        public const string AttMnemoName = "Mnemo";
        public const string AttPenValueName = "PenValue";
        public const string AttProtectionName = "Protection";
        public const string AttShortLabelName = "ShortLabel";
        public const string AttUnitIdName = "UnitId";
        public const string AttUnitLabelName = "UnitLabel";
        public const string AttUserFactName = "UserFactoryValue";
        /// <summary>
        /// AttValueName holds "Value" with a capital V, whereas CONNECTIONID_PATH ends in
        /// ATB#value. The two strings are therefore not equal under an ordinal comparison.
        /// </summary>
        public const string AttValueName = "Value";
        public const string AttVisibilityName = "Visibility";
        public const string AttOperateVisibleName = "OperateVisible";
        /// <summary>
        /// AttReadOnly and the two RegisterBit constants drop the Name suffix used by the others,
        /// but they likewise sit under the attribute-names heading.
        /// </summary>
        public const string AttReadOnly = "ReadOnly";
        /// <summary>
        /// "RegisterBit" is a prefix of AttRegisterBitP's "RegisterBitP", so only a whole-string
        /// comparison tells the two apart.
        /// </summary>
        public const string AttRegisterBit = "RegisterBit";
        public const string AttRegisterBitP = "RegisterBitP";

        //Parameters values :
        public const string STATE_PREHEATING_IN_PROGRESS = "HEA";
    }
}
