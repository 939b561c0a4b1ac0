/*
 * Holds a long and a format provider as private fields, with no methods.
 */
using System;
using ModbusCommon;

namespace NorvaZa
{
	internal class SinglePhaseInstantaneousValues
	{
		private long ia;
		private IFormatProvider vformat;
	}
}
