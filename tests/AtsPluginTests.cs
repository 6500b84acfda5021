/*
 * Drives one AtsPlugin frame by frame with 256-slot arrays and checks panel 22 and sound 113 after
 * each Elapse.
 */
using Xunit;

namespace BlocklyAts
{
    public class AtsPluginTests
    {
        private AtsPlugin _plugin = new AtsPlugin();
        private int[] _panel = new int[256];
        private int[] _sound = new int[256];

        // -1 afterwards: the frame set nothing there.
        private void Frame(int time, double speed, int lamp, int sound)
        {
            _panel[22] = -1;
            _sound[113] = -1;
            _plugin.Elapse(time, speed, _panel, _sound);
            Assert.Equal(new[] { lamp, sound }, new[] { _panel[22], _sound[113] });
        }

        [Fact]
        public void TypeThirtyBeaconWarnsUntilTheDoorsOpen()
        {
            _plugin.Load();
            _plugin.SetBeaconData(30, 0, 0, 0);
            // After a type 30 beacon, the lamp is 0 at 12250, then 1 from 12750, and sound 113 is
            // -10000 by 13750. Opening the doors clears the lamp, and after they close the frame
            // sets neither slot.
            Frame(12250, 40, 0, 0);
            Frame(12750, 40, 1, 0);
            Frame(13750, 5, 1, -10000);
            _plugin.DoorOpen();
            Frame(14750, 0, 0, -10000);
            _plugin.DoorClose();
            Frame(15750, 40, -1, -1);
        }

        [Fact]
        public void OtherBeaconsAndLoadLeaveItDisarmed()
        {
            _plugin.Load();
            _plugin.SetBeaconData(31, 30, 30, 30);
            // A type 31 beacon arms nothing, and Load after a type 30 beacon disarms it again.
            Frame(12750, 40, -1, -1);
            _plugin.SetBeaconData(30, 0, 0, 0);
            _plugin.Load();
            Frame(13750, 40, -1, -1);
        }
    }
}
