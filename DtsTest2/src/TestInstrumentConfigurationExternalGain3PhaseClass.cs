/*
 * Holds external voltage and current gains for three phases, read from an optional
 * externalGain3Phase section of a configuration element. Each phase's effective gain is the
 * nominal value times that phase's calibration factor. Every value defaults to 1, so a missing
 * section leaves unity gain.
 */
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2 {
	public class TestInstrumentConfigurationExternalGain3PhaseClass {
		public class ThreePhaseGainClass {
			/// <summary>
			/// Computed on each read, so later changes to the fields take effect at once; for
			/// example, nominal 10 and factor 0.98 give 9.8.
			/// </summary>
			public double PhaseA {
				get { return NominalValue * CalibrationFactorPhaseA; }
			}
			public double PhaseB {
				get { return NominalValue * CalibrationFactorPhaseB; }
			}
			public double PhaseC {
				get { return NominalValue * CalibrationFactorPhaseC; }
			}

			public double NominalValue = 1;
			public double CalibrationFactorPhaseA = 1;
			public double CalibrationFactorPhaseB = 1;
			public double CalibrationFactorPhaseC = 1;
		}
		public ThreePhaseGainClass VoltageGain;
		public ThreePhaseGainClass CurrentGain;

		public TestInstrumentConfigurationExternalGain3PhaseClass(XElement configurationXElement) {
			VoltageGain = new ThreePhaseGainClass();
			CurrentGain = new ThreePhaseGainClass();
			XElement infoXElement = configurationXElement.Element(XmlNamespacesClass.mns + "externalGain3Phase");
			// When the section exists, both the voltageGain and currentGain children are required,
			// and a missing one throws.
			if (infoXElement != null) {
				SetGainValuesFromXElement(VoltageGain, infoXElement.Element(XmlNamespacesClass.mns + "voltageGain"));
				SetGainValuesFromXElement(CurrentGain, infoXElement.Element(XmlNamespacesClass.mns + "currentGain"));
			}
		}
		private void SetGainValuesFromXElement(ThreePhaseGainClass gain, XElement gainXElement) {
			// nominalValue is required; calibrationFactors is optional, but if present it needs
			// all three phase elements, and if absent the factors stay 1.
			gain.NominalValue = XmlConvert.ToDouble(gainXElement.Element(XmlNamespacesClass.mns + "nominalValue").Value);
			XElement calibrationFactorsXElement = gainXElement.Element(XmlNamespacesClass.mns + "calibrationFactors");
			if (calibrationFactorsXElement != null) {
				gain.CalibrationFactorPhaseA = XmlConvert.ToDouble(calibrationFactorsXElement.Element(XmlNamespacesClass.mns + "phaseA").Value);
				gain.CalibrationFactorPhaseB = XmlConvert.ToDouble(calibrationFactorsXElement.Element(XmlNamespacesClass.mns + "phaseB").Value);
				gain.CalibrationFactorPhaseC = XmlConvert.ToDouble(calibrationFactorsXElement.Element(XmlNamespacesClass.mns + "phaseC").Value);
			}
		}


	}
}
