/*
 * Reads the power settings for a self-powered device under test from an XML element at
 * construction and exposes them through ParameterSet, along with the test frame node ID. The
 * constructor looks for three optional sections in a fixed order (AC three-phase, DC single-phase,
 * DC three-phase) and fills the matching sub-set through the private helpers, which walk the
 * channel, quantity and value elements. A static settable slot lets other code share one instance;
 * the constructor does not fill it.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;

namespace DtsTest2 {
	public class SelfPoweredDutPowerSupplyClass {
		#region singleton implementation components
		/// <summary>
		/// Starts null and only the setter changes it, so an instance must be assigned before
		/// SingletonInstance is read.
		/// </summary>
		private static SelfPoweredDutPowerSupplyClass singletonInstance = null;
		public static SelfPoweredDutPowerSupplyClass SingletonInstance {
			get { return singletonInstance; }
			set { singletonInstance = value; }
		}
		#endregion

		public uint TestFrameNodeID { get; private set; }


		public enum PowerSupplyMode {
			Ac3Phase,
			DcSinglePhase,
			Dc3Phase
		}

		/// <summary>
		/// The constructor fills only the sub-sets whose XML sections exist; Mode and Channel come
		/// from the last section read.
		/// </summary>
		public class ParameterSetClass {
			public PowerSupplyMode Mode { get; set; }
			public uint Channel { get; set; }
			public Ac3PhaseParameterSet AcOn3PhaseParameterSet { get; set; }
			public DcChannel DcOnSinglePhaseParameterSet { get; set; }
			public Dc3PhaseParameterSet DcOn3PhaseParameterSet { get; set; }
		}

		public ParameterSetClass ParameterSet { get; private set; }

		public TestInstrumentClass TestInstrument { get; set; }
		public XElement TestInstrumentConfigurationXElement { get; set; }

		/// <summary>
		/// Throws if the testFrameNodeID attribute is missing or is not a valid unsigned 32-bit
		/// number. If none of the three sections exist, Mode stays Ac3Phase (the enum's zero
		/// value), Channel stays 0 and all three sub-sets stay null.
		/// </summary>
		public SelfPoweredDutPowerSupplyClass(XElement selfPoweredDutPowerSupplyXElement) {
			// Get test frame node ID
			TestFrameNodeID = XmlConvert.ToUInt32(selfPoweredDutPowerSupplyXElement.Attribute("testFrameNodeID").Value);

			// Read file
			ParameterSet = new ParameterSetClass();
			XElement psXElement = selfPoweredDutPowerSupplyXElement.Element(XmlNamespacesClass.mns + "acOnParameters3Phase");
			if (psXElement != null) {
				ParameterSet.Mode = PowerSupplyMode.Ac3Phase;
				ParameterSet.Channel = XmlConvert.ToUInt32(psXElement.Element(XmlNamespacesClass.mns + "channel").Value);
				ParameterSet.AcOn3PhaseParameterSet = new Ac3PhaseParameterSet() {
					PhaseA = this.GetAcChannelSetting(psXElement, "phaseA"),
					PhaseB = this.GetAcChannelSetting(psXElement, "phaseB"),
					PhaseC = this.GetAcChannelSetting(psXElement, "phaseC"),
					Frequency = XmlConvert.ToDouble(psXElement.Element(XmlNamespacesClass.mns + "frequency").Value)
				};
			}
			// Checked after the AC section, so if both exist, Mode and Channel are overwritten and
			// the DC single-phase values win.
			psXElement = selfPoweredDutPowerSupplyXElement.Element(XmlNamespacesClass.mns + "dcOnParameters");
			if (psXElement != null) {
				ParameterSet.Mode = PowerSupplyMode.DcSinglePhase;
				ParameterSet.Channel = XmlConvert.ToUInt32(psXElement.Element(XmlNamespacesClass.mns + "channel").Value);
				ParameterSet.DcOnSinglePhaseParameterSet = this.GetDcChannelSetting(psXElement, "setting");
			}
			// Checked last, so a DC three-phase section overrides the Mode and Channel set by
			// either earlier section.
			psXElement = selfPoweredDutPowerSupplyXElement.Element(XmlNamespacesClass.mns + "dcOnParameters3Phase");
			if (psXElement != null) {
				ParameterSet.Mode = PowerSupplyMode.Dc3Phase;
				ParameterSet.Channel = XmlConvert.ToUInt32(psXElement.Element(XmlNamespacesClass.mns + "channel").Value);
				ParameterSet.DcOn3PhaseParameterSet = new Dc3PhaseParameterSet() {
					PhaseA = this.GetDcChannelSetting(psXElement, "phaseA"),
					PhaseB = this.GetDcChannelSetting(psXElement, "phaseB"),
					PhaseC = this.GetDcChannelSetting(psXElement, "phaseC")
				};
			}
		}

		private AcChannel GetAcChannelSetting(XElement parametersXElement, string channelName) {
			return new AcChannel(
				GetAcChannelQuantity(parametersXElement, channelName, "voltage"),
				GetAcChannelQuantity(parametersXElement, channelName, "current"));
		}

		/// <summary>
		/// Reads the amplitude and angle under channelName/quantityName as doubles, and any missing
		/// element on that path throws. For example, phaseA/voltage with amplitude 230 and angle 0
		/// gives AcChannelQuantity(230, 0).
		/// </summary>
		private AcChannelQuantity GetAcChannelQuantity(XElement parametersXElement, string channelName, string quantityName) {
			return new AcChannelQuantity(
			XmlConvert.ToDouble(parametersXElement.Element(XmlNamespacesClass.mns + channelName).Element(XmlNamespacesClass.mns + quantityName).Element(XmlNamespacesClass.mns + "amplitude").Value),
					XmlConvert.ToDouble(parametersXElement.Element(XmlNamespacesClass.mns + channelName).Element(XmlNamespacesClass.mns + quantityName).Element(XmlNamespacesClass.mns + "angle").Value));
		}
		/// <summary>
		/// Unlike the AC helpers, this reads voltage and current directly under the named element
		/// as plain doubles, with no amplitude or angle.
		/// </summary>
		private DcChannel GetDcChannelSetting(XElement parametersXElement, string channelName) {
			return new DcChannel(
			XmlConvert.ToDouble(parametersXElement.Element(XmlNamespacesClass.mns + channelName).Element(XmlNamespacesClass.mns + "voltage").Value),
			XmlConvert.ToDouble(parametersXElement.Element(XmlNamespacesClass.mns + channelName).Element(XmlNamespacesClass.mns + "current").Value));
		}


	}
}
