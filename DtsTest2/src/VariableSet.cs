/*
 * Stores named 32-bit integers, signed or unsigned, in one dictionary keyed by name. Each Write
 * overload picks the variable class from its argument type and goes through GetVariableForWrite,
 * so a name holds only the kind last written to it. Read looks the name up, takes the stored value
 * and converts it to the requested type, throwing when the name was never written.
 */
using System;
using System.Collections.Generic;

namespace DtsTest2
{
    public class VariableSet
    {
        public VariableSet()
        {
            this.variableDictionary = new Dictionary<string, Variable>();
        }

        public void Write(string variableName, uint value)
        {
            VariableUInt32 variable = GetVariableForWrite<VariableUInt32>(variableName);
            variable.Value = value;
        }

        public void Write(string variableName, int value)
        {
            VariableInt32 variable = GetVariableForWrite<VariableInt32>(variableName);
            variable.Value = value;
        }

        /// <summary>
        /// Returns the entry as is when it already has type T. Otherwise it stores a fresh T whose
        /// Value is 0, so writing an int to a name holding a uint drops the old value before
        /// assignment.
        /// </summary>
        private T GetVariableForWrite<T>(string variableName) where T : Variable, new()
        {
            // The default comparer makes names case-sensitive, and a null name throws
            // ArgumentNullException.
            if (!variableDictionary.ContainsKey(variableName))
            {
                variableDictionary.Add(variableName, new T());
            }
            else
            {
                if (!(variableDictionary[variableName] is T))
                {
                    variableDictionary.Remove(variableName);
                    variableDictionary.Add(variableName, new T());
                }
            }
            return (T)variableDictionary[variableName];
        }

        public T Read<T>(string variableName)
        {
            Variable variable;
            if (variableDictionary.TryGetValue(variableName, out variable))
            {
                object value = null;

                VariableInt32 int32 = variable as VariableInt32;
                if (int32 != null)
                {
                    value = int32.Value;
                }
                else
                {
                    VariableUInt32 uint32 = variable as VariableUInt32;
                    if (uint32 != null)
                    {
                        value = uint32.Value;
                    }
                }
                // Convert.ChangeType range-checks the value, so a uint of 4000000000 read as int
                // throws OverflowException, as does -1 read as uint.
                return (T)Convert.ChangeType(value, typeof(T));
            }
            else
            {
                throw new Exception("DTSTest2 VariableSet Exception. An attempted read of the variable \"" + variableName + "\" failed because no variable of that name exists.");
            }
        }

        public abstract class Variable
        {
            protected Variable()
            {
            }
        }

        public class VariableUInt32 : Variable
        {
            public uint Value
            {
                get;
                set;
            }
        }

        public class VariableInt32 : Variable
        {
            public int Value
            {
                get;
                set;
            }
        }

        private Dictionary<string, Variable> variableDictionary;
    }
}
