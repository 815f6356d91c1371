/*
 * Holds one frequency string and a changed flag, which is raised whenever Freq gets a different
 * value and is cleared only through HaveChanged.
 */
using System;

namespace TalsaVo.Src.DTC.COMMS
{
	public class CommsFreq
	{
		private bool freqChanged = false;
		private string freq = "";

		public CommsFreq()
		{
		}

		override public String ToString()
		{
			return freq;
		}

		public string Freq
		{
			get
			{
				return freq;
			}
			set
			{
				if (value != freq)
				{
					freq = value;
					freqChanged = true;
				}
			}
		}

		public bool HaveChanged
		{
			get
			{
				return freqChanged;
			}
			set
			{
				freqChanged = value;
			}
		}
	}
}
