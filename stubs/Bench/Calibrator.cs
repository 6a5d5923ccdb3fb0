// Stand-in for the temperature calibrator, not the instrument: it answers the commands that Form1
// sends, simulates an RTD for the transmitter's input and measures the transmitter's loop current.
using System;
using System.Globalization;

namespace Bench
{
    class Calibrator : Device
    {
        // PT100 (385) coefficients, R = 100 (1 + A T + B T^2).
        const double A = 3.9083e-3, B = -5.775e-7;

        double output = 25.00;
        string unit = "CEL";
        bool loopPower;

        public Transmitter Loop;

        public Calibrator() : base("CAL", "/dev/ttyUSB1")
        {
        }

        /// <summary>The resistance in ohms that the simulated RTD shows.</summary>
        public double Resistance
        {
            get { return unit == "Ohm" ? output : 100 * (1 + A * output + B * output * output); }
        }

        public static double Temperature(double resistance)
        {
            return (-A + Math.Sqrt(A * A - 4 * B * (1 - resistance / 100))) / (2 * B);
        }

        protected override byte[] Answer(byte[] command)
        {
            string line = Text(command);
            if (line == "*IDN?")
                return Line("AMETEK,BENCH STAND-IN,0001,1.0\r");
            if (line == "VAL?")
                return Line((loopPower ? Loop.LoopCurrent / 1e6 : 0).ToString(CultureInfo.InvariantCulture) + ",A\r");
            if (line == "LOOP_POWER_ON" || line == "LOOP_POWER_OFF")
                loopPower = line == "LOOP_POWER_ON";
            else if (line.StartsWith("OUT "))
            {
                string[] value = line.Substring(4).Split(' ');
                double number;
                if (double.TryParse(value[0], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    output = number;
                    if (value.Length > 1)
                        unit = value[1];
                }
            }
            return null;
        }
    }
}
