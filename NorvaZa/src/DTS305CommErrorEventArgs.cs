/*
 * Event data carrying one integer error code, which handlers may also overwrite.
 */
using System;

namespace NorvaZa
{
	public class DTS305CommErrorEventArgs : EventArgs
	{
		private int err;
		public int Err
		{
			get{return err;}
			set{err = value;}
		}
		public DTS305CommErrorEventArgs(int error)
		{
			err = error;
		}

	}
}
