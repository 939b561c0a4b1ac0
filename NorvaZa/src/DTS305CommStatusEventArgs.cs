/*
 * Event data pairing an integer code with a message string, both fixed at construction since
 * neither property has a setter.
 */
using System;

namespace NorvaZa
{
	public class DTS305CommStatusEventArgs : EventArgs
	{
		private int err;
		private String msg;
		public int Err
		{
			get{return err;}
		}
		public String Msg
		{
			get {return msg;}
		}

		public DTS305CommStatusEventArgs(int error, string errormessage)
		{
			err = error;
			msg = errormessage;
		}
	}
}
