/*
 * Reads 16-bit register values by address from a private map, giving unsigned, signed and widened
 * 32-bit views, and throws when an address is unknown.
 */
using System;
using System.Collections.Generic;

namespace ModbusCommon
{
    public class ModbusDevice
    {
       private Dictionary<Int64, UInt16> register = new Dictionary<Int64, UInt16>();
        public Exception unknownregister = new Exception("Unknown Modbus Register");
        public UInt16 getushort(Int64 address)
        {
            UInt16 output;
            Boolean b = register.TryGetValue(address, out output);
            if (b != true)
            {
                // Every miss throws the same Exception instance held in unknownregister.
                throw unknownregister;
            }
            return output;
        }

        public Int16 getshort(Int64 address)
        {
            // The cast reinterprets the bits, so a stored 65535 comes back as -1.
            return (Int16)getushort(address);
        }

        public Int32 getint(Int64 address)
        {
            // Widening keeps the unsigned value, so 65535 stays 65535.
            return getushort(address);
        }
    }
}
