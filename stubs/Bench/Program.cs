// Stand-in for the test bench, not the real devices: the transmitter on /dev/ttyUSB0 and the
// calibrator on /dev/ttyUSB1, wired together, and on request another instrument on /dev/ttyUSB2.
// It runs until its standard input closes, and logs every command and reply on its standard output.
using System;
using System.Collections.Generic;

namespace Bench
{
    static class Program
    {
        /// <param name="args">The devices on the bench, "transmitter", "calibrator" and/or "other"; the first two when none is named.</param>
        static void Main(string[] args)
        {
            Calibrator calibrator = new Calibrator();
            Transmitter transmitter = new Transmitter(calibrator);
            calibrator.Loop = transmitter;
            List<Device> devices = new List<Device>();
            if (args.Length == 0 || Array.IndexOf(args, "transmitter") >= 0)
                devices.Add(transmitter);
            if (args.Length == 0 || Array.IndexOf(args, "calibrator") >= 0)
                devices.Add(calibrator);
            if (Array.IndexOf(args, "other") >= 0)
                devices.Add(new Other());
            foreach (Device device in devices)
                device.Start();
            Console.WriteLine("ready");
            while (Console.ReadLine() != null)
            {
            }
            foreach (Device device in devices)
                device.Remove();
            Environment.Exit(0);
        }
    }
}
