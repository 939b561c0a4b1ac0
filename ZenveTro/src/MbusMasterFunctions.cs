/*
 * Exposes the functions of the native libmbusmaster.dll through P/Invoke as instance methods, each
 * passing the protected handle mbusHdl that a derived class creates and stores. The constructor
 * only checks that the DLL can be loaded, trying the desktop loader and then the CE loader, and
 * then pushes default settings through the properties. Block reads and writes forward the caller's
 * array with either its length or a caller count capped at that length. Bit methods translate
 * between bool arrays and the int arrays the library uses. Byte-order choices are cached in
 * managed flags, while timeout, poll delay and retry count are read back from the library on every
 * access.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenveTro
{
    /// <summary>
    /// Abstract, and it never creates mbusHdl itself, so every instance method relies on a subclass
    /// having stored a usable handle.
    /// </summary>
    public abstract class MbusMasterFunctions
    {
        /// <summary>
        /// Passed as the first argument to every native call except the package-version query.
        /// </summary>
        protected IntPtr mbusHdl;

        /// <summary>
        /// LoadLibrary comes from kernel32 on desktop Windows and from coredll on Windows CE.
        /// Calling a binding whose DLL is absent throws, and the constructor catches that.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        static extern IntPtr LoadLibraryWin32(string dllName);
        [DllImport("coredll.dll", EntryPoint = "LoadLibrary")]
        static extern IntPtr LoadLibraryCE(string dllName);

        /// <summary>
        /// Arrays of primitive types are blittable, so the library reads or fills the caller's
        /// buffer in place. The trailing count tells it how many elements to use.
        /// </summary>
        [DllImport("libmbusmaster.dll")]
        static extern void mbusMaster_destroyProtocol(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_writeMultipleRegisters(IntPtr mbusHdl, int slaveAddr, int startRef, short[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_writeMultipleLongInts(IntPtr mbusHdl, int slaveAddr, int startRef, int[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_writeMultipleMod10000(IntPtr mbusHdl, int slaveAddr, int startRef, int[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_writeMultipleFloats(IntPtr mbusHdl, int slaveAddr, int startRef, float[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readMultipleRegisters(IntPtr mbusHdl, int slaveAddr, int startRef, short[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readMultipleLongInts(IntPtr mbusHdl, int slaveAddr, int startRef, int[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readMultipleMod10000(IntPtr mbusHdl, int slaveAddr, int startRef, int[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readMultipleFloats(IntPtr mbusHdl, int slaveAddr, int startRef, float[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readCoils(IntPtr mbusHdl, int slaveAddr, int startRef, int[] refArrPtr, int refCnt);
        
        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readInputDiscretes(IntPtr mbusHdl, int slaveAddr, int startRef, int[] refArrPtr, int refCnt);
        
        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readInputRegisters(IntPtr mbusHdl, int slaveAddr, int startRef, short[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readInputLongInts(IntPtr mbusHdl, int slaveAddr, int startRef, int[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readInputMod10000(IntPtr mbusHdl, int slaveAddr, int startRef, int[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readInputFloats(IntPtr mbusHdl, int slaveAddr, int startRef, float[] refArrPtr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_writeCoil(IntPtr mbusHdl, int slaveAddr, int bit, int bitVal);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_writeSingleRegister(IntPtr mbusHdl, int slaveAddr, int reg, short regVal);

        /// <summary>
        /// The library writes the status into the caller's byte through the ref parameter.
        /// </summary>
        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readExceptionStatus(IntPtr mbusHdl, int slaveAddr, ref byte statusByte);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_forceMultipleCoils(IntPtr mbusHdl, int slaveAddr, int startRef, int[] refArr, int refCnt);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_maskWriteRegister(IntPtr mbusHdl, int slaveAddr, int reg, short andMask, short orMask);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_readWriteRegisters(IntPtr mbusHdl, int slaveAddr, int readRef, short[] readArr, int readCnt, int writeRef, short[] writeArr, int writeCnt);
            
        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_getRetryCnt(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_getTotalCounter(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern void mbusMaster_resetTotalCounter(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_getSuccessCounter(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern void mbusMaster_resetSuccessCounter(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern void mbusMaster_configureBigEndianInts(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern void mbusMaster_configureSwappedFloats(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern void mbusMaster_configureLittleEndianInts(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern void mbusMaster_configureIeeeFloats(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_isOpen(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern void mbusMaster_closeProtocol(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_getTimeout(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_setPollDelay(IntPtr mbusHdl, int pollDelay);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_getPollDelay(IntPtr mbusHdl);

        [DllImport("libmbusmaster.dll")]
        public static extern int mbusMaster_setTimeout(IntPtr mbusHdl, int timeOut);

        [DllImport("libmbusmaster.dll")]
        static extern int mbusMaster_setRetryCnt(IntPtr mbusHdl, int retryCnt);

	    /// <summary>
	    /// Static and takes no handle, so it can be called before any protocol object exists.
	    /// </summary>
	    [DllImport("libmbusmaster.dll")]
	    static extern IntPtr mbusMaster_getPackageVersion();

        /// <summary>
        /// Loading the DLL explicitly here turns a missing library into one descriptive exception
        /// at construction.
        /// </summary>
        protected MbusMasterFunctions()
        {
            IntPtr hdl;
            // If kernel32 is unavailable, the P/Invoke call throws instead of returning, so the
            // exception is mapped to a zero handle and the CE path is tried next.
            try
            {
                hdl = LoadLibraryWin32("libmbusmaster.dll");
            }
            catch (Exception ex)
            {
                hdl = IntPtr.Zero;
            }
            try
            {
                // The CE loader is only tried when the desktop loader produced no handle.
                if ( IntPtr.Zero.Equals(hdl) )
                    hdl = LoadLibraryCE("libmbusmaster.dll");
            }
            catch (Exception ex)
            {
                hdl = IntPtr.Zero;
            }
            // Both attempts failed or threw, so construction is aborted.
            if (IntPtr.Zero.Equals(hdl))
            {
                throw (new Exception("Native DLL libmbusmaster.dll is missing!\r\n" +
                                     "Please deploy the DLL file into the same directory " +
                                     "as mbusmaster.net.dll."));
            }

            // Defaults are 1000 for timeout, 0 retries, 0 poll delay, little-endian ints and IEEE
            // floats. Each assignment goes through a property setter and therefore calls into the
            // library.
            timeout = 1000;
            retryCnt = 0;
            pollDelay = 0;
            swappedFloats = false;
            bigEndianInts = false;
        }

        /// <summary>
        /// Not cached: the setter discards the return code of setTimeout, and each get asks the
        /// library again.
        /// </summary>
        public int timeout
        {
            set { setTimeout(value); }
            get { return getTimeout(); }
        }

        /// <summary>
        /// Like timeout, it is forwarded to the library on set and read back on get. The setter's
        /// result is always 0.
        /// </summary>
        public int pollDelay
        {
            set { setPollDelay(value); }
            get { return getPollDelay(); }
        }

        /// <summary>
        /// The setter discards setRetryCnt's return code, and the getter queries the library each
        /// time.
        /// </summary>
        public int retryCnt
        {
            set { setRetryCnt(value); }
            get { return getRetryCnt(); }
        }
        
        /// <summary>
        /// The getter reports the managed flag, not the library's state. Calling
        /// configureBigEndianInts or configureLittleEndianInts directly changes the library without
        /// updating this flag.
        /// </summary>
        public bool bigEndianInts
        {
            get { return fSwapInts; }
            set { setBigEndianInts(value); }
        }

        /// <summary>
        /// Backing flag for bigEndianInts. It is written only by setBigEndianInts.
        /// </summary>
        bool fSwapInts = false;

        /// <summary>
        /// Same arrangement as bigEndianInts: the cached flag is returned, and setting it picks
        /// configureSwappedFloats or configureIeeeFloats.
        /// </summary>
        public bool swappedFloats
        {
            get { return fSwapFloats; }
            set { setSwappedFloats(value); }
        }

        bool fSwapFloats = false;

        /// <summary>
        /// The count is always regArr.Length, so an empty array is sent with a count of 0, and a
        /// null array throws NullReferenceException before any native call.
        /// </summary>
        public int writeMultipleRegisters(int slaveAddr, int startRef, short[] regArr)
        {
            return mbusMaster_writeMultipleRegisters(mbusHdl, slaveAddr, startRef, regArr, regArr.Length);
        }

        /// <summary>
        /// Caps the count at the array length. For example, regArr of 10 with numRegs 12 sends 10,
        /// and numRegs 4 sends only the first 4. A negative numRegs passes the test and reaches the
        /// library unchanged.
        /// </summary>
        public int writeMultipleRegisters(int slaveAddr, int startRef, short[] regArr, int numRegs)
        {
            if ( numRegs<=regArr.Length ) {
                return mbusMaster_writeMultipleRegisters(mbusHdl, slaveAddr, startRef, regArr, numRegs);
            }
            return mbusMaster_writeMultipleRegisters(mbusHdl, slaveAddr, startRef, regArr, regArr.Length);
        }

        public int writeMultipleLongInts(int slaveAddr, int startRef, int[] int32Arr)
        {
            return mbusMaster_writeMultipleLongInts(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        /// <summary>
        /// Same capping rule as writeMultipleRegisters, counted in int elements.
        /// </summary>
        public int writeMultipleLongInts(int slaveAddr, int startRef, int[] int32Arr, int numRegs)
        {
            if ( numRegs<=int32Arr.Length ) {
                return mbusMaster_writeMultipleLongInts(mbusHdl, slaveAddr, startRef, int32Arr, numRegs);
            }
            return mbusMaster_writeMultipleLongInts(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        public int writeMultipleMod10000(int slaveAddr, int startRef, int[] int32Arr)
        {
            return mbusMaster_writeMultipleMod10000(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        /// <summary>
        /// Same capping rule, counted in int elements.
        /// </summary>
        public int writeMultipleMod10000(int slaveAddr, int startRef, int[] int32Arr, int numRegs)
        {
            if ( numRegs<=int32Arr.Length ) {
                return mbusMaster_writeMultipleMod10000(mbusHdl, slaveAddr, startRef, int32Arr, numRegs);
            }
            return mbusMaster_writeMultipleMod10000(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        public int writeMultipleFloats(int slaveAddr, int startRef, float[] float32Arr)
        {
            return mbusMaster_writeMultipleFloats(mbusHdl, slaveAddr, startRef, float32Arr, float32Arr.Length);
        }

        /// <summary>
        /// Same capping rule, counted in float elements.
        /// </summary>
        public int writeMultipleFloats(int slaveAddr, int startRef, float[] float32Arr, int numRegs)
        {
            if ( numRegs<=float32Arr.Length ) {
                return mbusMaster_writeMultipleFloats(mbusHdl, slaveAddr, startRef, float32Arr, numRegs);
            }
            return mbusMaster_writeMultipleFloats(mbusHdl, slaveAddr, startRef, float32Arr, float32Arr.Length);
        }

        /// <summary>
        /// The library fills regArr in place, and the count is the full array length.
        /// </summary>
        public int readMultipleRegisters(int slaveAddr, int startRef, short[] regArr)
        {
            return mbusMaster_readMultipleRegisters(mbusHdl, slaveAddr, startRef, regArr, regArr.Length);
        }

        /// <summary>
        /// Only the capped count is handed to the library. For example, an array of 6 with numRegs
        /// 2 asks for 2 values.
        /// </summary>
        public int readMultipleRegisters(int slaveAddr, int startRef, short[] regArr, int numRegs)
        {
            if ( numRegs<=regArr.Length ) {
                return mbusMaster_readMultipleRegisters(mbusHdl, slaveAddr, startRef, regArr, numRegs);
            }
            return mbusMaster_readMultipleRegisters(mbusHdl, slaveAddr, startRef, regArr, regArr.Length);
        }

        public int readMultipleLongInts(int slaveAddr, int startRef, int[] int32Arr)
        {
            return mbusMaster_readMultipleLongInts(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        /// <summary>
        /// Capped at int32Arr.Length exactly as the write overloads are.
        /// </summary>
        public int readMultipleLongInts(int slaveAddr, int startRef, int[] int32Arr, int numRegs)
        {
            if ( numRegs<=int32Arr.Length ) {
                return mbusMaster_readMultipleLongInts(mbusHdl, slaveAddr, startRef, int32Arr, numRegs);
            }
            return mbusMaster_readMultipleLongInts(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        public int readMultipleMod10000(int slaveAddr, int startRef, int[] int32Arr)
        {
            return mbusMaster_readMultipleMod10000(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        /// <summary>
        /// Capped at int32Arr.Length exactly as the write overloads are.
        /// </summary>
        public int readMultipleMod10000(int slaveAddr, int startRef, int[] int32Arr, int numRegs)
        {
            if ( numRegs<=int32Arr.Length ) {
                return mbusMaster_readMultipleMod10000(mbusHdl, slaveAddr, startRef, int32Arr, numRegs);
            }
            return mbusMaster_readMultipleMod10000(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        public int readMultipleFloats(int slaveAddr, int startRef, float[] float32Arr)
        {
            return mbusMaster_readMultipleFloats(mbusHdl, slaveAddr, startRef, float32Arr, float32Arr.Length);
        }

        /// <summary>
        /// Capped at float32Arr.Length exactly as the write overloads are.
        /// </summary>
        public int readMultipleFloats(int slaveAddr, int startRef, float[] float32Arr, int numRegs)
        {
            if ( numRegs<=float32Arr.Length ) {
                return mbusMaster_readMultipleFloats(mbusHdl, slaveAddr, startRef, float32Arr, numRegs);
            }
            return mbusMaster_readMultipleFloats(mbusHdl, slaveAddr, startRef, float32Arr, float32Arr.Length);
        }

        /// <summary>
        /// The library reports each coil as an int in a scratch array that starts all zeros. Only
        /// an entry equal to 1 becomes true. The conversion loop runs whatever r is, so bitArr is
        /// overwritten even when the call fails, and r is returned unchanged.
        /// </summary>
        public int readCoils(int slaveAddr, int startRef, bool[] bitArr)
        {
            int[] intArr;

            intArr = new int[bitArr.Length];
            int r = mbusMaster_readCoils(mbusHdl, slaveAddr, startRef, intArr, bitArr.Length);
            for ( int i=0; i<=bitArr.Length-1; i++ ) {
                bitArr[i] = (intArr[i]==1);
            }
            return r;
        }

        /// <summary>
        /// For example, bitArr of 8 with numCoils 10 reads 8 coils. With numCoils 3, only
        /// bitArr[0..2] are written and the rest keep their previous values. A negative count skips
        /// the loop but is still passed to the library.
        /// </summary>
        public int readCoils(int slaveAddr, int startRef, bool[] bitArr, int numCoils)
        {
            int[] intArr;

            intArr = new int[bitArr.Length];

            int numBits = numCoils;
            if ( numBits>bitArr.Length )
                numBits = bitArr.Length;
            int r = mbusMaster_readCoils(mbusHdl, slaveAddr, startRef, intArr, numBits);
            for ( int i=0; i<=numBits-1; i++ ) {
                bitArr[i] = (intArr[i]==1);
            }
            return r;
        }

        /// <summary>
        /// Same int-to-bool conversion as readCoils, where only 1 maps to true, over the whole
        /// bitArr.
        /// </summary>
        public int readInputDiscretes(int slaveAddr, int startRef, bool[] bitArr)
        {
            int[] intArr;
            intArr = new int[bitArr.Length];

            int r = mbusMaster_readInputDiscretes(mbusHdl, slaveAddr, startRef, intArr, bitArr.Length);
            for ( int i=0; i<=bitArr.Length-1; i++ ) {
                bitArr[i] = (intArr[i]==1);
            }
            return r;
        }

        /// <summary>
        /// Capped and converted like the counted readCoils overload. Entries past numDiscs are left
        /// untouched.
        /// </summary>
        public int readInputDiscretes(int slaveAddr, int startRef, bool[] bitArr, int numDiscretes)
        {
            int[] intArr;
            intArr = new int[bitArr.Length];

            int numDiscs = numDiscretes;
            if ( numDiscs>bitArr.Length )
                numDiscs = bitArr.Length;
            int r = mbusMaster_readInputDiscretes(mbusHdl, slaveAddr, startRef, intArr, numDiscs);
            for ( int i=0; i<=numDiscs-1; i++ ) {
                bitArr[i] = (intArr[i]==1);
            }
            return r;
        }

        /// <summary>
        /// The library fills regArr in place, and the count is the full array length.
        /// </summary>
        public int readInputRegisters(int slaveAddr, int startRef, short[] regArr)
        {
            return mbusMaster_readInputRegisters(mbusHdl, slaveAddr, startRef, regArr, regArr.Length);
        }

        /// <summary>
        /// Same capping rule as the other counted overloads.
        /// </summary>
        public int readInputRegisters(int slaveAddr, int startRef, short[] regArr, int numRegs)
        {
            if ( numRegs<=regArr.Length ) {
                return mbusMaster_readInputRegisters(mbusHdl, slaveAddr, startRef, regArr, numRegs);
            }
            return mbusMaster_readInputRegisters(mbusHdl, slaveAddr, startRef, regArr, regArr.Length);
        }

        public int readInputLongInts(int slaveAddr, int startRef, int[] int32Arr)
        {
            return mbusMaster_readInputLongInts(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        /// <summary>
        /// Same capping rule as the other counted overloads.
        /// </summary>
        public int readInputLongInts(int slaveAddr, int startRef, int[] int32Arr, int numRegs)
        {
            if ( numRegs<=int32Arr.Length ) {
                return mbusMaster_readInputLongInts(mbusHdl, slaveAddr, startRef, int32Arr, numRegs);
            }
            return mbusMaster_readInputLongInts(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        public int readInputMod10000(int slaveAddr, int startRef, int[] int32Arr)
        {
            return mbusMaster_readInputMod10000(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        /// <summary>
        /// Same capping rule as the other counted overloads.
        /// </summary>
        public int readInputMod10000(int slaveAddr, int startRef, int[] int32Arr, int numRegs)
        {
            if ( numRegs<=int32Arr.Length ) {
                return mbusMaster_readInputMod10000(mbusHdl, slaveAddr, startRef, int32Arr, numRegs);
            }
            return mbusMaster_readInputMod10000(mbusHdl, slaveAddr, startRef, int32Arr, int32Arr.Length);
        }

        public int readInputFloats(int slaveAddr, int startRef, float[] float32Arr)
        {
            return mbusMaster_readInputFloats(mbusHdl, slaveAddr, startRef, float32Arr, float32Arr.Length);
        }

        /// <summary>
        /// Same capping rule as the other counted overloads.
        /// </summary>
        public int readInputFloats(int slaveAddr, int startRef, float[] float32Arr, int numRegs)
        {
            if ( numRegs<=float32Arr.Length ) {
                return mbusMaster_readInputFloats(mbusHdl, slaveAddr, startRef, float32Arr, numRegs);
            }
            return mbusMaster_readInputFloats(mbusHdl, slaveAddr, startRef, float32Arr, float32Arr.Length);
        }

        public int writeCoil(int slaveAddr, int bitAddr, bool bitVal)
        {
            // The library takes the bit value as an int, so true is sent as 1 and false as 0.
            return mbusMaster_writeCoil(mbusHdl, slaveAddr, bitAddr, bitVal?1:0);
        }

        public int writeSingleRegister(int slaveAddr, int regAddr, short regVal)
        {
            return mbusMaster_writeSingleRegister(mbusHdl, slaveAddr, regAddr, regVal);
        }

        public int readExceptionStatus(int slaveAddr, ref byte statusByte)
        {
            return mbusMaster_readExceptionStatus(mbusHdl, slaveAddr, ref statusByte);
        }

        /// <summary>
        /// Builds a fresh int array of the same length, with true as 1 and false as 0, because the
        /// native call expects ints rather than bools.
        /// </summary>
        public int forceMultipleCoils(int slaveAddr, int startRef, bool[] bitArr)
        {
            int[] intArr;

            intArr = new int[bitArr.Length];
            for ( int i=0; i<=bitArr.Length-1; i++ ) {
                if ( bitArr[i] ) {
                    intArr[i] = 1;
                } else {
                    intArr[i] = 0;
                }
            }
            return mbusMaster_forceMultipleCoils(mbusHdl, slaveAddr, startRef, intArr, bitArr.Length);
        }

        /// <summary>
        /// Only the first min(numCoils, bitArr.Length) entries are converted. The scratch array is
        /// still sized to bitArr.Length with the rest left 0, but only numBits is passed as the
        /// count.
        /// </summary>
        public int forceMultipleCoils(int slaveAddr, int startRef, bool[] bitArr, int numCoils)
        {
            int[] intArr;

            intArr = new int[bitArr.Length];

            int numBits = numCoils;
            if ( numBits>bitArr.Length )
                numBits = bitArr.Length;
            for ( int i=0; i<=numBits-1; i++ ) {
                if ( bitArr[i] ) {
                    intArr[i] = 1;
                } else {
                    intArr[i] = 0;
                }
            }
            return mbusMaster_forceMultipleCoils(mbusHdl, slaveAddr, startRef, intArr, numBits);
        }
        
        /// <summary>
        /// Both masks go to the library unchanged. How they combine with the register's current
        /// value is decided there.
        /// </summary>
        public int maskWriteRegister(int slaveAddr, int regAddr, short andMask, short orMask)
        {
            return mbusMaster_maskWriteRegister(mbusHdl, slaveAddr, regAddr, andMask, orMask);
        }

        /// <summary>
        /// Both counts come from the array lengths. readArr is filled in place while writeArr is
        /// only read.
        /// </summary>
        public int readWriteRegisters(int slaveAddr, int readRef, short[] readArr, int writeRef,short[] writeArr)
        {
            return mbusMaster_readWriteRegisters(mbusHdl, slaveAddr,
                                                 readRef, readArr, readArr.Length,
                                                 writeRef, writeArr, writeArr.Length);
        }

        /// <summary>
        /// Each count is capped independently. For example, readArr of 5 with readCnt 8 and
        /// writeArr of 3 with writeCnt 2 sends counts 5 and 2.
        /// </summary>
        public int readWriteRegisters(int slaveAddr, int readRef, short[] readArr, int readCnt, int writeRef, short[] writeArr, int writeCnt)
        {
            int realReadCnt = readCnt;
            int realWriteCnt = writeCnt;

            if ( readCnt > readArr.Length )
                realReadCnt = readArr.Length;
            if ( writeCnt > writeArr.Length )
                realWriteCnt = writeArr.Length;

            return mbusMaster_readWriteRegisters(mbusHdl, slaveAddr,
                                                 readRef, readArr, realReadCnt,
                                                 writeRef, writeArr, realWriteCnt);
        }

        public int setTimeout(int timeOut)
        {
            return mbusMaster_setTimeout(mbusHdl, timeOut);
        }

        public int getTimeout()
        {
            return mbusMaster_getTimeout(mbusHdl);
        }

        public int setPollDelay(int pollDelay)
        {
            // The library's return value is discarded, so this method always reports 0.
            mbusMaster_setPollDelay(mbusHdl, pollDelay);
            return 0;
        }

        public int getPollDelay()
        {
            return mbusMaster_getPollDelay(mbusHdl);
        }

        public int setRetryCnt(int retryCnt)
        {
            return mbusMaster_setRetryCnt(mbusHdl, retryCnt);
        }

        public int getRetryCnt()
        {
            return mbusMaster_getRetryCnt(mbusHdl);
        }

        /// <summary>
        /// Reads the library's running total, which stays as it is until resetTotalCounter is
        /// called.
        /// </summary>
        public int getTotalCounter()
        {
            return mbusMaster_getTotalCounter(mbusHdl);
        }

        public void resetTotalCounter()
        {
           mbusMaster_resetTotalCounter(mbusHdl);
        }

        /// <summary>
        /// Reads the library's success count, which is cleared only by resetSuccessCounter.
        /// </summary>
        public int getSuccessCounter()
        {
            return mbusMaster_getSuccessCounter(mbusHdl);
        }

        public void resetSuccessCounter()
        {
            mbusMaster_resetSuccessCounter(mbusHdl);
        }

        /// <summary>
        /// Changes only the library's setting. The bigEndianInts flag is not updated, so the
        /// property can disagree afterwards.
        /// </summary>
        public void configureBigEndianInts()
        {
            mbusMaster_configureBigEndianInts(mbusHdl);
        }

        /// <summary>
        /// Changes only the library's setting. The swappedFloats flag is not updated.
        /// </summary>
        public void configureSwappedFloats()
        {
            mbusMaster_configureSwappedFloats(mbusHdl);
        }

        public void configureLittleEndianInts()
        {
            mbusMaster_configureLittleEndianInts(mbusHdl);
        }

        public void configureIeeeFloats()
        {
            mbusMaster_configureIeeeFloats(mbusHdl);
        }

        /// <summary>
        /// Records the flag first, then selects the matching library mode. Both true and false call
        /// into the library, so setting the current value again reapplies it.
        /// </summary>
        private void setBigEndianInts(bool val)
        {
            fSwapInts = val;
            if ( val ) {
                configureBigEndianInts();
            } else {
                configureLittleEndianInts();
            }
        }

        /// <summary>
        /// Records the flag, then chooses swapped or IEEE float layout in the library.
        /// </summary>
        private void setSwappedFloats(bool value)
        {
            fSwapFloats = value;
            if ( value ) {
                configureSwappedFloats();
            } else {
                configureIeeeFloats();
            }
        }

        public bool isOpen()
        {
            // Only a native result of exactly 1 counts as open. Any other value gives false.
            return 1 == mbusMaster_isOpen(mbusHdl);
        }

        /// <summary>
        /// Closes the protocol through the library but leaves mbusHdl stored, so later calls still
        /// pass the same handle.
        /// </summary>
        public void closeProtocol()
        {
            mbusMaster_closeProtocol(mbusHdl);
        }
        
        public static string getPackageVersion()
        {
            string ret;
            IntPtr strptr;
			
			// The returned pointer is read as a null-terminated UTF-16 string into a managed
			// string.
			strptr = mbusMaster_getPackageVersion();
			ret = Marshal.PtrToStringUni(strptr);
			return ret;
        }
    }
}
