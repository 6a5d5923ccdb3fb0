/*
 * Drives the calibrator jobs of the main window against the bench devices. Each test checks the
 * results in the bench log, the activity text, the messages, a saved file and the state of the
 * controls. The assertions follow the button clicks directly, so each click must have finished its
 * serial exchanges by then, or within the pumped waits. The expected numbers follow from the bench
 * Transmitter's wiring errors and scaling. Decimal texts use commas.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CalviTo.Tests
{
    /// <summary>The calibrator's jobs, started from the main window on the bench. They wait in real time.</summary>
    public class CalibratorTests
    {
        [Fact]
        public void InitialTestPassesOnTheLoopCurrent()
        {
            using (Bench bench = new Bench())
            using (Ui ui = Ui.Connected())
            {
                string label = null;
                // labelInitTest is read at the moment the message comes up, not after the click
                // returns.
                ui.OnMessage = () => label = ui.Text("labelInitTest");
                ui.Click("buttonInitTest");

                Assert.Contains("Conected to calibrator (Initial Test) /dev/ttyUSB1", ui.Activity);
                Assert.Contains("TR < :at&P0\\n", bench.Log);
                Assert.Contains("CAL < OUT 0 CEL\\n", bench.Log);
                // Probe 0 is the 2-wire wiring, with a bench error of 0.5 degrees. With 0 °C out,
                // the transmitter reads 0.5, so the loop current is 4000 + 16000 × (0.5 + 100) /
                // 400 = 8020 µA, which the calibrator gives as 0.00802 A.
                Assert.Contains("CAL > 0.00802,A\\r", bench.Log);
                Assert.Equal("Finished with success!", label);
                Assert.Equal(new[] { "TR PT100 passed the initial test!" }, ui.Messages);
                Assert.False(ui.PortOpen("serialPort2"));
            }
        }

        [Fact]
        public void InitialTestWithoutCalibratorSaysSo()
        {
            // Another instrument answers the probe with a short line.
            using (new Bench("transmitter", "other"))
            using (Ui ui = Ui.Connected())
            {
                ui.Click("buttonInitTest");

                // The probe gets no proper answer, so the calibrator connection fails. The
                // transmitter port stays open and the button stays usable for another try.
                Assert.Contains("Can't connect to calibrator (Initial Test)", ui.Activity);
                Assert.True(ui.Enabled("buttonInitTest"));
                Assert.True(ui.PortOpen("serialPort1"));
                Assert.False(ui.PortOpen("serialPort2"));
            }
        }

        [Fact]
        public void InitialTestFailsWhenADeviceStopsAnswering()
        {
            // Two benches are used so that each device can be silenced alone.
            using (Bench transmitter = new Bench("transmitter"))
            using (Bench calibrator = new Bench("calibrator"))
            using (Ui ui = Ui.Connected())
            {
                // No temperature from the transmitter.
                transmitter.Pause(true);
                // The paused transmitter gives no temperature, so the test fails with a message
                // instead of hanging.
                ui.Click("buttonInitTest");
                transmitter.Pause(false);
                Assert.StartsWith("TR PT100 failed the initial test!!", ui.Messages.Single());

                // The calibrator falls silent before the loop current is read.
                ui.Messages.Clear();
                // The timer fires once, 15 s into the second run, after the temperature but before
                // the loop current. The using block disposes it as soon as the click returns.
                using (new System.Threading.Timer(state => calibrator.Pause(true), null, 15000, System.Threading.Timeout.Infinite))
                    ui.Click("buttonInitTest");
                calibrator.Pause(false);
                // The failure closes the calibrator port and enables the button again, the same as
                // after a normal end.
                Assert.EndsWith("Error connecting to Calibrator!\r\n", ui.Activity);
                Assert.StartsWith("TR PT100 failed the initial test!!", ui.Messages.Single());
                Assert.False(ui.PortOpen("serialPort2"));
                Assert.True(ui.Enabled("buttonInitTest"));
            }
        }

        [Fact]
        public void RrefCalibrationMeasuresAndSendsTheReferenceResistors()
        {
            using (Bench bench = new Bench())
            using (Ui ui = Ui.Connected())
            {
                ui.Click("button1");

                Assert.Contains("CAL < OUT 380 Ohm\\n", bench.Log);
                // The bench Transmitter answers each :at&W with round(R × 262136 / 402.5). With
                // 380 Ω at its input, the ten readings therefore imply its 402.5 Ω reference for
                // all three wirings.
                Assert.Equal(10, bench.Log.Split('\n').Count(l => l == "TR < :at&W\\n"));
                Assert.Contains("RRef: 402,5;402,5;402,5", ui.Activity);
                Assert.Contains("Success setting rref", ui.Activity);
                foreach (string box in new[] { "textBox1", "textBox2", "textBox3" })
                    Assert.StartsWith("402,5", ui.Text(box));
                // Connect stays disabled because the transmitter is still connected after the job.
                Assert.False(ui.Enabled("buttonStart"));
            }
        }

        [Fact]
        public void AutomaticCalibrationSavesAndSendsTheOffsets()
        {
            // A unique temporary path, so repeated or parallel runs never share a file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // The serial number is 12, the last queued answer, followed by today's date as yyMMdd.
            string sn = "12" + DateTime.Today.ToString("yyMMdd");
            using (new Bench())
            using (Ui ui = Ui.Connected())
            {
                ui.SaveAs = file;
                // Three answers are queued. The third prompt comes after the non-numeric abc and
                // has to start with Wrong value!.
                foreach (string answer in new[] { "0", "abc", "12" })
                    ui.Inputs.Enqueue(answer);
                ui.Click("buttonStartAutoCalib");
                Assert.Contains("Measuring -175° (3-Wires)", ui.Activity);
                string elapsed = ui.Text("label13");

                // The wait ends once both the start message and the end message have appeared.
                ui.Pump(600, () => ui.Messages.Count == 2);
                ui.Pump(1);

                Assert.Equal(3, ui.Prompts.Count);
                Assert.StartsWith("Wrong value!", ui.Prompts[2]);
                Assert.Equal(new[] { "Calibrage départ pour sn: " + sn, "End of calibration for sn: " + sn }, ui.Messages);
                // Each row holds the wiring, the reference, the offset and the readings at -175,
                // 0, 100 and 300 degrees. The bench reads 0.2 high on 3 wires and 0.05 high on 4
                // wires, so the offsets are -0.2 and -0.05, and -175 reads as -174.8 and -174.95.
                Assert.Equal(new[] { "SN " + sn, "3-Wires;402,5;-,2;-174,8;,2;100,2;300,2;", "4-Wires;402,5;-,05;-174,95;,05;100,05;300,05;" }, File.ReadAllLines(file));
                // The elapsed-time label has to move on as text under an ordinal comparison.
                Assert.True(string.CompareOrdinal(ui.Text("label13"), elapsed) > 0);
                Assert.False(ui.Enabled("buttonStart"));
                foreach (string button in new[] { "buttonStop", "buttonAskTelemetry", "buttonSetConfigs", "buttonLoadConfigs", "buttonGetCalib", "buttonSetCalib", "buttonInitTest", "buttonStartAutoCalib", "button1" })
                    Assert.True(ui.Enabled(button), button);
                Assert.False(ui.Enabled("buttonDisConCalib"));

                ui.Click("buttonGetCalib");
                // The offsets that the calibration sent are read back from the transmitter.
                Assert.Equal(new[] { "-0,05", "-0,2", "-0,05" }, new[] { "textBox2W_Offset", "textBox3W_Offset", "textBox4W_Offset" }.Select(ui.Text));
                ui.Click("buttonStop");
                ui.Click("buttonStart");
                // A reconnect shows the serial number written at the start of the calibration.
                Assert.Equal(sn, ui.Text("labelSN_Ans"));
            }
            File.Delete(file);
        }

        [Fact]
        public void StopEndsTheAutomaticCalibrationAndKeepsTheTransmitter()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            using (Bench bench = new Bench())
            using (Ui ui = Ui.Connected())
            {
                ui.SaveAs = file;
                ui.Inputs.Enqueue("5");
                // Arrêtez during the 60 s wait before the first reading, then once timer1 takes the readings.
                System.Windows.Forms.Timer stopper = new System.Windows.Forms.Timer { Interval = 500 };
                stopper.Tick += (sender, e) =>
                {
                    if (ui.Activity.EndsWith("Measuring -175° (3-Wires)\r\n"))
                    {
                        stopper.Stop();
                        ui.Click("buttonDisConCalib");
                    }
                };
                // In the first pass the timer stops the job during the wait. In the second pass
                // Stop is clicked right after the start returns, while timer1 takes the readings.
                foreach (bool duringTheWait in new[] { true, false })
                {
                    stopper.Enabled = duringTheWait;
                    ui.Click("buttonStartAutoCalib");
                    Assert.EndsWith("Measuring -175° (3-Wires)\r\n", ui.Activity);

                    if (!duringTheWait)
                        ui.Click("buttonDisConCalib");
                    // After the stop, nothing new may reach the bench log and the elapsed time
                    // must stay the same through the following pump.
                    int logged = bench.Log.Length;
                    string elapsed = ui.Text("label13");
                    ui.Pump(40);

                    Assert.Equal("", bench.Log.Substring(logged));
                    Assert.Equal(elapsed, ui.Text("label13"));
                    Assert.DoesNotContain("Error", ui.Activity);
                    Assert.False(ui.PortOpen("serialPort2"));
                    // Only the calibrator port closes. The transmitter stays connected, and its
                    // jobs and a new calibration stay available.
                    Assert.True(ui.PortOpen("serialPort1"));
                    Assert.True(ui.Enabled("buttonStartAutoCalib"));
                    Assert.True(ui.Enabled("buttonAskTelemetry"));
                    Assert.False(ui.Enabled("buttonDisConCalib"));
                }
            }
            File.Delete(file);
        }
    }
}
