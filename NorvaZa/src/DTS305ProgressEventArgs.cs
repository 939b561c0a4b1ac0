/*
 * Event data carrying a progress percentage and a message; the constructor stores both as given,
 * and handlers may overwrite either afterwards.
 */
using System;

namespace NorvaZa
{
	public class DTS305ProgressEventArgs : EventArgs
	{
		private int percent;

		public int Percent
		{
			get{return percent;}
			set{percent = value;}
		}
		private string message;

		public string Message
		{
			get{return message;}
			set{message = value;}
		}

		public DTS305ProgressEventArgs(int prgpct, string prgmsg)
		{
			percent = prgpct;
			message = prgmsg;
		}
	}
}
