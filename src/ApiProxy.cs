using System;

namespace BlocklyAts
{
    /// <summary>
    /// What AtsProgram reads of the train and sets in the cab; AtsPlugin fills it in before each call.
    /// </summary>
    public class ApiProxy
    {
        public int EData_TotalTime;
        public double EData_Vehicle_Speed;
        public bool LegacyDoorState;
        public int[] Panel;
        public int[] Sound;

        public void SetPanel(int index, int value)
        {
            Panel[index] = value;
        }

        public void SetLegacySound(int index, int value)
        {
            Sound[index] = value;
        }

        /// <summary>Level 0-100 as a volume in hundredths of a dB, -10000 (silent) to 0 (full).</summary>
        public void SetLegacySoundLV(int index, double level)
        {
            SetLegacySound(index, level <= 0 ? -10000 : Math.Max(-10000, (int)(2000 * Math.Log10(level / 100))));
        }
    }
}
