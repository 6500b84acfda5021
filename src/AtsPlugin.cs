/*
 * Feeds the simulator's calls into one AtsProgram, which holds the same ApiProxy: Elapse and the
 * door events first store the frame's time, speed, arrays or door state there, then call the
 * program, so it reads the current values.
 */
namespace BlocklyAts
{
    /// <summary>
    /// The plug-in's entry: the simulator creates it and calls it as the train runs.
    /// </summary>
    public class AtsPlugin
    {
        private ApiProxy _c = new ApiProxy();
        private AtsProgram _program;

        public AtsPlugin()
        {
            _program = new AtsProgram(_c, new FunctionCompanion());
        }

        public void Load()
        {
            _program.Load();
        }

        public void Elapse(int time, double speed, int[] panel, int[] sound)
        {
            _c.EData_TotalTime = time;
            _c.EData_Vehicle_Speed = speed;
            _c.Panel = panel;
            _c.Sound = sound;
            _program.Elapse();
        }

        public void SetBeaconData(int type, int signal, double distance, int optional)
        {
            // SetBeacon takes optional before signal, so those two arguments are passed in a
            // different order from this method's own.
            _program.SetBeacon(type, optional, signal, distance);
        }

        public void DoorOpen()
        {
            _c.LegacyDoorState = true;
            _program.DoorChange();
        }

        public void DoorClose()
        {
            _c.LegacyDoorState = false;
            _program.DoorChange();
        }
    }
}
