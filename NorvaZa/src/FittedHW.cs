// hardware config fitted
// eg to form S206, socketForm (circuit fitted) and ciht (connections in tails)
	
namespace NorvaZa
{
	/// <summary>
	/// This can report on the FITTED HW configuration.
	/// </summary>
	public class FittedHW
	{
        /// <summary>
        /// Created here so HWReg never dereferences null unless HW is explicitly set to null.
        /// </summary>
        private MEAHW hw = new MEAHW();

        public MEAHW HW
        {
            get { return hw; }
            set { hw = value; }
        }
        
        /// <summary>
        /// Only the low 16 bits are kept on set and then masked to 0x0F07, e.g. 0x00010100 reads
        /// back as 0x0100 (Va only).
        /// </summary>
        public uint HWReg
        {
            get { return hw.Channels; }
            set { hw.Channels = (ushort)value; }
        }

        public FittedHW ()
        {

        }

   }
}
