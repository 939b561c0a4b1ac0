using System;

namespace DTSCommon
{
    /// <summary>
    /// A named value of a device: its type, where it is read from (e.g. "COM12.1.30001"), how
    /// often it is scanned (ms) and its last value.
    /// </summary>
    public class Tag
    {
        public Type TagDataType { get; set; }
        public string TagDescription { get; set; }
        public string TagLocationIdentifier { get; set; }
        public string TagName { get; set; }
        public int TagScanRate { get; set; }
        public object TagValue { get; set; }

        /// <summary>
        /// Gives the value as T: as it is when it already is a T, otherwise converted (a UInt16
        /// read as Int32 is widened). A value that can't be converted throws InvalidCastException.
        /// </summary>
        public void getTagValue<T>(out T value)
        {
            if (TagValue is T)
                value = (T)TagValue;
            else
                value = (T)Convert.ChangeType(TagValue, typeof(T));
        }
    }
}
