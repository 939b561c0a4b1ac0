namespace NorvaZa
{
	/// <summary>
	/// This describes the Measurement HW channels that may be fitted to a RALMEDEX hardware variant.
	/// Not all variants support all channels (e.g. only the SMX and star RALMEDEX support Vn).
	/// </summary>
	public class MEAHW
	{
		//Bit values for measurement HW channels in the register 7600
		private const ushort VaBit = 0x0100;		/// Va channel register bit
		/// <summary>
		/// Each mask is 0x0F07 with the channel's own bit cleared, so ANDing with it drops that
		/// channel and any bits outside the valid set.
		/// </summary>
		private const ushort VaMask = 0x0E07;		/// Va channel register mask
		private const ushort VbBit = 0x0200;		/// Vb channel register bit
		private const ushort VbMask = 0x0D07;		/// Vb channel register mask
		private const ushort VcBit = 0x0400;		/// Vc channel register bit
		private const ushort VcMask = 0x0B07;		/// Vc channel register mask
		private const ushort VnBit = 0x0800;		/// Vn channel register bit
		private const ushort VnMask = 0x0707;		/// Vn channel register mask
		/// <summary>
		/// Current channels use bits 0-2 and voltage channels bits 8-11; bits 3-7 and 12-15 are
		/// never kept.
		/// </summary>
		private const ushort IaBit = 0x0001;		/// Ia channel register bit
		private const ushort IaMask = 0x0F06;		/// Ia channel register mask
		private const ushort IbBit = 0x0002;		/// Ib channel register bit
		private const ushort IbMask = 0x0F05;		/// Ib channel register mask
		private const ushort IcBit = 0x0004;		/// Ic channel register bit
		private const ushort IcMask = 0x0F03;		/// Ic channel register mask

		/// <summary>
		/// Every setter keeps this within 0x0F07, so the getters only ever see the seven channel
		/// bits.
		/// </summary>
		private ushort channels = 0;

		public MEAHW ()
		{
		}

		public bool Va {
			get {
				bool returnMe = false;
				if ((channels & VaBit) == VaBit) {
					returnMe = true;}
				return returnMe;
			}
			set {
				if (value == true) {
					// Clearing before setting also wipes the bits outside 0x0F07, e.g. 0xF10F &
					// 0x0E07 = 0x0007, then | 0x0100 = 0x0107.
					channels &= VaMask;
					channels |= VaBit;						
				} else {
					channels &= VaMask;}
			}
		}

		public bool Vb {
			get {
				bool returnMe = false;
				if ((channels & VbBit) == VbBit) {
					returnMe = true;}
				return returnMe;
			}
			set {
				if (value == true) {
					channels &= VbMask;
					channels |= VbBit;						
				} else {
					channels &= VbMask;}
			}
		}

		public bool Vc {
			get {
				bool returnMe = false;
				if ((channels & VcBit) == VcBit) {
					returnMe = true;}
				return returnMe;
			}
			set {
				if (value == true) {
					channels &= VcMask;
					channels |= VcBit;						
				} else {
					channels &= VcMask;}
			}
		}

		public bool Vn {
			get {
				bool returnMe = false;
				if ((channels & VnBit) == VnBit) {
					returnMe = true;}
				return returnMe;
			}
			set {
				if (value == true) {
					channels &= VnMask;
					channels |= VnBit;						
				} else {
					channels &= VnMask;}
			}
		}

		public bool Ia {
			get {
				bool returnMe = false;
				if ((channels & IaBit) == IaBit) {
					returnMe = true;}
				return returnMe;
			}
			set {
				if (value == true) {
					channels &= IaMask;
					channels |= IaBit;						
				} else {
					channels &= IaMask;}
			}
		}

		public bool Ib {
			get {
				bool returnMe = false;
				if ((channels & IbBit) == IbBit) {
					returnMe = true;}
				return returnMe;
			}
			set {
				if (value == true) {
					channels &= IbMask;
					channels |= IbBit;						
				} else {
					channels &= IbMask;}
			}
		}

		public bool Ic {
			get {
				bool returnMe = false;
				if ((channels & IcBit) == IcBit) {
					returnMe = true;}
				return returnMe;
			}
			set {
				if (value == true) {
					channels &= IcMask;
					channels |= IcBit;						
				} else {
					channels &= IcMask;}
			}
		}

		public ushort Channels {
			get {
				return channels;
			}
			set {
				// Extra bits are dropped silently, e.g. 0xFFFF becomes 0x0F07 with all seven
				// channels fitted.
				channels = (ushort)(value & 0x0F07);
			}

		}
	}
}
