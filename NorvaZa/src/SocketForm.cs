// hardware config fitted
// eg to form S206, socketForm (circuit fitted) and ciht (connections in tails)
	
	
namespace NorvaZa
{
	/// <summary>
	/// This can model the assumed socket form of a Device.
	/// The assumption is that the hardware fitted is what is expected for this form.
	/// </summary>
	public class SocketForm
	{
        private uint socket = 0;

        public uint Value
        {
            get { return socket; }
            set { socket = value; }
        }

        /// <summary>
        /// Form occupies the top byte; 0x12345678 gives Form 0x12.
        /// </summary>
        public byte Form
        {
            get { return (byte)(socket >> 24); }
            // Only the top byte changes; the lower 24 bits, including Ciht, are preserved.
            set { socket = (socket & 0xFFFFFFu) | ((uint)value << 24); }
        }

        /// <summary>
        /// Ciht is the low byte; bits 8-23 are held in Value but have no accessor of their own.
        /// </summary>
        public byte Ciht
        {
            get { return (byte)socket; }
            set { socket = (socket & 0xFFFFFF00u) | value; }
        }

        public SocketForm ()
        {
        }
	}
}
