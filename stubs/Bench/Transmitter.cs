// Stand-in for the TR PT100 temperature transmitter, not the device: it answers the protocol that
// Form1 speaks from its own settings and calibration, measuring the calibrator wired to its input.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Bench
{
    class Transmitter : Device
    {
        // Measuring error of each wiring (2-, 3- and 4-wire), in degrees.
        static readonly double[] wiringError = { 0.50, 0.20, 0.05 };
        // The bench transmitter's true reference resistor, in ohms.
        const double trueRref = 402.5;

        readonly Calibrator input;
        int currMin = 4000, currMax = 20000, tempMin = -1000, tempMax = 3000, probe = 1, reactivity = 2, errorCurrent = 3200;
        string serialNumber = "1261201";
        // A, B, C, D and offset for 2-, 3- and 4-wire.
        readonly float[][] calibration = { new float[] { 0, 0, 1, 0, 0 }, new float[] { 0, 0, 1, 0, 0 }, new float[] { 0, 0, 1, 0, 0 } };
        readonly float[] rref = { 400, 400, 400 };

        public Transmitter(Calibrator input) : base("TR", "/dev/ttyUSB0")
        {
            this.input = input;
        }

        double Temperature
        {
            get { return Calibrator.Temperature(input.Resistance) + wiringError[probe] + calibration[probe][4]; }
        }

        /// <summary>The loop current in uA.</summary>
        public int LoopCurrent
        {
            get
            {
                double current = 4000 + 16000 * (Temperature - tempMin / 10.0) / ((tempMax - tempMin) / 10.0);
                return (int)Math.Max(currMin, Math.Min(currMax, Math.Round(current)));
            }
        }

        protected override byte[] Answer(byte[] command)
        {
            string line = Text(command);
            if (command.Length == 27 && line.StartsWith(":at&K") && command[5] >= '2' && command[5] <= '4')
            {
                for (int i = 0; i < 5; i++)
                    calibration[command[5] - '2'][i] = BitConverter.ToSingle(command, 6 + 4 * i);
                return Line(";at&k\n");
            }
            if (command.Length == 18 && line.StartsWith(":at&F"))
            {
                for (int i = 0; i < 3; i++)
                    rref[i] = BitConverter.ToSingle(command, 5 + 4 * i);
                return Frame(";at&f", rref);
            }
            if (!line.StartsWith(":at&") || line.Length < 5)
                return null;
            string value = line.Substring(5);
            int number;
            bool isNumber = int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
            switch (line[4])
            {
                case 'S':
                    return value == "" ? Line(";at&s\n") : null;
                case 'A':
                    return value == "" ? Line(";at&a" + string.Join(",", currMin, currMax, tempMin, tempMax, probe, reactivity, errorCurrent, serialNumber) + "\n") : null;
                case 'M':
                    return value == "" ? Line(";at&m" + string.Join(",", LoopCurrent, (int)Math.Round(Temperature * 100), probe, 3000, reactivity) + "\n") : null;
                case 'W':
                    return value == "" ? Line(";at&w" + (int)Math.Round(input.Resistance * 262136 / trueRref) + "\n") : null;
                case 'Q':
                    return value == "2" || value == "3" || value == "4" ? Frame(";at&q" + value, calibration[value[0] - '2']) : null;
                case 'D':
                    serialNumber = value;
                    return Line(";at&k\n");
                case 'u': if (!isNumber) return null; currMin = number; break;
                case 'U': if (!isNumber) return null; currMax = number; break;
                case 'c': if (!isNumber) return null; tempMin = number; break;
                case 'C': if (!isNumber) return null; tempMax = number; break;
                case 'R': if (!isNumber) return null; reactivity = number; break;
                case 'N': if (!isNumber) return null; errorCurrent = number; break;
                case 'P': if (!isNumber || number < 0 || number > 2) return null; probe = number; break;
                default:
                    return null;
            }
            return Line(";at&k\n");
        }

        static byte[] Frame(string header, float[] values)
        {
            List<byte> frame = new List<byte>(Line(header));
            foreach (float value in values)
                frame.AddRange(BitConverter.GetBytes(value));
            frame.Add((byte)'\n');
            return frame.ToArray();
        }
    }
}
