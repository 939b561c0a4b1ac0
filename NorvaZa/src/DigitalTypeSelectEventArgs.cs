/*
 * Event data carrying the output type byte that DigitalTypeSelect reports when its selection
 * changes.
 */
using System;

namespace NorvaZa
{
	public class DigitalTypeSelectEventArgs : EventArgs
	{
		private byte digitalType;

		public byte DigitalType
		{
			get{return digitalType;}
			set{digitalType = value;}
		}
		public DigitalTypeSelectEventArgs(byte digtype)
		{
			digitalType = digtype;
		}
	}
}
