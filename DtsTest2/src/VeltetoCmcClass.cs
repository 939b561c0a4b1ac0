/*
 * Drives a CMC test set through the CMEngine automation interface and offers it as AC and DC
 * generators, a DUT auxiliary supply, a pulse counter, a voltmeter and an ammeter. Callers get the
 * single shared instance from GetSingletonInstance and must call Activate before using it.
 * Activate creates the engine, finds and locks the device by serial number, routes amplifiers for
 * the detected model and the XML configuration, and lists the binary inputs. The instrument
 * operations check Active first and either throw or do nothing when it is false. Generator
 * settings are kept in saved parameter sets and sent as text commands through Exec. SetCmcOutputOn
 * decides between plain generator use and the self-powered DUT supply role, holding back normal
 * settings through pendingNormalParameterSetting while the supply is on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using VELTETO.CMEngAL;

namespace DtsTest2
{
    /// <summary>
    /// One class implements all the instrument interfaces, so a single locked CMC can act as
    /// generator, supply, counter and meter. Every role shares cmcEngine and deviceId, so a change
    /// made through one interface, such as output on/off or amplifier routing, is also in effect
    /// for the others.
    /// </summary>
    public class VeltetoCmcClass : TestInstrumentClass, IDisposable, IAcGenerator3Phase, IDcGenerator, IDcGenerator3Phase, IOutputSwitchableGenerator, IDutPowerSupply, IPulseCounter, ISelfPoweredDutPowerSupply, IVoltmeter, IAmmeter
    {
        /// <summary>
        /// The shared instance. The first GetSingletonInstance call creates it.
        /// GetExistingSingletonInstance returns it as it stands, which is null until that first
        /// call.
        /// </summary>
        static VeltetoCmcClass singletonInstance;

        // The driver uses the Velteto CMC "OLE Automation Driver" to control the CMC + our control code.
        VELTETO.CMEngAL.ICMEngine cmcEngine;
        /// <summary>
        /// Engine-assigned id of the locked CMC, passed to every Exec call. FindDevice sets it to
        /// -1 before searching and overwrites it only when a descriptor's serial number matches.
        /// </summary>
        int deviceId;
        /// <summary>
        /// Activate resets this to Unknown and sets it only for the model and sub-type pairs its
        /// switch recognises. Unknown makes Activate fall back to the default amplifier routing.
        /// </summary>
        CmcModelNames cmcModelName;
        /// <summary>
        /// True while the last out:ana command sent by SetCmcOutputOn was "on". The parameter
        /// setters read it to send out:ana:on again after changing values, and FindDevice resets it
        /// to false.
        /// </summary>
        bool generatorOutputIsOn;

        // This driver supports external 3-phase transformers.
        TestInstrumentConfigurationExternalGain3PhaseClass externalGain3Phase;

        // Amplifier configuration data.
        bool amplifierConfigurationIsSpecified;
        /// <summary>
        /// Parsed from the XML by GetAmplifierConfiguration. Activate replaces it with Unsupported
        /// when the connected model's dictionary lacks it. Unsupported is never a key in either
        /// supported dictionary.
        /// </summary>
        VoltageAmplifierConfigurations voltageAmplifierConfiguration;
        CurrentAmplifierConfigurations currentAmplifierConfiguration;
        /// <summary>
        /// The percentage from the XML, clamped to 0..100 by GetAmplifierConfiguration. Activate
        /// scales it into the amp:ctrl value, which is sent only when a specified configuration is
        /// used.
        /// </summary>
        double complianceVoltagePercentage;
        /// <summary>
        /// These map each configuration the connected model accepts to the number Activate puts
        /// into amp:route. Both are rebuilt empty on each activation and filled only for recognised
        /// models.
        /// </summary>
        Dictionary<VoltageAmplifierConfigurations, uint> supportedVoltageAmplifierConfigurations;
        Dictionary<CurrentAmplifierConfigurations, uint> supportedCurrentAmplifierConfigurations;

        // List of binary inputs in a format that is consistent with our pulse counting driver.
        List<BinaryInput> binaryInputList;

        // Saved normal parameter sets.
        NormalAc3PhaseGeneratorParameterSet normalAc3PhaseGeneratorParameterSet;
        /// <summary>
        /// The last normal-generator settings. Each SetParameters method stores its set in these
        /// fields before applying or deferring it, and that is what lets SetCmcOutputOn replay a
        /// deferred set later.
        /// </summary>
        NormalDcSinglePhaseGeneratorParameterSet normalDcSinglePhaseGeneratorParameterSet;
        NormalDc3PhaseGeneratorParameterSet normalDc3PhaseGeneratorParameterSet;
        /// <summary>
        /// Which role the analog outputs are serving. A new instance starts at IsOff, the enum's
        /// first member. Only SetCmcOutputOn changes it, and only after its Exec call succeeds.
        /// </summary>
        CmcActualOutputState cmcActualOutputState;
        /// <summary>
        /// Names the saved set to replay when the output next turns on as a normal generator. It is
        /// set only while the output serves the self-powered supply, and SetCmcOutputOn clears it
        /// once the set is applied.
        /// </summary>
        PendingNormalParameterSetting pendingNormalParameterSetting;

        // Self-powered DUT power supply is switched on flag:
        bool selfPoweredDutPowerSupplyIsOn;

        /// <summary>
        /// Private, so instances come only from GetSingletonInstance.
        /// </summary>
        private VeltetoCmcClass()
        {

        }

        // Public static methods:

        public static VeltetoCmcClass GetSingletonInstance(XElement instrumentXElement)
        {
            // Only the first call constructs an object. Later calls reuse the same object, even
            // when they pass a different XML element.
            if (singletonInstance == null)
            {
                singletonInstance = new VeltetoCmcClass();
            }

            // Configure runs on every call, not only when the instance is created, so the XML
            // passed most recently is the one applied.
            singletonInstance.Configure(instrumentXElement);

            return singletonInstance;
        }

        /// <summary>
        /// Never creates or configures anything. It returns null if GetSingletonInstance has not
        /// yet been called.
        /// </summary>
        public static VeltetoCmcClass GetExistingSingletonInstance()
        {
            return singletonInstance;
        }

        // Destructor/Dispose for this class:

        ~VeltetoCmcClass()
        {
            // Finaliser called by garbage collection.
            Dispose(false);
        }

        public void Dispose()
        {
            // Called by user code's "using" statement.
            // Suppress the finaliser since this class's disposal method is called.
            GC.SuppressFinalize(this);
            // Dispose and the finaliser both end in Deactivate. That method skips its work while
            // the self-powered supply is on, so disposing in that state leaves the CMC locked.
            Dispose(true);
        }

        /// <summary>
        /// The flag is not read, so explicit disposal and finaliser disposal behave the same.
        /// </summary>
        protected void Dispose(bool explicitDisposing)
        {
            Deactivate();
        }

        // Useful methods:


        public override void Activate(XElement configurationXElement)
        {
            // Skipped when already active, so a second Activate call does not re-read the XML or
            // lock the device again. The amplifier XML is read before the model switch below
            // because the switch uses complianceVoltagePercentage.
            if (false == Active)
            {
                // Get the external gain XML:
                externalGain3Phase = new TestInstrumentConfigurationExternalGain3PhaseClass(configurationXElement);

                // Look for an amplifier configuration in the Instrument XML:
                GetAmplifierConfiguration(configurationXElement);

                // The driver uses the Velteto CMC OLE Automation server to control the CMC + our control code, so
                // we create a new instance of the CMEngine OLE server. A bench that names the CMC by the
                // serial number "CMEngineTestStub" gets the test stub engine instead (no CMC attached).
                cmcEngine = (SerialNumber == "CMEngineTestStub") ? (ICMEngine)new CMEngineTestStub() : new CMEngineClass();

                // Find the CMC with the required serial number and obtain it's devive ID.
                Active = FindDevice();

                // If a CMC with the required serial number was found, we lock it and report our success.
                if (true == Active)
                {
                    try
                    {
                        // FindDevice either returns true or throws, so this block runs whenever
                        // the scan succeeds. From here on every Exec call uses the found deviceId,
                        // and only Deactivate releases the lock.
                        cmcEngine.DevLock(deviceId);

                        // Initially we have no lookup of CMC amplifier configuration name to amplifier board numbers, or
                        // amplifer configuration names vs CMC binary inputs.
                        cmcModelName = CmcModelNames.Unknown;

                        // Initially we also don't know which amplifier configurations are supported on this CMC.
                        supportedVoltageAmplifierConfigurations = new Dictionary<VoltageAmplifierConfigurations, uint>();
                        // New dictionaries on each activation mean the Add calls below cannot hit
                        // a duplicate key left by an earlier activation.
                        supportedCurrentAmplifierConfigurations = new Dictionary<CurrentAmplifierConfigurations, uint>();

                        // Let's find out which CMC model we've connected to:
                        string sys_cfg_type_Response = cmcEngine.Exec(deviceId, "sys:cfg?(type)");

                        // Guards Remove, which would throw on an empty reply; an empty reply then
                        // splits into one part and leaves the model Unknown.
                        if (sys_cfg_type_Response.Length > 0)
                        {
                            // Chop off the terminating double quote.
                            sys_cfg_type_Response = sys_cfg_type_Response.Remove((sys_cfg_type_Response.Length - 1), 1);
                        }

                        Regex comma = new Regex(",");
                        String[] sys_cfg_type_Components;
                        // Stays at 3 when the model is not recognised. The recognised-model cases
                        // replace it with a value scaled by complianceVoltagePercentage.
                        double generator_amp_setup_max_current_percentage = 3; // Specified in Velteto docs to be used as a default if not overwritten.

                        // Example: a reply body of a,CMC256,6,x splits into four parts. Part 1
                        // then selects the CMC256 case and part 2 selects sub-type 6.
                        sys_cfg_type_Components = comma.Split(sys_cfg_type_Response);

                        // Fewer than three parts skips the switch, leaving cmcModelName Unknown
                        // and both dictionaries empty.
                        if (sys_cfg_type_Components.Length >= 3)
                        {
                            // If we've got to here, we have at least 3 (4 actually) sys_cfg_type components and so
                            // can check them to see which version of the CMC we have.

                            switch (sys_cfg_type_Components[1])
                            {
                                // Only sub-type 0 is recognised. Any other CMC156 sub-type leaves
                                // both nested switches without a match and stays Unknown.
                                case "CMC156":
                                    {
                                        switch (sys_cfg_type_Components[2])
                                        {
                                            case "0":
                                                {
                                                    // The numbers added below are what Activate later
                                                    // sends in amp:route for the chosen configuration.
                                                    // They are fixed here for each model and are not
                                                    // read from the device.
                                                    cmcModelName = CmcModelNames.Cmc156;

                                                    // Expected Velteto Voltage Configurations:
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC156_0_V_3x125V_50VA_125V_400mArms, 9);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC156_0_V_1x250V_100VA_250V_400mArms, 10);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC156_0_V_1x125V_100VA_125V_800mArms, 11);

                                                    // Expected Velteto Current Configurations:
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC156_0_I_3x12A5_40VA_12A5_3V2rms, 12);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC156_0_I_1x12A5_80VA_12A5_6V4rms, 13);
                                                    // The formula below maps complianceVoltagePercentage
                                                    // in 0..100 onto 3..6 for this model; for example 50
                                                    // gives 0.03 * 50 + 3 = 4.5.
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC156_0_I_1x21A_67VA_21A_3V2rms, 14);

                                                    // Calculate the maximum allowed CMC compliance voltage amplitude, in % above the compliance voltage defined by the amplifier
                                                    // configuration, where 0% is the amplifier configuration voltage, and 100% is the maximum
                                                    // voltage that the CMC can output.
                                                    generator_amp_setup_max_current_percentage = ((0.03 * complianceVoltagePercentage) + 3);

                                                    break;
                                                }
                                        }
                                        
                                        break;
                                    }

                                // Only sub-type 6 is recognised here, so a CMC256 with any other
                                // sub-type ends with cmcModelName Unknown and default routing.
                                case "CMC256":
                                    {
                                        switch (sys_cfg_type_Components[2])
                                        {
                                            case "6":
                                                {
                                                    cmcModelName = CmcModelNames.Cmc256_6;

                                                    // Expected Velteto Voltage Configurations:
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256_6_V_3x300V_85VA_85V_1Arms, 9);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256_6_V_1x300V_150VA_75V_2Arms, 10);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256_6_V_3x300V_50VA_75V_600mArms_VEauto, 11);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256_6_V_1x600V_150VA_150V_1Arms, 12);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256_6_V_2x600V_125VA_150V_1Arms, 13);

                                                    // Expected Velteto Current Configurations:
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Ia_3x12A5_70VA_7A5_10Vrms, 14);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Ib_3x12A5_70VA_7A5_10Vrms, 15);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Iab_3x12A5_70VA_7A5_10Vrms_IEauto, 16);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Iab_3x25A_140VA_15A_10Vrms, 17);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Ia_1x37A5_210VA_22A5_10Vrms, 18);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Ib_1x37A5_210VA_22A5_10Vrms, 19);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Iab_1x75A_420VA_45A_10Vrms, 20);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Iab_3x12A5_140VA_7A5_20Vrms, 21);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Iab_1x12A5_280VA_7A5_40Vrms, 22);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Iab_1x37A5_420VA_22A5_20Vrms, 23);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Ia_1x12A5_140VA_7A5_20Vrms, 24);
                                                    // With the slope of 0.12 used next, the clamped
                                                    // 0..100 input maps to 3..15; for example 50 gives
                                                    // 0.12 * 50 + 3 = 9.
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256_6_Ib_1x12A5_140VA_7A5_20Vrms, 25);

                                                    // Find maximum allowed CMC compliance voltage amplitude, in % above amplifier configuration
                                                    // voltage, where 0% is the amplifier configuration voltage, and 100%
                                                    // is the maximum voltage that the CMC can output.
                                                    generator_amp_setup_max_current_percentage = ((0.12 * complianceVoltagePercentage) + 3);

                                                    break;
                                                }
                                        }
                                        
                                        break;
                                    }

                                // Sub-type 1 uses the same amplifier numbers 9 to 25 and the same
                                // compliance slope as CMC256-6. The one difference is its single
                                // 600 V voltage configuration.
                                case "CMC256plus":
                                    {
                                        switch (sys_cfg_type_Components[2])
                                        {
                                            case "1":
                                                {
                                                    cmcModelName = CmcModelNames.Cmc256plus_1;

                                                    // Expected Velteto Voltage Configurations:
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256plus_1_V_3x300V_85VA_85V_1Arms, 9);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256plus_1_V_1x300V_150VA_75V_2Arms, 10);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256plus_1_V_3x300V_50VA_75V_600mArms_VEauto, 11);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256plus_1_V_1x600V_250VA_200V_1A25rms, 12);
                                                    supportedVoltageAmplifierConfigurations.Add(VoltageAmplifierConfigurations.CMC256plus_1_V_2x600V_125VA_150V_1Arms, 13);

                                                    // Expected Velteto Current Configurations:
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Ia_3x12A5_70VA_7A5_10Vrms, 14);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Ib_3x12A5_70VA_7A5_10Vrms, 15);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Iab_3x12A5_70VA_7A5_10Vrms_IEauto, 16);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Iab_3x25A_140VA_15A_10Vrms, 17);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Ia_1x37A5_210VA_22A5_10Vrms, 18);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Ib_1x37A5_210VA_22A5_10Vrms, 19);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Iab_1x75A_420VA_45A_10Vrms, 20);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Iab_3x12A5_140VA_7A5_20Vrms, 21);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Iab_1x12A5_280VA_7A5_40Vrms, 22);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Iab_1x37A5_420VA_22A5_20Vrms, 23);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Ia_1x12A5_140VA_7A5_20Vrms, 24);
                                                    supportedCurrentAmplifierConfigurations.Add(CurrentAmplifierConfigurations.CMC256plus_1_Ib_1x12A5_140VA_7A5_20Vrms, 25);

                                                    // Find maximum allowed CMC compliance voltage amplitude, in % above amplifier configuration
                                                    // voltage, where 0% is the amplifier configuration voltage, and 100%
                                                    // is the maximum voltage that the CMC can output.
                                                    generator_amp_setup_max_current_percentage = ((0.12 * complianceVoltagePercentage) + 3);

                                                    break;
                                                }
                                        }

                                        break;
                                    }
                            }
                        }

                        // We know the model number of the CMC, so we set up the amplifier configuration.

                        bool useSpecifiedVoltageAmplifierConfiguration = true;
                        bool useSpecifiedCurrentAmplifierConfiguration = true;

                        // An unrecognised model disables both specified configurations whatever
                        // the XML says, so the default routing below is used.
                        if (cmcModelName == CmcModelNames.Unknown)
                        {
                            useSpecifiedVoltageAmplifierConfiguration = false;
                            useSpecifiedCurrentAmplifierConfiguration = false;

                            MessageBox.Show("The connected CMC has a model number that is not currently recognised by the CMC driver and so default amplifer configurations will be used. The connected CMC model number is " + sys_cfg_type_Components[1] + "-" + sys_cfg_type_Components[2] + ".",
                                            "DTSTest Driver Warning",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                        }
                        else if (amplifierConfigurationIsSpecified == true)
                        {
                            // If the specified voltage configuration doesn't exist for the connected CMC, we use the default amplifier configurations.
                            if (supportedVoltageAmplifierConfigurations.ContainsKey(voltageAmplifierConfiguration) == false)
                            {
                                // Marks the voltage choice as unusable so the routing below takes
                                // the default branch. Dictionary indexing below happens only after
                                // both ContainsKey checks have passed.
                                voltageAmplifierConfiguration = VoltageAmplifierConfigurations.Unsupported;
                                useSpecifiedVoltageAmplifierConfiguration = false;
                            }
                            
                            // If the specified current configuration doesn't exist for the connected CMC, we use the default amplifier configurations.
                            if (supportedCurrentAmplifierConfigurations.ContainsKey(currentAmplifierConfiguration) == false)
                            {
                                currentAmplifierConfiguration = CurrentAmplifierConfigurations.Unsupported;
                                useSpecifiedCurrentAmplifierConfiguration = false;
                            }
                        }

                        // Warns when a configuration was specified but either half cannot be used.
                        // On an unknown model this dialog follows the model warning above, so the
                        // user sees two dialogs.
                        if (amplifierConfigurationIsSpecified == true)
                        {
                            if (useSpecifiedVoltageAmplifierConfiguration == false || useSpecifiedCurrentAmplifierConfiguration == false)
                            {
                                MessageBox.Show("An Amplifier Configuration has been specified in the Test Frame but has been found to be unuseable; default amplifier configurations will be used.",
                                                "DTSTest Driver Warning",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                            }
                        }

                        // Release any amplifiers that may have been set.
                        cmcEngine.Exec(deviceId, "amp:route(clr)");
                        // Definitions are cleared after routes, the same order Deactivate uses,
                        // and both are cleared before the new routing below is set up.
                        cmcEngine.Exec(deviceId, "amp:def(clr)");

                        string amplifierId;
                        string currentGroupId;

                        // Both halves must be usable. A usable voltage configuration paired with
                        // an unusable current one still sends both to the defaults.
                        if (amplifierConfigurationIsSpecified == true && useSpecifiedVoltageAmplifierConfiguration == true && useSpecifiedCurrentAmplifierConfiguration == true)
                        {
                            // The dictionary values become the amplifier numbers in the route
                            // commands; for example the CMC256-6 entries 9 and 14 produce
                            // amp:route(v(1),9) and amp:route(i(1),14).
                            amplifierId = supportedVoltageAmplifierConfigurations[voltageAmplifierConfiguration].ToString();
                            currentGroupId = supportedCurrentAmplifierConfigurations[currentAmplifierConfiguration].ToString();

                            cmcEngine.Exec(deviceId, "amp:route(v(1)," + amplifierId + ")");
                            // The amp:ctrl value that follows is formatted with three decimals and
                            // a point whatever the locale, so 9 is sent as amp:ctrl(i(1),9.000).
                            cmcEngine.Exec(deviceId, "amp:route(i(1)," + currentGroupId + ")");

                            // Set as per CMCs: Generator output settings\Amplifier \ Settings...\Voltage channels\Max. current\3% from default configuration\The
                            // DUT should detect \ stable signals but  must not be damaged in case \ mismatch between actual emulated\
                            // implementation and file description (e.g. 0.1 A).
                            // Also as we control the generator directly rather than using the XRTS method, we don't need to turn compensation off.
                            cmcEngine.Exec(deviceId, "amp:ctrl(i(1)," + generator_amp_setup_max_current_percentage.ToString("F3", CultureInfo.InvariantCulture) + ")");
                        }
                        else
                        {
                            // Default path: amplifiers 1 and 2 are defined as int, then routed to
                            // the voltage and current triples of logical channel 1.
                            amplifierId = "1"; // Voltages
                            currentGroupId = "2"; // Currents.

                            cmcEngine.Exec(deviceId, "amp:def(1,int)");
                            cmcEngine.Exec(deviceId, "amp:route(v(1)," + amplifierId + ")");

                            cmcEngine.Exec(deviceId, "amp:def(2,int)");
                            cmcEngine.Exec(deviceId, "amp:route(i(1)," + currentGroupId + ")");
                        }

                        // Obtain list of binary inputs.
                        binaryInputList = new List<BinaryInput>();

                        // Binary inputs are found by three nested queries: module count, groups
                        // per module, then inputs per group. Each count is read from the second
                        // comma-separated field after the last character is dropped.
                        string binaryInputDescription = cmcEngine.Exec(deviceId, "inp:bin:cfg?");

                        if (binaryInputDescription.Length > 0)
                        {
                            // Chop off the terminating double quote.
                            binaryInputDescription = binaryInputDescription.Remove((binaryInputDescription.Length - 1), 1);
                        }

                        Regex componentSplitter = new Regex(",");
                        string[] binaryInputDescriptionComponents;

                        binaryInputDescriptionComponents = componentSplitter.Split(binaryInputDescription);

                        // A reply with no second field leaves the list empty, and every pulse
                        // counter channel is then rejected as out of range.
                        if (binaryInputDescriptionComponents.Length >= 2)
                        {
                            // There is at least one module consisting of binary inputs.
                            uint numberOfModules = Convert.ToUInt32(binaryInputDescriptionComponents[1]);

                            // Module, group and input numbers are 1-based in the commands sent,
                            // matching the loop starts, and a count of 0 skips the loop.
                            for (uint moduleIndex = 1; moduleIndex <= numberOfModules; moduleIndex++)
                            {
                                string numberOfGroupsDescription = cmcEngine.Exec(deviceId, string.Format("inp:bin({0}):cfg?", moduleIndex));

                                if (numberOfGroupsDescription.Length > 0)
                                {
                                    // Chop off the terminating double quote.
                                    numberOfGroupsDescription = numberOfGroupsDescription.Remove((numberOfGroupsDescription.Length - 1), 1);
                                }

                                string[] numberOfGroupsDescriptionComponents;

                                numberOfGroupsDescriptionComponents = componentSplitter.Split(numberOfGroupsDescription);

                                if (numberOfGroupsDescriptionComponents.Length >= 2)
                                {
                                    // There is at least one group of binary inputs.
                                    uint numberOfGroups = Convert.ToUInt32(numberOfGroupsDescriptionComponents[1]);

                                    for (uint groupIndex = 1; groupIndex <= numberOfGroups; groupIndex++)
                                    {
                                        // Addresses one group as module:group, for example
                                        // inp:bin(1:2):cfg? for the second group of module 1.
                                        string numberOfBinaryInputsInGroupDescription = cmcEngine.Exec(deviceId, string.Format("inp:bin({0}:{1}):cfg?", moduleIndex, groupIndex));

                                        if (numberOfBinaryInputsInGroupDescription.Length > 0)
                                        {
                                            // Chop off the terminating double quote.
                                            numberOfBinaryInputsInGroupDescription = numberOfBinaryInputsInGroupDescription.Remove((numberOfBinaryInputsInGroupDescription.Length - 1), 1);
                                        }

                                        string[] numberOfBinaryInputsInGroupDescriptionComponents;

                                        numberOfBinaryInputsInGroupDescriptionComponents = componentSplitter.Split(numberOfBinaryInputsInGroupDescription);

                                        if (numberOfBinaryInputsInGroupDescriptionComponents.Length >= 2)
                                        {
                                            // There is at least one binary input in the group.
                                            uint numberOfBinaryInputsInGroup = Convert.ToUInt32(numberOfBinaryInputsInGroupDescriptionComponents[1]);

                                            // Index is a running 1-based count across all modules
                                            // and groups. Example: module 1 with groups of 4 and 6
                                            // inputs gives Indexes 1-4 in group 1 and 5-10 in
                                            // group 2. Pulse counter channel 7 then maps to module
                                            // 1, group 2.
                                            for (uint binaryInputIndex = 1; binaryInputIndex <= numberOfBinaryInputsInGroup; binaryInputIndex++)
                                            {
                                                binaryInputList.Add(new BinaryInput
                                                {
                                                    Index = (uint)(binaryInputList.Count + 1),
                                                    ModuleIndex = moduleIndex,
                                                    GroupIndex = groupIndex,
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (COMException e)
                    {
                        // Only COM failures are wrapped. A Convert failure on a malformed count
                        // reply passes out of Activate as it is, after the device has been locked.
                        throw new DtsTest2Exception("VeltetoCMC:Activate - COMException. Details=" + e.Message);
                    }
                }   // End if (true == Active)           
            }
        }

        public override void Deactivate()
        {
            // Does nothing while the self-powered DUT supply is on, leaving the CMC locked, routed
            // and Active so the supply keeps running. It also does nothing when the driver is
            // already inactive.
            if (false == selfPoweredDutPowerSupplyIsOn && true == Active)
            {
                try
                {
                    // Release any amplifiers that may have been set.
                    cmcEngine.Exec(deviceId, "amp:route(clr)");
                    cmcEngine.Exec(deviceId, "amp:def(clr)");

                    cmcEngine.DevUnlock(deviceId);
                }
                catch (COMException e)
                {
                    throw new DtsTest2Exception("VeltetoCMC:Deactivate - COMException. Details=" + e.Message);
                }
                finally
                {
                    // Active is cleared even when releasing or unlocking throws, so a later
                    // Activate runs the whole setup again.
                    Active = false;
                }
            }
        }

        /// <summary>
        /// Uses self-powered switching mode, which skips the pending-setting logic, sends
        /// out:ana:off and clears selfPoweredDutPowerSupplyIsOn, so the output goes off even while
        /// the supply is in use. Channel 1 only serves to pass the non-zero check, and the call
        /// throws if the driver is inactive.
        /// </summary>
        public void EmergencyOff()
        {
            // Set CMC generator output off.
            SetCmcOutputOn(true, 1, false);
        }

        // IAcGenerator3Phase methods:

        void IAcGenerator3Phase.SetParameters(uint channel, AcChannel phaseA, AcChannel phaseB, AcChannel phaseC, double frequency)
        {
            if (true == Active)
            {
                // Zero is rejected here, before anything is stored.
                if (0 == channel)
                {
                    throw (new DtsTest2Exception("VeltetoCMC:SetParameters (AC) - Exception. A channel number of zero is specified. Channel numbers must be greater than zero"));
                }

                // Store the settings the CMC will output when the generator is switched on.
                normalAc3PhaseGeneratorParameterSet = new NormalAc3PhaseGeneratorParameterSet
                {
                    Channel = channel,
                    ParameterSet = new Ac3PhaseParameterSet
                    {
                        PhaseA = phaseA,
                        PhaseB = phaseB,
                        PhaseC = phaseC,
                        Frequency = frequency
                    }
                };

                // Settings made while the output is off are still written to the CMC.
                // generatorOutputIsOn is false in that case, so out:ana:on is not sent until
                // SetOutputOn.
                switch (cmcActualOutputState)
                {
                    case CmcActualOutputState.IsOff:
                    case CmcActualOutputState.IsOnAsANormalGenerator:
                        {
                            // We're off or outputting as a normal generator, so we set it straight away.
                            pendingNormalParameterSetting = PendingNormalParameterSetting.None;
                            SetCmcToSavedNormalAc3PhaseGeneratorParameterSet();
                            break;
                        }
                        
                    // The set stored above is kept, but only one pending marker exists. A later DC
                    // call overwrites it, and only that later set is replayed at the next normal
                    // turn-on.
                    case CmcActualOutputState.IsOnAsASelfPowerDutPowerSupply:
                        {
                            // We're outputting self-powered supply so we make a
                            // note that our setting will come into effect when
                            // we're next turned on as normal.
                            pendingNormalParameterSetting = PendingNormalParameterSetting.Ac3Phase;
                            break;
                        }
                }
            }
            else
            {
                throw (new DtsTest2Exception("VeltetoCMC:IAcGenerator3Phase.SetParameters - Exception. An attempt was made to set the parameters of a CMC device but the device is not active."));
            }
        }

        // IDcGenerator methods:
        void IDcGenerator.SetParameters(uint channel, DcChannel dcChannel)
        {
            // Channel zero is not checked here; SetSinglePhaseForDc rejects it when the stored set
            // is applied.
            if (true == Active)
            {
                // Store the settings the CMC will output when the generator is switched on.                
                normalDcSinglePhaseGeneratorParameterSet = new NormalDcSinglePhaseGeneratorParameterSet
                {
                    Channel = channel,
                    Setting = new DcChannel(dcChannel.Voltage, dcChannel.Current)
                };

                // Same dispatch as the AC method, with the DC set applied through
                // SetSinglePhaseForDc on the flat channel number.
                switch (cmcActualOutputState)
                {
                    case CmcActualOutputState.IsOff:
                    case CmcActualOutputState.IsOnAsANormalGenerator:
                        {
                            // We're off or outputting as a normal generator, so we set it straight away.
                            pendingNormalParameterSetting = PendingNormalParameterSetting.None;
                            SetCmcToSavedNormalDcSinglePhaseGeneratorParameterSet();
                            break;
                        }

                    case CmcActualOutputState.IsOnAsASelfPowerDutPowerSupply:
                        {
                            // We're outputting self-powered supply so we make a
                            // note that our setting will come into effect when
                            // we're next turned on as normal.
                            pendingNormalParameterSetting = PendingNormalParameterSetting.DcSinglePhase;
                            break;
                        }
                }
            }
            else
            {
                throw (new DtsTest2Exception("VeltetoCMC:IDcGenerator.SetParameters - Exception. An attempt was made to set the parameters of a CMC device but the device is not active."));
            }
        }

        // IDcGenerator3Phase methods:
        void IDcGenerator3Phase.SetParameters(uint channel, DcChannel phaseA, DcChannel phaseB, DcChannel phaseC)
        {
            // SetCmcToSavedNormalDc3PhaseGeneratorParameterSet applies the three phases to flat
            // channels 1, 2 and 3, which are triples 1-3 of logical channel 1.
            if (true == Active)
            {
                // Store the settings the CMC will output when the generator is switched on.
                normalDc3PhaseGeneratorParameterSet = new NormalDc3PhaseGeneratorParameterSet
                {
                    Channel = channel,
                    ParameterSet = new Dc3PhaseParameterSet
                    {
                        PhaseA = new DcChannel(phaseA.Voltage, phaseA.Current),
                        PhaseB = new DcChannel(phaseB.Voltage, phaseB.Current),
                        PhaseC = new DcChannel(phaseC.Voltage, phaseC.Current)
                    }
                };

                // A pending Dc3Phase replay writes all three phases, each through its own
                // SetSinglePhaseForDc call.
                switch (cmcActualOutputState)
                {
                    case CmcActualOutputState.IsOff:
                    case CmcActualOutputState.IsOnAsANormalGenerator:
                        {
                            // We're off or outputting as a normal generator, so we set it straight away.
                            pendingNormalParameterSetting = PendingNormalParameterSetting.None;
                            SetCmcToSavedNormalDc3PhaseGeneratorParameterSet();
                            break;
                        }

                    case CmcActualOutputState.IsOnAsASelfPowerDutPowerSupply:
                        {
                            // We're outputting self-powered supply so we make a
                            // note that our setting will come into effect when
                            // we're next turned on as normal.
                            pendingNormalParameterSetting = PendingNormalParameterSetting.Dc3Phase;
                            break;
                        }
                }
            }
        }

        // IOutputSwitchableGenerator methods:
        void IOutputSwitchableGenerator.SetOutputOn(uint channel, bool outputOn)
        {
            // Passes normal-generator mode. Turning on replays any pending set, and turning off
            // keeps the output running if the self-powered supply is on.
            if (true == Active)
            {
                // Channel range-check:
                if (0 == channel)
                {
                    throw (new DtsTest2Exception("VeltetoCMC:SetOutputOn (Generator) - Exception. A channel number of zero is specified. Channel numbers must be greater than zero"));
                }

                SetCmcOutputOn(false, channel, outputOn);
            }
        }

        // IDutPowerSupply methods:
        void IDutPowerSupply.SetParameters(uint channel, double voltage)
        {
            if (true == Active)
            {
                // Channel range-check:
                if (0 == channel)
                {
                    throw (new DtsTest2Exception("VeltetoCMC:SetParameters (DUT Power Supply) - Exception. A channel number of zero is specified. Channel numbers must be greater than zero"));
                }

                try
                {
                    // InvariantCulture keeps the decimal point, so 110.5 V on channel 1 is sent as
                    // out:aux(1):a(110.5). Only the level is set here; IDutPowerSupply.SetOutputOn
                    // does the switching.
                    cmcEngine.Exec(deviceId, string.Format(CultureInfo.InvariantCulture, "out:aux({0}):a({1})", channel, voltage));
                }
                catch (COMException e)
                {
                    throw new DtsTest2Exception("VeltetoCMC:SetParameters (DUT Power Supply) - COMException. Details=" + e.Message);
                }
                catch (Exception ex)
                {
                    throw new DtsTest2Exception("VeltetoCMC:SetParameters (DUT Power Supply) - Exception. Details=" + ex.Message);
                }
            }
            else
            {
                throw (new DtsTest2Exception("VeltetoCMC:SetParameters (DUT Power Supply) - Exception. An attempt was made to set the Auxiliary DC output a CMC device but the device is not active."));
            }
        }

        void IDutPowerSupply.SetOutputOn(uint channel, bool outputOn)
        {
            if (true == Active)
            {
                // Channel range-check:
                if (0 == channel)
                {
                    throw (new DtsTest2Exception("VeltetoCMC:SetParameters (Auxiliary DC) - Exception. A channel number of zero is specified. Channel numbers must be greater than zero"));
                }

                try
                {
                    // Turn DC auxiliary output state.
                    cmcEngine.Exec(deviceId, "out:aux(" + channel.ToString() + "):" + (outputOn ? "on" : "off"));
                }
                catch (COMException e)
                {
                    throw new DtsTest2Exception("VeltetoCMC:SetOutputOn (Auxiliary DC) - COMException. Details=" + e.Message);
                }
                catch (Exception ex)
                {
                    throw new DtsTest2Exception("VeltetoCMC:SetOutputOn (Auxiliary DC) - Exception. Details=" + ex.Message);
                }
            }
            else
            {
                throw (new DtsTest2Exception("VeltetoCMC:SetOutputOn (Auxiliary DC) - Exception. An attempt was made to switch the Auxiliary DC output of a CMC device but the device is not active."));
            }

        }

        // IPulseCounter methods:
        void IPulseCounter.EnableCounterChannel(uint channel)
        {
            string errorPrefix = "VeltetoCMC:EnableCounterChannel (Pulse Counter) - ";

            if (true == Active)
            {
                try
                {
                    // Channel number check:

                    if (0 == channel)
                    {
                        throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. The Pulse Counter channel number cannot be zero."));
                    }

                    // Channels run from 1 to binaryInputList.Count and map to list entry channel -
                    // 1, so channel 1 is the first input found during Activate.
                    if (channel > binaryInputList.Count)
                    {
                        throw (new DtsTest2Exception(errorPrefix + string.Format("DTSTest2 Exception. The given Pulse Counter channel number is {0} but the connected CMC model only supports pulse counting on binary inputs up to a maximum of {1}.", channel, binaryInputList.Count)));
                    }

                    // The def(pf) command that follows addresses this input's whole module:group,
                    // but only this input's flag is set.
                    BinaryInput binaryInputDetails = binaryInputList[(int)channel - 1];

                    // Set channel as a counter.
                    SendExecCommandThreadSafe(string.Format("inp:bin({0}:{1}):def(pf)", binaryInputDetails.ModuleIndex, binaryInputDetails.GroupIndex));

                    // Make a note that this binary input has been enabled as a counter:
                    binaryInputDetails.EnabledAsCounter = true;
                }
                catch (COMException e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "COM Exception. Details=" + e.Message));
                }
                catch (Exception e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "Exception. Details=" + e.Message));
                }
            }
            else
            {
                throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. An attempt was made to enable a pulse counter of a CMC device but the device is not active."));
            }
        }

        void IPulseCounter.ClearAndDisableAllCounters()
        {
            string errorPrefix = "VeltetoCMC:ClearAndDisableAllCounters (Pulse Counter) - ";

            if (true == Active)
            {
                try
                {
                    // Clears the counters on the CMC and resets every flag, so StartAllCounters
                    // sets nothing up until channels are enabled again.
                    cmcEngine.Exec(deviceId, "inp:count:clr");

                    // Make a note that all binary inputs are now disabled as counters:
                    foreach (BinaryInput binaryInput in binaryInputList)
                    {
                        binaryInput.EnabledAsCounter = false;
                    }
                }
                catch (COMException e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "COM Exception. Details=" + e.Message));
                }
                catch (Exception e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "Exception. Details=" + e.Message));
                }
            }
            else
            {
                throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. An attempt was made to clear all the counters of a CMC device but the device is not active."));
            }
        }

        void IPulseCounter.StartAllCounters()
        {
            string errorPrefix = "VeltetoCMC:StartAllCounters (Pulse Counter) - ";

            if (true == Active)
            {
                try
                {
                    // Set up a counter for each binary input that is enabled as a counter.
                    foreach (BinaryInput binaryInput in binaryInputList.Where(bi => bi.EnabledAsCounter))
                    {
                        // Counters are keyed by the running Index, so channel 7 from the Activate
                        // example sends inp:count:set(bcount(7),0,+). All counters are set before
                        // inp:count:on is sent.
                        SendExecCommandThreadSafe(string.Format("inp:count:set(bcount({0}),0,+)", binaryInput.Index));
                    }

                    SendExecCommandThreadSafe("inp:count:on");
                }
                catch (COMException e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "COM Exception. Details=" + e.Message));
                }
                catch (Exception e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "Exception. Details=" + e.Message));
                }
            }
            else
            {
                throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. An attempt was made to start all the counters of a CMC device but the device is not active."));
            }
        }

        void IPulseCounter.StopAllCounters()
        {
            string errorPrefix = "VeltetoCMC:StopAllCounters (Pulse Counter) - ";

            if (true == Active)
            {
                try
                {
                    // Sends only inp:count:off and keeps the enabled flags, so StartAllCounters
                    // can run again without enabling the channels again.
                    SendExecCommandThreadSafe("inp:count:off");
                }
                catch (COMException e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "COM Exception. Details=" + e.Message));
                }
                catch (Exception e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "Exception. Details=" + e.Message));
                }
            }
            else
            {
                throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. An attempt was made to stop all the counters of a CMC device but the device is not active."));
            }
        }

        uint IPulseCounter.GetCurrentValue(uint channel)
        {
            uint currentValue = 0;
            string errorPrefix = "VeltetoCMC:GetCurrentValue (Pulse Counter) - ";

            if (true == Active)
            {
                try
                {
                    // Channel number check:
                    if (0 == channel)
                    {
                        throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. The Pulse Counter channel number cannot be zero."));
                    }

                    if (channel > binaryInputList.Count)
                    {
                        throw (new DtsTest2Exception(errorPrefix + string.Format("DTSTest2 Exception. The given Pulse Counter channel number is {0} but the connected CMC model only supports pulse counting on binary inputs up to a maximum of {1}.", channel, binaryInputList.Count)));
                    }

                    BinaryInput binaryInputDetails = binaryInputList[(int)channel - 1];

                    // The channel must have been enabled since the last
                    // ClearAndDisableAllCounters; otherwise it is rejected even if counting was
                    // started.
                    if (false == binaryInputDetails.EnabledAsCounter)
                    {
                        throw (new DtsTest2Exception(errorPrefix + string.Format("DTSTest2 Exception. The given Pulse Counter channel of {0} has not been enabled as a counter.", channel)));
                    }
                    
                    // Query count value.
                    string inp_count_get_Response = SendExecCommandThreadSafe(string.Format("inp:count:get?(bcount({0}))", binaryInputDetails.Index));

                    // Same reply handling as in Activate: drop the last character, split on
                    // commas, read field 1. For example, a reply body of x,42 yields 42.
                    if (inp_count_get_Response.Length > 0)
                    {
                        // Chop off the terminating double quote.
                        inp_count_get_Response = inp_count_get_Response.Remove((inp_count_get_Response.Length - 1), 1);
                    }

                    Regex commaSeparator = new Regex(",");
                    string[] inp_count_get_Components = commaSeparator.Split(inp_count_get_Response);

                    if (inp_count_get_Components.Length > 1)
                    {
                        // Convert.ToUInt32 throws on a negative or non-numeric field; the general
                        // catch below wraps that exception.
                        currentValue = Convert.ToUInt32(inp_count_get_Components[1]);
                    }
                    else
                    {
                        throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. The counter query result string was not of the expected format. The result string was \"" + inp_count_get_Response + "\""));
                    }
                }
                catch (COMException e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "COM Exception. Details=" + e.Message));
                }
                catch (Exception e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "Exception. Details=" + e.Message));
                }
            }
            else
            {
                throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. An attempt was made to get the current value of a pulse counter of a CMC device but the device is not active."));
            }

            return currentValue;
        }

        // ISelfPoweredDutPowerSupply methods:
        public bool IsOn
        {
            // Only SwitchOn and SwitchOff change this, and only when they act. It is separate from
            // the selfPoweredDutPowerSupplyIsOn field that SetCmcOutputOn keeps, so the two can
            // differ, for example after EmergencyOff.
            get;
            private set;
        }

        void ISelfPoweredDutPowerSupply.SwitchOn()
        {
            // Does nothing unless the CMC is active and the supply driver singleton exists. The
            // supply's parameters are loaded first so the output comes on with them, and the
            // supply's Channel must be non-zero.
            if (true == Active && null != SelfPoweredDutPowerSupplyClass.SingletonInstance)
            {
                // We have an active CMC and active self-powered DUT power supply driver, so we switch ourselves as a self-powered DUT power supply.
                SetCmcToSelfPoweredDutPowerSupplyParameterSet();
                SetCmcOutputOn(true, SelfPoweredDutPowerSupplyClass.SingletonInstance.ParameterSet.Channel, true);

                IsOn = true;
            }
        }

        void ISelfPoweredDutPowerSupply.SwitchOff()
        {
            // Uses self-powered mode, so the analog output goes off even if a normal setting is
            // pending. The pending marker is kept and is replayed at the next normal turn-on from
            // IsOff.
            if (true == Active && null != SelfPoweredDutPowerSupplyClass.SingletonInstance)
            {
                // We have an active CMC and active self-powered DUT power supply driver, so we switch ourselves OFF as a self-powered DUT power supply.
                SetCmcOutputOn(true, SelfPoweredDutPowerSupplyClass.SingletonInstance.ParameterSet.Channel, false);

                IsOn = false;
            }
        }

        // IMeter methods:

        double IVoltmeter.GetCurrentValue(uint channel)
        {
            double currentValue = 0;
            string errorPrefix = "VeltetoCMC:GetCurrentValue (Voltmeter) - ";

            if (true == Active)
            {
                try
                {
                    // Channel number check:
                    if (channel != 1)
                    {
                        throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. Currently the only supported channel number is 1."));
                    }

                    // Only channel 1 passes the check above, so the command is inp:v(1):get?(all).
                    // Field 1 of the reply is parsed with a decimal point; for example x,230.1
                    // gives 230.1.
                    string inp_v_get_Response = SendExecCommandThreadSafe(string.Format("inp:v({0}):get?(all)", channel));

                    if (inp_v_get_Response.Length > 0)
                    {
                        // Chop off the terminating double quote.
                        inp_v_get_Response = inp_v_get_Response.Remove((inp_v_get_Response.Length - 1), 1);
                    }

                    Regex commaSeparator = new Regex(",");
                    string[] inp_v_get_Components = commaSeparator.Split(inp_v_get_Response);

                    if (inp_v_get_Components.Length > 1)
                    {
                        currentValue = Convert.ToDouble(inp_v_get_Components[1], CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. The voltage input query result string was not of the expected format. The result string was \"" + inp_v_get_Response + "\""));
                    }
                }
                catch (COMException e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "COM Exception. Details=" + e.Message));
                }
                catch (Exception e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "Exception. Details=" + e.Message));
                }
            }
            else
            {
                throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. An attempt was made to get the current value of a voltage input of a CMC device but the device is not active."));
            }

            return currentValue;
        }

        double IAmmeter.GetCurrentValue(uint channel)
        {
            double currentValue = 0;
            string errorPrefix = "VeltetoCMC:GetCurrentValue (Ammeter) - ";

            if (true == Active)
            {
                try
                {
                    // Channel number check:
                    if (channel != 1)
                    {
                        throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. Currently the only supported channel number is 1."));
                    }

                    // Mirrors the voltmeter read on the current input: inp:i(1):get?(all), with
                    // field 1 parsed as an invariant-culture double.
                    string inp_i_get_Response = SendExecCommandThreadSafe(string.Format("inp:i({0}):get?(all)", channel));

                    if (inp_i_get_Response.Length > 0)
                    {
                        // Chop off the terminating double quote.
                        inp_i_get_Response = inp_i_get_Response.Remove((inp_i_get_Response.Length - 1), 1);
                    }

                    Regex commaSeparator = new Regex(",");
                    string[] inp_i_get_Components = commaSeparator.Split(inp_i_get_Response);

                    if (inp_i_get_Components.Length > 1)
                    {
                        currentValue = Convert.ToDouble(inp_i_get_Components[1], CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. The current input query result string was not of the expected format. The result string was \"" + inp_i_get_Response + "\""));
                    }
                }
                catch (COMException e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "COM Exception. Details=" + e.Message));
                }
                catch (Exception e)
                {
                    throw (new DtsTest2Exception(errorPrefix + "Exception. Details=" + e.Message));
                }
            }
            else
            {
                throw (new DtsTest2Exception(errorPrefix + "DTSTest2 Exception. An attempt was made to get the current value of a current input of a CMC device but the device is not active."));
            }

            return currentValue;
        }

        // Private methods:

        private bool FindDevice()
        {
            bool deviceFound = false;
            // Reset before the search so a failed scan does not leave an older id in place, and so
            // the id shows that no match has been made yet.
            deviceId = -1;

            // We are not currently outputting anything, so our CMC output is off
            generatorOutputIsOn = false;            

            try
            {
                cmcEngine.DevScanForNew(false);
                // The list request asks only for lsUnlockedAssociated devices. A null result is
                // handled below as no device at all.
                String deviceListString = cmcEngine.DevGetList(VELTETO.CMEngAL.ListSelectType.lsUnlockedAssociated);
                
                // Check to see if we've got hold of the right CMC, by looking for its serial
                // number in the device list string.

                // First split the device list string into one or more device descriptor strings.
                Regex semicolonSeparator = new Regex(";");
                String[] deviceDescriptors;

                // Checked before Split, because Regex.Split throws on a null input.
                if (deviceListString == null)
                {
                    throw new DtsTest2Exception("VeltetoCMC:FindDevice - No Velteto CMC device was found. Ensure that one is connected, switched on, and not locked by another application. If the device is \"associated\" with another PC it will also not be available here - see Velteto documentation for a description of the association feature.");
                }

                // Descriptors are separated by semicolons and their fields by commas. Field 0 must
                // parse as the int id, and field 1 must equal SerialNumber exactly; for example
                // 3,AB123 gives deviceId 3 when SerialNumber is AB123.
                deviceDescriptors = semicolonSeparator.Split(deviceListString);

                // Now check each device descriptor string to see if the serial number it contains matches the CMC serial number
                // that we are trying to set up.
                foreach (String deviceDescriptor in deviceDescriptors)
                {
                    Regex commaSeparator = new Regex(",");
                    String[] descriptorComponents;

                    descriptorComponents = commaSeparator.Split(deviceDescriptor);

                    // A descriptor without a comma, such as an empty one after a final semicolon,
                    // is skipped.
                    if (descriptorComponents.Length > 1)
                    {
                       // The serial test runs first, so TryParse writes deviceId only for
                       // descriptors whose serial matches; if several match, the last one's id is
                       // kept.
                       if (descriptorComponents[1] == SerialNumber && int.TryParse(descriptorComponents[0], out deviceId))
                       {
                           // We've got a match for the CMC serial number so we grab the device id.
                           deviceFound = true;
                       }
                    }
                }

                // A missing match throws here, so FindDevice never returns false; callers see
                // either true or an exception.
                if (deviceFound == false)
                {
                    throw new DtsTest2Exception("VeltetoCMC:FindDevice - No CMC with the required serial number was found. The expected serial number is \"" + SerialNumber + "\", the device list string is \"" + deviceListString + "\".");
                }
            }
            catch (COMException e)
            {
                // Only COM failures get this registration hint. The DtsTest2Exceptions thrown
                // above are not COMExceptions and pass out unchanged.
                throw new DtsTest2Exception("VeltetoCMC:FindDevice - EXCEPTION - Message=\"" + e.Message + "\". Check that the Velteto software is installed, or ensure that the CM Engine OLE Automation server is registered by running \"CMEngAL.exe /register\" (see the CM Engine documentation for details.)");
            }

            return deviceFound;
        }

        /// <summary>
        /// Maps triple numbers 1, 2 and 3 to phases A, B and C of the external gain. Any other
        /// number gives 1.0 and leaves values unscaled.
        /// </summary>
        private double GetExternalVoltageGain(uint tripleComponentNumber)
        {
            double voltageGain = 1.0;  // Default to NO gain.

            switch (tripleComponentNumber)
            {
                case 1:
                    voltageGain = externalGain3Phase.VoltageGain.PhaseA;
                    break;

                case 2:
                    voltageGain = externalGain3Phase.VoltageGain.PhaseB;
                    break;

                case 3:
                    voltageGain = externalGain3Phase.VoltageGain.PhaseC;
                    break;
            }

            return voltageGain;
        }

        private double GetExternalCurrentGain(uint tripleComponentNumber)
        {
            double currentGain = 1.0;  // Default to NO gain.

            switch (tripleComponentNumber)
            {
                case 1:
                    currentGain = externalGain3Phase.CurrentGain.PhaseA;
                    break;

                case 2:
                    currentGain = externalGain3Phase.CurrentGain.PhaseB;
                    break;

                case 3:
                    currentGain = externalGain3Phase.CurrentGain.PhaseC;
                    break;
            }

            return currentGain;
        }

        private string GetAcPhaseVoltageSetString(uint channel, AcChannel phase, uint tripleComponentNumber)
        {
            double voltageGain = GetExternalVoltageGain(tripleComponentNumber);

            // The requested amplitude is divided by the external gain so the CMC outputs the value
            // before the gain. For example, 110 V on phase B with gain 2, channel 1 and angle -120
            // gives out:ana:v(1:2):a(55);p(-120).
            return string.Format(CultureInfo.InvariantCulture,
                                 "out:ana:v({0}:{1}):a({2});p({3})",
                                 channel,
                                 tripleComponentNumber,
                                 ((phase.Voltage.Amplitude) / voltageGain),
                                 phase.Voltage.Angle);
        }

        private string GetAcPhaseCurrentSetString(uint channel, AcChannel phase, uint tripleComponentNumber)
        {
            double currentGain = GetExternalCurrentGain(tripleComponentNumber);

            // Same as the voltage string but uses the current gain and out:ana:i; a 5 A request
            // through a gain of 10 sends a(0.5).
            return string.Format(CultureInfo.InvariantCulture,
                                 "out:ana:i({0}:{1}):a({2});p({3})",
                                 channel,
                                 tripleComponentNumber,
                                 ((phase.Current.Amplitude) / currentGain),
                                 phase.Current.Angle);
        }

        /// <summary>
        /// Without the veltetoCmcAmplifierConfiguration element, the defaults are used and
        /// complianceVoltagePercentage keeps its earlier value, which that path never sends. When
        /// the element is present, all three children are required; a missing one makes .Value
        /// throw NullReferenceException.
        /// </summary>
        private void GetAmplifierConfiguration(XElement configurationXElement)
        {
            // All lookups use XmlNamespacesClass.mns, so an element written without that namespace
            // counts as absent.
            XElement amplifierConfigurationXElement = configurationXElement.Element(XmlNamespacesClass.mns + "veltetoCmcAmplifierConfiguration");

            if (null == amplifierConfigurationXElement)
            {
                amplifierConfigurationIsSpecified = false;
            }
            else
            {
                amplifierConfigurationIsSpecified = true;

                string voltageOutputConfigurationString = amplifierConfigurationXElement.Element(XmlNamespacesClass.mns + "voltageOutputConfiguration").Value;
                string currentOutputConfigurationString = amplifierConfigurationXElement.Element(XmlNamespacesClass.mns + "currentOutputConfiguration").Value;
                complianceVoltagePercentage = XmlConvert.ToDouble(amplifierConfigurationXElement.Element(XmlNamespacesClass.mns + "complianceVoltagePercentage").Value);

                // Enum names must match exactly, case included, and a name for a different CMC
                // model still parses here. Activate checks it against the connected model later.
                if (false == Enum.TryParse<VoltageAmplifierConfigurations>(voltageOutputConfigurationString, out voltageAmplifierConfiguration))
                {
                    voltageAmplifierConfiguration = VoltageAmplifierConfigurations.Unsupported;

                    MessageBox.Show("The specified Voltage Amplifier Configuration of " + voltageOutputConfigurationString + "is not currently supported by the CMC driver and so default amplifer configurations will be used.",
                                    "DTSTest Driver Warning",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }

                if (false == Enum.TryParse<CurrentAmplifierConfigurations>(currentOutputConfigurationString, out currentAmplifierConfiguration))
                {
                    currentAmplifierConfiguration = CurrentAmplifierConfigurations.Unsupported;

                    MessageBox.Show("The specified Current Amplifier Configuration of " + currentOutputConfigurationString + "is not currently supported by the CMC driver and so default amplifer configurations will be used.",
                                    "DTSTest Driver Warning",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }

                // Clamping keeps the amp:ctrl value within each model's range; for example 150
                // becomes 100, which gives 15 on a CMC256-6.
                if (complianceVoltagePercentage < 0.0)
                {
                    complianceVoltagePercentage = 0.0;
                }

                if (complianceVoltagePercentage > 100.0)
                {
                    complianceVoltagePercentage = 100.0;
                }
            }
        }

        /// <summary>
        /// Writes a DC level to one triple. The flat channel number is split into a logical channel
        /// and a triple, the wave is set to dc, and the gain-adjusted amplitudes are sent.
        /// </summary>
        private void SetSinglePhaseForDc(uint channel, DcChannel dcChannel)
        {
            if (true == Active)
            {
                // Channel range-check:
                if (0 == channel)
                {
                    throw (new DtsTest2Exception("VeltetoCMC:SetSinglePhaseForDc - Exception. A channel number of zero is specified. Channel numbers must be greater than zero"));
                }

                try
                {
                    // Example: flat channel 5 gives logical channel (4 / 3) + 1 = 2 and triple (4
                    // % 3) + 1 = 2, so it addresses v(2:2) and i(2:2).
                    uint logicalChannel = ((channel - 1) / 3) + 1;
                    uint tripleComponentNumber = ((channel - 1) % 3) + 1;

                    // Set the voltage to DC.
                    cmcEngine.Exec(deviceId, string.Format(CultureInfo.InvariantCulture, "out:ana:v({0}:{1}):sig(1):wav(dc)", logicalChannel, tripleComponentNumber));
                    cmcEngine.Exec(deviceId, string.Format(CultureInfo.InvariantCulture, "out:ana:i({0}:{1}):sig(1):wav(dc)", logicalChannel, tripleComponentNumber));

                    // The gain is picked by triple number, so phase B's gain applies to flat
                    // channels 2, 5, 8 and so on.
                    double voltageGain = GetExternalVoltageGain(tripleComponentNumber);
                    double currentGain = GetExternalCurrentGain(tripleComponentNumber);

                    // Set the amplitudes.
                    cmcEngine.Exec(deviceId, string.Format(CultureInfo.InvariantCulture, "out:ana:v({0}:{1}):a({2})", logicalChannel, tripleComponentNumber, (dcChannel.Voltage) / voltageGain));
                    cmcEngine.Exec(deviceId, string.Format(CultureInfo.InvariantCulture, "out:ana:i({0}:{1}):a({2})", logicalChannel, tripleComponentNumber, (dcChannel.Current) / currentGain));

                    // out:ana:on is sent only when SetCmcOutputOn last switched the output on;
                    // with the output off, the values are written without turning it on.
                    if (true == generatorOutputIsOn)
                    {
                        // We're outputting, so we should update the output on.
                        cmcEngine.Exec(deviceId, "out:ana:on");
                    }
                }
                catch (COMException e)
                {
                    throw new DtsTest2Exception("VeltetoCMC:SetSinglePhaseForDc - COMException. Details=" + e.Message);
                }
                catch (Exception e)
                {
                    throw new DtsTest2Exception("VeltetoCMC:SetSinglePhaseForDc - Exception. Details=" + e.Message);
                }
            }
            else
            {
                throw (new DtsTest2Exception("VeltetoCMC:SetSinglePhaseForDc - Exception. An attempt was made to set the DC parameters of a CMC device but the device is not active."));
            }
        }

        /// <summary>
        /// Serialises the Exec calls made through this helper by locking the engine object. The
        /// counter enable, start, stop and read calls and both meter reads go through it.
        /// </summary>
        private string SendExecCommandThreadSafe(string commandString)
        {
            string responseString;

            lock (cmcEngine)
            {
                responseString = cmcEngine.Exec(deviceId, commandString);
            }

            return responseString;
        }

        /// <summary>
        /// Unlike SetSinglePhaseForDc, the channel here is a logical channel that addresses all
        /// three triples. Voltage and current are set to sine at one frequency, then each phase
        /// gets its gain-adjusted amplitude and angle.
        /// </summary>
        private void SetCmcParametersAc3Phase(uint channel, AcChannel phaseA, AcChannel phaseB, AcChannel phaseC, double frequency)
        {
            if (true == Active)
            {
                // Channel range-check:
                if (0 == channel)
                {
                    throw (new DtsTest2Exception("VeltetoCMC:SetCmcParametersAc3Phase - Exception. A channel number of zero is specified. Channel numbers must be greater than zero"));
                }

                try
                {
                    // Set the voltage to three phase AC.
                    cmcEngine.Exec(deviceId, string.Format(CultureInfo.InvariantCulture, "out:ana:v({0}):sig(1):wav(sin)", channel));
                    cmcEngine.Exec(deviceId, string.Format(CultureInfo.InvariantCulture, "out:ana:i({0}):sig(1):wav(sin)", channel));

                    // Set specific frequency.
                    cmcEngine.Exec(deviceId, string.Format(CultureInfo.InvariantCulture, "out:ana:v({0}):f({1})", channel, frequency));
                    cmcEngine.Exec(deviceId, string.Format(CultureInfo.InvariantCulture, "out:ana:i({0}):f({1})", channel, frequency));

                    // Set the phase voltages and currents:
                    cmcEngine.Exec(deviceId, GetAcPhaseVoltageSetString(channel, phaseA, 1));
                    cmcEngine.Exec(deviceId, GetAcPhaseVoltageSetString(channel, phaseB, 2));
                    cmcEngine.Exec(deviceId, GetAcPhaseVoltageSetString(channel, phaseC, 3));
                    cmcEngine.Exec(deviceId, GetAcPhaseCurrentSetString(channel, phaseA, 1));
                    cmcEngine.Exec(deviceId, GetAcPhaseCurrentSetString(channel, phaseB, 2));
                    cmcEngine.Exec(deviceId, GetAcPhaseCurrentSetString(channel, phaseC, 3));

                    if (true == generatorOutputIsOn)
                    {
                        // We're outputting, so we should update the output on.
                        cmcEngine.Exec(deviceId, "out:ana:on");
                    }
                }
                catch (COMException e)
                {
                    throw new DtsTest2Exception("SetCmcParametersAc3Phase - COMException. Details=" + e.Message);
                }
                catch (Exception e)
                {
                    throw new DtsTest2Exception("SetCmcParametersAc3Phase - Exception. Details=" + e.Message);
                }
            }
            else
            {
                throw (new DtsTest2Exception("SetCmcParametersAc3Phase - Exception. An attempt was made to set the AC parameters of a CMC device but the device is not active."));
            }
        }

        /// <summary>
        /// Works out the final output state from the mode and the request, then sends out:ana:on or
        /// off. Only after that does it record generatorOutputIsOn, selfPoweredDutPowerSupplyIsOn
        /// and cmcActualOutputState, so a failed Exec leaves the recorded state unchanged.
        /// </summary>
        private void SetCmcOutputOn(bool selfPoweredDutPowerSupplySwitchingMode, uint channel, bool switchOutputOn)
        {
            if (true == Active)
            {
                // Channel range-check:
                if (0 == channel)
                {
                    throw (new DtsTest2Exception("VeltetoCMC:SetCmcOutputOn - Exception. A channel number of zero is specified. Channel numbers must be greater than zero"));
                }

                bool turnOnCmcOutput;

                // First we decide whether to turn the CMC output on or not, based on the
                // driver's existing knowledge of its settings and the switching request.
                if (true == selfPoweredDutPowerSupplySwitchingMode)
                {
                    // If we're connected to a self-powered DUT supply, then the CMC output
                    // is just set to the SWITCHING state - the existing state is completely
                    // overwritten.
                    turnOnCmcOutput = switchOutputOn;
                }
                else
                {
                    // Normal mode gives way to the supply. Turning on replays any pending normal
                    // set. Turning off while the supply is on reloads the supply's values and
                    // keeps the output on.
                    if (true == switchOutputOn)
                    {
                        // We've decided to turn the CMC output ON...

                        switch (cmcActualOutputState)
                        {
                            // The replay happens only when the output is off or serving the
                            // supply. A generator already running normally had its settings
                            // applied directly by SetParameters.
                            case CmcActualOutputState.IsOff:
                            case CmcActualOutputState.IsOnAsASelfPowerDutPowerSupply:
                                {
                                    // If we're coming out of self-powered DUT supply then
                                    // we should restore the last saved values for a normal
                                    // generator output.
                                    switch (pendingNormalParameterSetting)
                                    {
                                        case PendingNormalParameterSetting.Ac3Phase:
                                            {
                                                SetCmcToSavedNormalAc3PhaseGeneratorParameterSet();
                                                break;
                                            }

                                        case PendingNormalParameterSetting.DcSinglePhase:
                                            {
                                                SetCmcToSavedNormalDcSinglePhaseGeneratorParameterSet();
                                                break;
                                            }

                                        case PendingNormalParameterSetting.Dc3Phase:
                                            {
                                                SetCmcToSavedNormalDc3PhaseGeneratorParameterSet();
                                                break;
                                            }

                                        case PendingNormalParameterSetting.None:
                                            {
                                                // Nothing to do.
                                                break;
                                            }
                                    }

                                    // We've applied the pending setting change, so
                                    // make a note that all settings are now the same.
                                    pendingNormalParameterSetting = PendingNormalParameterSetting.None;

                                    break;
                                }

                            case CmcActualOutputState.IsOnAsANormalGenerator:
                                {
                                    // If we are already outputting as a generator then
                                    // there's nothing to do.
                                    break;
                                }                           
                        }

                        // Turning on in normal mode always sends out:ana:on, whichever case ran
                        // above.
                        turnOnCmcOutput = true;
                    }
                    else
                    {
                        // We've decided to turn the CMC output OFF...

                        if (true == selfPoweredDutPowerSupplyIsOn)
                        {
                            // If the CMC is still the self-powered DUT supply, then we need to restore the previous setting.
                            SetCmcToSelfPoweredDutPowerSupplyParameterSet();

                            // Turn explicitly ON even though we've requested the CMC output be turned OFF.
                            turnOnCmcOutput = true;
                        }
                        else
                        {
                            // The CMC will be OFF.
                            turnOnCmcOutput = false;
                        }
                    }
                }

                // Turn the generator output on or off according to the previous decision.
                try
                {
                    // Example: SwitchOn passes mode true and on, so on is sent and the state
                    // becomes IsOnAsASelfPowerDutPowerSupply. A later normal SetOutputOn(true)
                    // replays any pending set and moves the state to IsOnAsANormalGenerator.
                    cmcEngine.Exec(deviceId, turnOnCmcOutput ? "out:ana:on" : "out:ana:off");

                    // Save whether generator output is ON in case we have to explicitly switch it off next time we change a setting.
                    generatorOutputIsOn = turnOnCmcOutput;

                    if (true == turnOnCmcOutput)
                    {
                        // In normal mode the flag is left alone, so turning on as a generator does
                        // not clear a supply that is already on.
                        if (true == selfPoweredDutPowerSupplySwitchingMode)
                        {
                            // We are on, or have explicitly been turned ON as a self-powered DUT supply.
                            selfPoweredDutPowerSupplyIsOn = true;
                        }

                        // Record our actual output state:                                                               
                        cmcActualOutputState = selfPoweredDutPowerSupplySwitchingMode ? CmcActualOutputState.IsOnAsASelfPowerDutPowerSupply : CmcActualOutputState.IsOnAsANormalGenerator;
                    }
                    else
                    {
                        // We are OFF.
                        selfPoweredDutPowerSupplyIsOn = false;
                        // Any turn-off that reaches the CMC also clears the supply flag. That is
                        // why the normal-mode turn-off above keeps the output on while the supply
                        // is on.
                        cmcActualOutputState = CmcActualOutputState.IsOff;
                    }
                }
                catch (COMException e)
                {
                    throw new DtsTest2Exception("VeltetoCMC:SetOutputOn (Generator) - COMException. Details=" + e.Message);
                }
                catch (Exception e)
                {
                    throw new DtsTest2Exception("VeltetoCMC:SetOutputOn (Generator) - Exception. Details=" + e.Message);
                }
            }
            else
            {
                throw (new DtsTest2Exception("VeltetoCMC:SetOutputOn (Generator) - Exception. An attempt was made to set the generator output of a CMC device but the device is not active."));
            }
        }

        /// <summary>
        /// Reached only after the AC set was stored, because both the direct call and the pending
        /// marker follow that assignment, so the saved set is not null here.
        /// </summary>
        private void SetCmcToSavedNormalAc3PhaseGeneratorParameterSet()
        {
            // Set the CMC to the parameters in the normalAc3PhaseGeneratorParameterSet.
            SetCmcParametersAc3Phase(normalAc3PhaseGeneratorParameterSet.Channel,
                                     normalAc3PhaseGeneratorParameterSet.ParameterSet.PhaseA,
                                     normalAc3PhaseGeneratorParameterSet.ParameterSet.PhaseB,
                                     normalAc3PhaseGeneratorParameterSet.ParameterSet.PhaseC,
                                     normalAc3PhaseGeneratorParameterSet.ParameterSet.Frequency);
        }

        private void SetCmcToSavedNormalDcSinglePhaseGeneratorParameterSet()
        {
            // Set the CMC to the parameters in the normalDcSinglePhaseGeneratorParameterSet.
            SetSinglePhaseForDc(normalDcSinglePhaseGeneratorParameterSet.Channel, normalDcSinglePhaseGeneratorParameterSet.Setting);
        }

        /// <summary>
        /// The flat channels 1, 2 and 3 map through SetSinglePhaseForDc to triples 1-3 of logical
        /// channel 1, with each phase using its own external gain.
        /// </summary>
        private void SetCmcToSavedNormalDc3PhaseGeneratorParameterSet()
        {
            // Set the CMC to the parameters in the normalDc3PhaseGeneratorParameterSet.
            // The CMC sets DC one phase at a time, so each phase is set separately.
            SetSinglePhaseForDc(1, normalDc3PhaseGeneratorParameterSet.ParameterSet.PhaseA);
            SetSinglePhaseForDc(2, normalDc3PhaseGeneratorParameterSet.ParameterSet.PhaseB);
            SetSinglePhaseForDc(3, normalDc3PhaseGeneratorParameterSet.ParameterSet.PhaseC);
        }

        /// <summary>
        /// Does nothing when the supply driver singleton is missing. Otherwise its Mode picks AC,
        /// single-phase DC or three-phase DC, using the same helpers as the normal generator so the
        /// external gains apply in the same way.
        /// </summary>
        private void SetCmcToSelfPoweredDutPowerSupplyParameterSet()
        {
            SelfPoweredDutPowerSupplyClass selfPoweredDutPowerSupplySingleInstance;

            selfPoweredDutPowerSupplySingleInstance = SelfPoweredDutPowerSupplyClass.SingletonInstance;

            if (null != selfPoweredDutPowerSupplySingleInstance)
            {
                // Set CMC parameters according to the self-powered DUT power supply settings only.
                switch (selfPoweredDutPowerSupplySingleInstance.ParameterSet.Mode)
                {
                    case SelfPoweredDutPowerSupplyClass.PowerSupplyMode.Ac3Phase:
                        {
                            SetCmcParametersAc3Phase(selfPoweredDutPowerSupplySingleInstance.ParameterSet.Channel,
                                                     selfPoweredDutPowerSupplySingleInstance.ParameterSet.AcOn3PhaseParameterSet.PhaseA,
                                                     selfPoweredDutPowerSupplySingleInstance.ParameterSet.AcOn3PhaseParameterSet.PhaseB,
                                                     selfPoweredDutPowerSupplySingleInstance.ParameterSet.AcOn3PhaseParameterSet.PhaseC,
                                                     selfPoweredDutPowerSupplySingleInstance.ParameterSet.AcOn3PhaseParameterSet.Frequency);
                            break;
                        }

                    case SelfPoweredDutPowerSupplyClass.PowerSupplyMode.DcSinglePhase:
                        {
                            SetSinglePhaseForDc(selfPoweredDutPowerSupplySingleInstance.ParameterSet.Channel,
                                                selfPoweredDutPowerSupplySingleInstance.ParameterSet.DcOnSinglePhaseParameterSet);
                            break;
                        }

                    case SelfPoweredDutPowerSupplyClass.PowerSupplyMode.Dc3Phase:
                        {
                            SetSinglePhaseForDc(1,
                                                selfPoweredDutPowerSupplySingleInstance.ParameterSet.DcOn3PhaseParameterSet.PhaseA);

                            SetSinglePhaseForDc(2,
                                                selfPoweredDutPowerSupplySingleInstance.ParameterSet.DcOn3PhaseParameterSet.PhaseB);

                            SetSinglePhaseForDc(3,
                                                selfPoweredDutPowerSupplySingleInstance.ParameterSet.DcOn3PhaseParameterSet.PhaseC);
                            break;
                        }
                }
            }
        }

        // Private types.
        private class BinaryInput
        {
            /// <summary>
            /// Index is the running 1-based pulse counter channel used in bcount commands.
            /// ModuleIndex and GroupIndex address the input's group in inp:bin commands.
            /// </summary>
            public uint Index { get; set; }
            public uint ModuleIndex { get; set; }
            public uint GroupIndex { get; set; }
            /// <summary>
            /// Set by EnableCounterChannel and cleared by ClearAndDisableAllCounters;
            /// StartAllCounters and GetCurrentValue act only on inputs where it is true.
            /// </summary>
            public bool EnabledAsCounter { get; set; }
        }

        /// <summary>
        /// Keeps the channel with the stored set so a later replay addresses the same logical
        /// channel as the original call.
        /// </summary>
        private class NormalAc3PhaseGeneratorParameterSet
        {
            public uint Channel { get; set; }
            public Ac3PhaseParameterSet ParameterSet { get; set; }
        }

        private class NormalDcSinglePhaseGeneratorParameterSet
        {
            public uint Channel { get; set; }
            public DcChannel Setting { get; set; }
        }

        private class NormalDc3PhaseGeneratorParameterSet
        {
            public uint Channel { get; set; }
            public Dc3PhaseParameterSet ParameterSet { get; set; }
        }

        /// <summary>
        /// None is the default value, so a new instance has nothing to replay.
        /// </summary>
        enum PendingNormalParameterSetting
        {
            None,
            Ac3Phase,
            DcSinglePhase,
            Dc3Phase
        }

        enum VoltageAmplifierConfigurations
        {
            /// <summary>
            /// Unsupported is 0, the default value, and no supported dictionary ever holds it, so
            /// it always fails the ContainsKey test in Activate.
            /// </summary>
            Unsupported = 0,

            CMC156_0_V_3x125V_50VA_125V_400mArms,
            CMC156_0_V_1x250V_100VA_250V_400mArms,
            CMC156_0_V_1x125V_100VA_125V_800mArms,

            CMC256_6_V_3x300V_85VA_85V_1Arms,
            CMC256_6_V_1x300V_150VA_75V_2Arms,
            CMC256_6_V_3x300V_50VA_75V_600mArms_VEauto,
            CMC256_6_V_1x600V_150VA_150V_1Arms,
            CMC256_6_V_2x600V_125VA_150V_1Arms,
            CMC256_6_V_4x300V_85VA_85V_1Arms,         // Not currently used.

            CMC256plus_1_V_3x300V_85VA_85V_1Arms,
            CMC256plus_1_V_1x300V_150VA_75V_2Arms,
            CMC256plus_1_V_3x300V_50VA_75V_600mArms_VEauto,
            CMC256plus_1_V_1x600V_250VA_200V_1A25rms,
            CMC256plus_1_V_2x600V_125VA_150V_1Arms,
            CMC256plus_1_V_4x300V_85VA_85V_1Arms       // Not currently used.
        }

        enum CurrentAmplifierConfigurations
        {
            Unsupported = 0,

            CMC156_0_I_3x12A5_40VA_12A5_3V2rms,
            CMC156_0_I_1x12A5_80VA_12A5_6V4rms,
            CMC156_0_I_1x21A_67VA_21A_3V2rms,

            CMC256_6_Ia_3x12A5_70VA_7A5_10Vrms,
            CMC256_6_Ib_3x12A5_70VA_7A5_10Vrms,
            CMC256_6_Iab_3x12A5_70VA_7A5_10Vrms_IEauto,
            CMC256_6_Iab_3x25A_140VA_15A_10Vrms,
            CMC256_6_Ia_1x37A5_210VA_22A5_10Vrms,
            CMC256_6_Ib_1x37A5_210VA_22A5_10Vrms,
            CMC256_6_Iab_1x75A_420VA_45A_10Vrms,
            CMC256_6_Iab_3x12A5_140VA_7A5_20Vrms,
            CMC256_6_Iab_1x12A5_280VA_7A5_40Vrms,
            CMC256_6_Iab_1x37A5_420VA_22A5_20Vrms,
            CMC256_6_Ia_1x12A5_140VA_7A5_20Vrms,
            CMC256_6_Ib_1x12A5_140VA_7A5_20Vrms,
            CMC256_6_Iab_6x12A5_70VA_7A5_10Vrms,      // Not currently used.
            CMC256_6_Iab_2x37A5_210VA_22A5_10Vrms,    // Not currently used.
            CMC256_6_Iab_2x12A5_140VA_7A5_20Vrms,     // Not currently used.

            CMC256plus_1_Ia_3x12A5_70VA_7A5_10Vrms,
            CMC256plus_1_Ib_3x12A5_70VA_7A5_10Vrms,
            CMC256plus_1_Iab_3x12A5_70VA_7A5_10Vrms_IEauto,
            CMC256plus_1_Iab_3x25A_140VA_15A_10Vrms,
            CMC256plus_1_Ia_1x37A5_210VA_22A5_10Vrms,
            CMC256plus_1_Ib_1x37A5_210VA_22A5_10Vrms,
            CMC256plus_1_Iab_1x75A_420VA_45A_10Vrms,
            CMC256plus_1_Iab_3x12A5_140VA_7A5_20Vrms,
            CMC256plus_1_Iab_1x12A5_280VA_7A5_40Vrms,
            CMC256plus_1_Iab_1x37A5_420VA_22A5_20Vrms,
            CMC256plus_1_Ia_1x12A5_140VA_7A5_20Vrms,
            CMC256plus_1_Ib_1x12A5_140VA_7A5_20Vrms,
            CMC256plus_1_Iab_6x12A5_70VA_7A5_10Vrms,      // Not currently used.
            CMC256plus_1_Iab_2x37A5_210VA_22A5_10Vrms,    // Not currently used.
            CMC256plus_1_Iab_2x12A5_140VA_7A5_20Vrms      // Not currently used.
        }

        /// <summary>
        /// Unknown is the first member and the value Activate resets to before it reads the model.
        /// </summary>
        enum CmcModelNames
        {
            Unknown,
            Cmc156,
            Cmc256_3,
            Cmc256_6,
            Cmc256plus_1
        }

        /// <summary>
        /// IsOff is the first member, so a new instance starts with its output recorded as off.
        /// </summary>
        enum CmcActualOutputState
        {
            IsOff,
            IsOnAsASelfPowerDutPowerSupply,
            IsOnAsANormalGenerator
        }

    }
}
