/*
 * Exercises the transmitter jobs of the main window against the bench: connecting, telemetry,
 * settings with their range checks, loading the starting values, and reading and writing
 * calibration. The bench Transmitter keeps its state across clicks within a test, so later steps
 * see what earlier steps sent. Temperatures travel in tenths of a degree and show with decimal
 * commas.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalviTo.Tests
{
    /// <summary>The transmitter's jobs, started from the main window on the bench.</summary>
    public class TransmitterTests
    {
        /// <summary>
        /// The same order as the transmitter's settings reply, without probe and reactivity.
        /// </summary>
        static readonly string[] settingFields = { "textBoxCurrMin", "textBoxCurrMax", "textBoxTempMin", "textBoxTempMax", "textBoxErrorCurr" };
        /// <summary>
        /// Index i is the wiring of probe number i: 2, 3 and 4 wires.
        /// </summary>
        static readonly string[] offsetFields = { "textBox2W_Offset", "textBox3W_Offset", "textBox4W_Offset" };

        static string[] Texts(Ui ui, string[] fields)
        {
            return fields.Select(ui.Text).ToArray();
        }

        /// <summary>
        /// Expects at least three offsets, for 2, 3 and 4 wires. Fewer throw
        /// IndexOutOfRangeException.
        /// </summary>
        static void WriteOffsets(Ui ui, params string[] offsets)
        {
            for (int i = 0; i < 3; i++)
                ui.Get<TextBox>(offsetFields[i]).Text = offsets[i];
            ui.Click("buttonSetCalib");
        }

        [Fact]
        public void ConnectFindsTheTransmitterAndShowsItsSettings()
        {
            using (new Bench())
            using (Ui ui = Ui.Connected())
            {
                Assert.Contains("Conected to TRPT100 /dev/ttyUSB0", ui.Activity);
                // The bench starts at tempMin -1000 and tempMax 3000, shown as -100 and 300 in
                // tenths. Probe 1 shows as 3-wire, and reactivity 2 sets the trackbar.
                Assert.Equal(new[] { "4000", "20000", "-100", "300", "3200" }, Texts(ui, settingFields));
                Assert.Equal("3-wire", ui.Text("comboBoxProbe"));
                Assert.Equal(2, ui.Get<TrackBar>("trackBar1").Value);
                Assert.Equal("1261201", ui.Text("labelSN_Ans"));
                Assert.False(ui.Enabled("buttonStart"));
                Assert.True(ui.Enabled("buttonAskTelemetry"));
            }
        }

        [Fact]
        public void ConnectWithoutTransmitterSaysSo()
        {
            using (new Bench("calibrator"))
            using (Ui ui = Ui.Connected())
            {
                Assert.Contains("Can't connect to TRPT100", ui.Activity);
                // Without an answer the port is closed again and Connect stays enabled.
                Assert.False(ui.PortOpen("serialPort1"));
                Assert.True(ui.Enabled("buttonStart"));
            }
        }

        [Fact]
        public void DisconnectAndClosingCloseThePortAndConnectAgain()
        {
            using (new Bench())
            {
                using (Ui ui = Ui.Connected())
                {
                    ui.Click("buttonStop");

                    Assert.False(ui.PortOpen("serialPort1"));
                    Assert.True(ui.Enabled("buttonStart"));
                    Assert.False(ui.Enabled("buttonStop"));
                    Assert.False(ui.Enabled("buttonAskTelemetry"));
                    Assert.False(ui.Enabled("textBoxCurrMin"));
                    // Disconnecting clears the setting fields. Reconnecting fills them again from
                    // the transmitter.
                    Assert.Equal(new[] { "", "", "", "", "" }, Texts(ui, settingFields));

                    ui.Click("buttonStart");
                    Assert.True(ui.PortOpen("serialPort1"));
                    Assert.Equal("4000", ui.Text("textBoxCurrMin"));

                    ui.Form.Close();
                    Assert.False(ui.PortOpen("serialPort1"));
                }
                // A new window connects again, so closing the last one let go of the transmitter
                // port.
                using (Ui ui = Ui.Connected())
                    Assert.Contains("Conected to TRPT100", ui.Activity);
            }
        }

        [Fact]
        public void MeasurementsFollowTheWiring()
        {
            using (new Bench())
            using (Ui ui = Ui.Connected())
            {
                ui.Click("buttonAskTelemetry");
                // On 3 wires the bench adds 0.2, so 25.2 gives 4000 + 16000 × (25.2 + 100) / 400 =
                // 9008 µA. The PCB temperature of 3000 shows as 30.
                Assert.Equal(new[] { "9008", "25,2", "30" }, Texts(ui, new[] { "labelCurrent", "labelTemperature", "labelTempPCB" }));

                ui.Get<ComboBox>("comboBoxProbe").SelectedIndex = 2;
                ui.Click("buttonSetConfigs");
                ui.Click("buttonAskTelemetry");
                // On 4 wires the error drops to 0.05: 4000 + 16000 × 125.05 / 400 = 9002 µA.
                Assert.Equal(new[] { "9002", "25,05" }, Texts(ui, new[] { "labelCurrent", "labelTemperature" }));
            }
        }

        [Fact]
        public void EachSettingKeepsAValueInRangeAndFallsBackOtherwise()
        {
            using (Bench bench = new Bench())
            using (Ui ui = Ui.Connected())
            {
                // Field, a value out of range, its fallback, a value in range, kept on Return ("R") or on leaving, and what it sends.
                string[][] cases =
                {
                    new[] { "textBoxTempMax", "600,5", "600.0", "250,5", "", ":at&C2505\\n" },
                    new[] { "textBoxTempMin", "-200,5", "-200.0", "-50", "R", ":at&c-500\\n" },
                    new[] { "textBoxCurrMax", "20001", "20000", "19000", "", ":at&U19000\\n" },
                    new[] { "textBoxCurrMin", "3999", "4000", "20000", "R", ":at&u20000\\n" },
                    new[] { "textBoxErrorCurr", "3501", "3000", "20600", "", ":at&N20600\\n" },
                };
                // Out-of-range and non-numeric text must both become the fallback, whether
                // committed with Return or by leaving. Then the in-range value is kept, and
                // temperatures are sent in tenths: 250,5 goes out as 2505.
                foreach (string[] c in cases)
                {
                    foreach (string bad in new[] { c[1], "abc" })
                        foreach (bool pressReturn in new[] { true, false })
                        {
                            ui.Type(c[0], bad, pressReturn);
                            Assert.Equal(c[2], ui.Text(c[0]));
                        }
                    ui.Type(c[0], c[3], c[4] == "R");
                }
                // Setting Value raises ValueChanged but not Scroll, so OnScroll is raised by hand
                // before the send.
                ui.Get<ComboBox>("comboBoxProbe").SelectedIndex = 0;
                ui.Get<TrackBar>("trackBar1").Value = 4;
                Ui.Raise(ui.Get<TrackBar>("trackBar1"), "OnScroll", System.EventArgs.Empty);
                ui.Click("buttonSetConfigs");

                // The five setting commands, probe 0 and reactivity 4 all have to be in the log.
                foreach (string command in cases.Select(c => c[5]).Concat(new[] { ":at&P0\\n", ":at&R4\\n" }))
                    Assert.Contains("TR < " + command, bench.Log);
            }
        }

        [Fact]
        public void SendSettingsStoresThemInTheTransmitter()
        {
            using (Bench bench = new Bench())
            using (Ui ui = Ui.Connected())
            {
                ui.Type("textBoxTempMax", "350", true);
                ui.Type("textBoxErrorCurr", "3300", false);
                ui.Get<ComboBox>("comboBoxProbe").SelectedIndex = 0;
                ui.Click("buttonSetConfigs");

                Assert.Equal("Système configuré avec succès!", ui.Text("label11"));
                // Seven acknowledgements come back, one for each of the five fields, the probe and
                // the reactivity.
                Assert.Equal(7, bench.Log.Split('\n').Count(l => l.StartsWith("TR > ;at&k")));

                ui.Click("buttonStop");
                ui.Click("buttonStart");
                // A reconnect reads the values back, so they were stored in the transmitter and
                // not only in the boxes.
                Assert.Equal(new[] { "4000", "20000", "-100", "350", "3300" }, Texts(ui, settingFields));
                Assert.Equal("2-wire", ui.Text("comboBoxProbe"));
            }
        }

        [Fact]
        public void LoadLastSettingsSentOrTheStartingValues()
        {
            using (Bench bench = new Bench())
            using (Ui ui = Ui.Connected())
            {
                ui.Click("buttonLoadConfigs");
                // Before anything is sent, Load gives the starting values and the trackbar goes to
                // 0.
                Assert.Equal(new[] { "4000", "20000", "-200", "400", "3000" }, Texts(ui, settingFields));
                Assert.Equal("2-wire", ui.Text("comboBoxProbe"));
                Assert.Equal(0, ui.Get<TrackBar>("trackBar1").Value);
                Assert.Equal("Configurations Chargées", ui.Text("label11"));

                ui.Click("buttonSetConfigs");
                Assert.Contains("TR < :at&N3000\\n", bench.Log);
                ui.Type("textBoxTempMax", "100", true);
                ui.Get<ComboBox>("comboBoxProbe").SelectedIndex = 2;
                // The typed 100 and the 4-wire choice were never sent, so Load brings back 400 and
                // 2-wire, the values last sent.
                ui.Click("buttonLoadConfigs");
                Assert.Equal("400", ui.Text("textBoxTempMax"));
                Assert.Equal("2-wire", ui.Text("comboBoxProbe"));

                ui.Click("buttonSetConfigs");
                // 400 goes out as 4000 tenths, once for each send.
                Assert.Equal(2, bench.Log.Split('\n').Count(l => l == "TR < :at&C4000\\n"));
            }
        }

        [Fact]
        public void ReadCalibrationFillsTheThreeWirings()
        {
            using (new Bench())
            using (Ui ui = Ui.Connected())
            {
                ui.Click("buttonGetCalib");

                foreach (string w in new[] { "2", "3", "4" })
                    Assert.Equal(new[] { "0", "0", "1", "0", "0" }, Texts(ui, new[] { "A", "B", "C", "D", "_Offset" }.Select(f => "textBox" + w + "W" + f).ToArray()));
                Assert.Equal("Success Demander Étalonnage", ui.Text("label36"));
            }
        }

        [Fact]
        public void WriteCalibrationSendsTheOffsets()
        {
            using (new Bench())
            using (Ui ui = Ui.Connected())
            {
                WriteOffsets(ui, "0,5", "-0,25", "0,1");
                Assert.Equal("L'étalonnage exécuté avec succès!", ui.Text("labelC2W"));

                ui.Click("buttonGetCalib");
                Assert.Equal(new[] { "0,5", "-0,25", "0,1" }, Texts(ui, offsetFields));
                ui.Click("buttonAskTelemetry");
                // On 3 wires: 25.0 + 0.2 wiring error - 0.25 offset = 24.95.
                Assert.Equal("24,95", ui.Text("labelTemperature"));
            }
        }

        [Fact]
        public void WriteCalibrationNamesABadOffsetAndResetSendsZeros()
        {
            using (new Bench())
            using (Ui ui = Ui.Connected())
            {
                WriteOffsets(ui, "1", "abc", "1");
                // The label names the wiring whose offset is not a number.
                Assert.Equal("Erreur: Format numérique 3-fils!", ui.Text("labelC2W"));

                // Checking reset fills 0, 0, 1, 0, 0 and disables the offset boxes, so the bad
                // text no longer stops the write.
                ui.Get<CheckBox>("checkBoxResetCalib").Checked = true;
                Assert.Equal(new[] { "0", "0", "1", "0", "0" }, Texts(ui, new[] { "textBox4WA", "textBox4WB", "textBox4WC", "textBox4WD", "textBox4W_Offset" }));
                Assert.False(ui.Enabled("textBox3W_Offset"));
                ui.Click("buttonSetCalib");
                Assert.Equal("L'étalonnage exécuté avec succès!", ui.Text("labelC2W"));

                ui.Click("buttonGetCalib");
                // After the reset write all three offsets read back as zero.
                Assert.Equal(new[] { "0", "0", "0" }, Texts(ui, offsetFields));
            }
        }
    }
}
