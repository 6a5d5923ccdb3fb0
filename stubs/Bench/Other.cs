// Stand-in for another instrument on the bench, not a device of this program: it answers every
// line with a short "OK" ended by '\r'.
namespace Bench
{
    class Other : Device
    {
        public Other() : base("OTHER", "/dev/ttyUSB2")
        {
        }

        protected override byte[] Answer(byte[] command)
        {
            return Line("OK\r");
        }
    }
}
