namespace DradeVik
{
    using System;

    /// <summary>
    /// Event data holding one unsigned config value, supplied through the constructor.
    /// </summary>
    public class ADFactoryConfigEventArgs : EventArgs
    {
        private uint config;

        public ADFactoryConfigEventArgs(uint cfg)
        {
            this.config = cfg;
        }

        public uint Config
        {
            get
            {
                return this.config;
            }
            // A handler can overwrite the value, and any code holding this same args object then
            // reads the new value.
            set
            {
                this.config = value;
            }
        }
    }
}
