/*
 * Passing a beacon of type 30 latches a flag. While the flag is set, each Elapse call blinks panel
 * index PanelNo and drives sound SoundNo by speed. Once LegacyDoorState reads true, Elapse resets
 * the panel and sound and clears the flag. Load sets the flag and indices that Elapse reads.
 */
namespace BlocklyAts
{
    public class AtsProgram
    {
        private dynamic F__E5_81_9C_E8_BB_8A_E3_83_95_E3_83_A9_E3_82_B0;
        private dynamic timetemp;
        private dynamic timer_put;
        private dynamic SoundNo;
        private dynamic PanelNo;
        private ApiProxy _c;
        private FunctionCompanion _f;

        public AtsProgram(ApiProxy c, FunctionCompanion f)
        {
            _c = c;
            _f = f;
        }

        public void Load()
        {
            // The flag starts cleared, so Elapse does nothing until SetBeacon sets it.
            F__E5_81_9C_E8_BB_8A_E3_83_95_E3_83_A9_E3_82_B0 = false;
            SoundNo = 113;
            PanelNo = 22;
        }

        public void Elapse()
        {
            if (F__E5_81_9C_E8_BB_8A_E3_83_95_E3_83_A9_E3_82_B0 == true)
            {
                if (!_c.LegacyDoorState)
                {
                    // Total time modulo 1000 splits each 1000-unit period in half: 1250 gives 250,
                    // so the panel gets 0; 1750 gives 750, so it gets 1, making the panel
                    // alternate.
                    timetemp = C.Dbl(_c.EData_TotalTime) % 1000;
                    if (timetemp < 500)
                    {
                        timer_put = 0;
                    }
                    else
                    {
                        timer_put = 1;
                    }
                    _c.SetPanel(C.Int(PanelNo), C.Int(timer_put));
                    // Above speed 5 the sound is set at level 100; at 5 or below it is given
                    // -10000 instead.
                    if (_c.EData_Vehicle_Speed > 5)
                    {
                        _c.SetLegacySoundLV(C.Int(SoundNo), 100);
                    }
                    else
                    {
                        _c.SetLegacySound(C.Int(SoundNo), -10000);
                    }
                }
                else
                {
                    // Once LegacyDoorState is true, the sound and panel are reset and the flag is
                    // cleared, so Elapse stays idle until another type-30 beacon.
                    _c.SetLegacySound(C.Int(SoundNo), -10000);
                    _c.SetPanel(C.Int(PanelNo), 0);
                    F__E5_81_9C_E8_BB_8A_E3_83_95_E3_83_A9_E3_82_B0 = false;
                }
            }
        }

        public void SetBeacon(int _pbeaconType, int _pbeaconOptional, int _pbeaconSignal, double _pbeaconDistance)
        {
            // Only the beacon type is checked; the other arguments are ignored, and a repeated
            // beacon just sets the flag again.
            if (_pbeaconType == 30)
            {
                F__E5_81_9C_E8_BB_8A_E3_83_95_E3_83_A9_E3_82_B0= true;
            }
        }

        public void Initialize(int _pinitindex)
        {
        }

        public void KeyDown(int _pkey)
        {
        }

        public void KeyUp(int _pkey)
        {
        }

        public void HornBlow(int _phorntype)
        {
        }

        public void DoorChange()
        {
        }

        public void DoorChangeAny()
        {
        }

        public void SetSignal(int _psignal)
        {
        }

        public void PerformAI()
        {
        }

        public void Unload()
        {
        }
    }
}
