/*
 * Drives two serial links from one WinForms window: serialPort1 talks to the device under test
 * with short ":at&" text commands and fixed-length binary frames, and serialPort2 talks to a
 * calibrator through plain text command lines. Each connect routine finds its link by opening
 * every COM port in turn until the expected reply arrives. After that, button handlers exchange
 * the device's settings, telemetry and per-wiring calibration frames. Automatic calibration is
 * split in two. buttonStartAutoCalib_Click does the fixed steps and the first setpoint, then
 * timer1_Tick steps calibPhase through four setpoints for 3-wire and then 4-wire wiring. It
 * averages the errors into offsets, appends them to a CSV file and sends them back to the device.
 * Everything runs on the UI thread, and waitSeconds pumps messages during long waits, so other
 * handlers can run in the middle of a step.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics;

namespace CalviTo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Five-byte header of the reference-resistor frame that CalRref sends; ansRRef is the
        /// header its 18-byte reply must start with, checked position by position through
        /// BytesChecker.
        /// </summary>
        byte[] setRRef = { 0x3A, 0x61, 0x74, 0x26, 0x46 }; //:at&F
        byte[] ansRRef = { 0x3B, 0x61, 0x74, 0x26, 0x66 }; //;at&f

        /// <summary>
        /// Calibrator commands on serialPort2 end in '\n', while the calibrator's replies are read
        /// with ReadTo("\r"), so the terminator differs by direction.
        /// </summary>
        String askAmID = "*IDN?\n";
        String ansAmetek = "AMETEK";
        String clearSttAm = "*CLS\n";
        String testAm = "*TST?\n";
        String waitAm = "*WAI\n";
        /// <summary>
        /// Loop power is switched on at the start of each calibrator run and off again at the end
        /// of a full calibration and of the initial test.
        /// </summary>
        String loopPowerOnAm = "LOOP_POWER_ON\n";
        String loopPowerOffAm = "LOOP_POWER_OFF\n";
        String setCurrMeasAm = "ISO_MEAS DCI\n";

        /// <summary>
        /// Makes the calibrator act as a resistance thermometer; used with temperature setpoints
        /// during auto-calibration and the initial test.
        /// </summary>
        String setRTDAm= "RTD_TYPE PT385_100\n";

        /// <summary>
        /// Makes the calibrator output a plain resistance; only CalRref uses it, for its 380 Ohm
        /// point, and buttonStartAutoCalib_Click switches back with setRTDAm afterwards.
        /// </summary>
        String setRTDohmsAm = "RTD_TYPE OHMS_LOW\n";

        String setTSTypeRTDAm = "TSENS_TYPE RTD\n";
        /// <summary>
        /// A prefix only: callers append the value, optional unit and '\n', e.g. setOutAm + "-175
        /// CEL\n" gives "OUT -175 CEL\n".
        /// </summary>
        String setOutAm = "OUT ";
        String setOperModeAM = "OPER\n";
        String setStbyModeAM = "STBY\n";
        /// <summary>
        /// Asks for the calibrator's measured value; Cal_InitialTest sends it after setCurrMeasAm
        /// to read the loop current.
        /// </summary>
        String askValAM = "VAL?\n";

        /// <summary>
        /// Device requests end in '\n', and ReadLine strips that newline from each answer.
        /// ansComPort and ack must therefore equal the whole reply line, while ansTelemetry,
        /// ansRawADC and ansConfigs are compared with only the first five characters, followed by
        /// comma-separated data.
        /// </summary>
        String askCPjig = ":at&CP\n";
        String ansCPjig = ";at&cp";
        String ackJig = ";at&OK";
        String set2Wire = ":at&W2\n";
        String set3Wire = ":at&W3\n";
        String set4Wire = ":at&W4\n";
        String setBuzzer = ":at&BU\n";
        String askComPort = ":at&S\n";
        String ansComPort = ";at&s";
        String askTelemetry= ":at&M\n";
        String ansTelemetry = ";at&m";
        String askRawADC = ":at&W\n";
        String ansRawADC = ";at&w";

        /// <summary>
        /// Prefixes for SendConfigs; the number and '\n' are appended, e.g. setMinUA with 4000
        /// becomes ":at&amp;u4000\n".
        /// </summary>
        String setMinUA = ":at&u";
        String setMaxUA = ":at&U";
        String setMinC = ":at&c";
        String setMaxC = ":at&C";
        String setProbeConf = ":at&P";
        /// <summary>
        /// Complete wiring commands; digits 0, 1 and 2 match the comboBoxProbe items 2-wire, 3-wire
        /// and 4-wire. Where these are written, no reply is read, so the next reader discards the
        /// input buffer before its own request.
        /// </summary>
        String setProbeConf2W = ":at&P0\n";
        String setProbeConf3W = ":at&P1\n";
        String setProbeConf4W = ":at&P2\n";
        /// <summary>
        /// TRPT100_SetSN appends the serial string, built from a counter and GetDate_ToSN, plus
        /// '\n' to this prefix.
        /// </summary>
        String setSN = ":at&D";
        String askConfigs = ":at&A\n";
        String ansConfigs = ";at&a";

        /// <summary>
        /// Six-byte headers of the 27-byte calibration frames. After the header come five floats of
        /// 4 bytes each at offsets 6, 10, 14, 18 and 22, then '\n' at index 26. The three arrays
        /// differ only in the last byte, which selects the wiring.
        /// </summary>
        byte[] setCalib2 = { 0x3A, 0x61, 0x74, 0x26, 0x4B, 0x32 }; //:at&K2
        byte[] setCalib3 = { 0x3A, 0x61, 0x74, 0x26, 0x4B, 0x33 }; //:at&K3
        byte[] setCalib4 = { 0x3A, 0x61, 0x74, 0x26, 0x4B, 0x34 }; //:at&K4
        /// <summary>
        /// Requests for one wiring's stored calibration; the 27-byte answer must start with the
        /// matching AnsCalib header below.
        /// </summary>
        String GetCalib2 = ":at&Q2\n";
        String GetCalib3 = ":at&Q3\n";
        String GetCalib4 = ":at&Q4\n";
        byte[] AnsCalib2 = { 0x3B, 0x61, 0x74, 0x26, 0x71, 0x32 }; //;at&q2
        byte[] AnsCalib3 = { 0x3B, 0x61, 0x74, 0x26, 0x71, 0x33 }; //;at&q3
        byte[] AnsCalib4 = { 0x3B, 0x61, 0x74, 0x26, 0x71, 0x34 }; //;at&q4



        /// <summary>
        /// setTempReact and setUAError are further SendConfigs prefixes. ack is the single reply
        /// line that every accepted setting, calibration frame and serial number must produce.
        /// </summary>
        String setTempReact = ":at&R";
        String setUAError = ":at&N";
        String ack = ";at&k";

        /// <summary>
        /// Both arrays are indexed by wiring: 0 for 2-wire, 1 for 3-wire, 2 for 4-wire. CalRref
        /// fills rref[1] and rref[2] and copies rref[2] into rref[0]. CalcOffset_SaveCal fills
        /// offSetCal the same way, and CAL_SendCalib reads it at index wires − 2.
        /// </summary>
        float[] rref = { 0, 0, 0 };
        double[] offSetCal = { 0, 0, 0 };

        

        /// <summary>
        /// The seven commands SendConfigs sends, in this order. Slot 0 is also reused by
        /// buttonStart_Click and TRPT100_SetSN for their single request.
        /// </summary>
        string[] TxString = new string[7];
        /// <summary>
        /// RxString, strCmp, strAux, the strIndex fields and the *Rx fields are scratch shared by
        /// every reply parser; each parse overwrites them.
        /// </summary>
        string RxString;
        string RxStringAm;
        string[] comPorts;
        string[] comPorts2;

        /// <summary>
        /// Ordinal comparison: a reply must match character for character, with no culture rules or
        /// case folding.
        /// </summary>
        StringComparer stringComparer = StringComparer.Ordinal;

        /// <summary>
        /// Working settings that SendConfigs sends. The text-box handlers hold them to fixed
        /// ranges: current limits 4000–20000 uA, temperatures -200.0 to 600.0 °C, and error current
        /// 3000–3500 or 20600–23000 uA.
        /// </summary>
        int currMin = 4000;
        int currMax = 20000;
        int currError = 3000;
        double tempMin = -200.0;
        double tempMax = 400.0;

        //MemorySettings

        int currMinMem = 4000;
        /// <summary>
        /// The *Mem fields are the snapshot taken by buttonSetConfigs_Click after every send
        /// attempt; buttonLoadConfigs_Click copies them back into the working settings and the
        /// controls.
        /// </summary>
        int currMaxMem = 20000;
        int currErrorMem = 3000;
        double tempMinMem = -200.0;
        double tempMaxMem = 400.0;

        /// <summary>
        /// probe is the comboBoxProbe index (0–2) and tempReact the trackBar1 position (0–4);
        /// SendConfigs sends both as plain digits.
        /// </summary>
        int probe = 0;
        int tempReact = 0;

        int probeMem = 0;
        int tempReactMem = 0;

        //Auto Calibration Machine Variables
        String fileToSaveCal = "";
        /// <summary>
        /// Device readings for the four calibration points. timer1_Tick phases 0–3 fill the 3-wire
        /// array and phases 4–7 the 4-wire array, and index i pairs with setpoint
        /// TempCalibrator[i].
        /// </summary>
        Double[] TempCalib2W = { 0, 0, 0, 0 };
        Double[] TempCalib3W = { 0, 0, 0, 0 };
        Double[] TempCalib4W = { 0, 0, 0, 0 };
        /// <summary>
        /// Setpoints in °C, in the order the timer phases visit them; each must agree with the OUT
        /// value written in the phase before its reading.
        /// </summary>
        Double[] TempCalibrator = { -175, 0, 100, 300 };
        /// <summary>
        /// Serial string last sent and acknowledged by TRPT100_SetSN. It is used in messages and as
        /// the header of the CSV block.
        /// </summary>
        string snStr = "";

        //Receive protocol parameters

        string strCmp;
        string strAux;

        int strIndex0 = 0;
        int strIndex1 = 0;
        int strIndex2 = 0;
        int strIndex3 = 0;
        int strIndex4 = 0;
        int strIndex5 = 0;
        int strIndex6 = 0;

        int currRx = 0;
        double tempRx = 0;
        int probeRx = 0;
        int tempReactRx = 0;
        int rawADC = 0;
        /// <summary>
        /// flt1–flt5 hold the floats of the last calibration frame built or read, and flt1–flt3
        /// also hold the last reference-resistor echo; several handlers share them.
        /// </summary>
        float flt1 = 0, flt2 = 0, flt3 =0, flt4=0, flt5=0;

        /// <summary>
        /// Step of the state machine in timer1_Tick. 0–3 read the 3-wire points, 4–7 read the
        /// 4-wire points, and 8 means finished and is reset to 0 on the same tick.
        /// </summary>
        int calibPhase = 0;
        /// <summary>
        /// Serial counter for the session. 0 means no number has been entered yet, which makes
        /// TRPT100_SetSN prompt for a starting value.
        /// </summary>
        int serialNumber = 0;

        /// <summary>
        /// Last values from AskForTelemetry_Calibration (°C and uA) and from the calibrator's
        /// current reading in Cal_InitialTest, which is in amperes and checked against 0.004–0.020.
        /// buttonInitTest_Click shows them after a failed test.
        /// </summary>
        double calTemp = 0;
        double calTpcb = 0;
        int calCurr = 0;
        double calCurrAm = 0;

        //Timer to count the time of calibrations/testing
        Stopwatch stopWatch = new Stopwatch();




        public Form1()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Finds the device by trying every port name. Each port is opened at 9600 baud and sent
        /// askComPort, and it is kept only if the single reply line equals ansComPort. A port that
        /// fails to open is skipped. A port that answers wrongly, or not within the 2 s read
        /// timeout, is closed again. The loop breaks with the matching port still open, so IsOpen
        /// afterwards tells whether a device was found.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            serialPort1.BaudRate = 9600;
            serialPort1.DtrEnable = false;
            serialPort1.RtsEnable = false;
            serialPort1.ReadTimeout = 2000;
            serialPort1.WriteTimeout = 2000;


            comPorts = SerialPort.GetPortNames();
            foreach (string s1 in comPorts)
            {
                serialPort1.PortName = s1;
                if (!serialPort1.IsOpen)
                {
                    try
                    {
                        serialPort1.Open();
                    }
                    catch(Exception ex)
                    {
                        continue;
                    }

                    try
                    {
                        // Only TimeoutException is caught around this exchange, so other I/O
                        // errors from Write or ReadLine leave the handler.
                        serialPort1.Write(askComPort);
                        RxString = serialPort1.ReadLine();
                        if (stringComparer.Equals(ansComPort, RxString))
                            break;
                        else
                            serialPort1.Close();
                    }
                    catch (TimeoutException ex)
                    {
                        serialPort1.Close();
                    }
                       
                }


            }

            if (serialPort1.IsOpen == true)
            {

                // Switches the window to the connected state: device controls enabled, old values
                // cleared, then the settings stored in the device are read back into the boxes.
                textBoxActivity.Text = "";
                textBoxActivity.AppendText("Conected to TRPT100 " + serialPort1.PortName + "\r\n");

                buttonStart.Enabled = false;
                buttonStop.Enabled = true;
                buttonAskTelemetry.Enabled = true;
                buttonSetConfigs.Enabled = true;
                buttonLoadConfigs.Enabled = true;

                

                textBoxTempMax.Enabled = true;
                textBoxTempMin.Enabled = true;
                textBoxCurrMax.Enabled = true;
                textBoxCurrMin.Enabled = true;
                textBoxErrorCurr.Enabled = true;

                

                
                buttonSetCalib.Enabled = true;
                buttonGetCalib.Enabled = true;

                comboBoxProbe.Enabled = true;

                checkBoxResetCalib.Enabled = true;
                trackBar1.Enabled = true;

                button1.Enabled = true;

                //For STools 1.0

                textBox2WA.Enabled = true;
                textBox2WB.Enabled = true;
                textBox2WC.Enabled = true;
                textBox2WD.Enabled = true;
                textBox2W_Offset.Enabled = true;

                textBox3WA.Enabled = true;
                textBox3WB.Enabled = true;
                textBox3WC.Enabled = true;
                textBox3WD.Enabled = true;
                textBox3W_Offset.Enabled = true;

                textBox4WA.Enabled = true;
                textBox4WB.Enabled = true;
                textBox4WC.Enabled = true;
                textBox4WD.Enabled = true;
                textBox4W_Offset.Enabled = true;

                //STools2 
                textBoxTempMax.Text = "";
                textBoxTempMin.Text = "";
                textBoxCurrMax.Text = "";
                textBoxCurrMin.Text = "";

                textBoxErrorCurr.Text = "";

                label11.Text = "";
                labelC2W.Text = "";
                label36.Text = "";

                labelSN_Ans.Text = "";
                labelSN_Conf.Text = "";
                label43.Text = "";


                textBox2WA.Text = "";
                textBox2WB.Text = "";
                textBox2WC.Text = "";
                textBox2WD.Text = "";
                textBox2W_Offset.Text = "";

                textBox3WA.Text = "";
                textBox3WB.Text = "";
                textBox3WC.Text = "";
                textBox3WD.Text = "";
                textBox3W_Offset.Text = "";

                textBox4WA.Text = "";
                textBox4WB.Text = "";
                textBox4WC.Text = "";
                textBox4WD.Text = "";
                textBox4W_Offset.Text = "";

                buttonStartAutoCalib.Enabled = true;
                buttonInitTest.Enabled = true;

                //Ask for configurations
                serialPort1.DiscardInBuffer();
                // The buffer was emptied first, so ReadLine sees only this reply. The reply is
                // ';at&a', seven comma-separated fields, then the serial number. The fields are
                // min uA, max uA, min and max temperature in tenths of °C, probe index, reactivity
                // and error uA. Example: ';at&a4000,20000,-2000,4000,1,2,3000,17' gives 4000,
                // 20000, -200 °C, 400 °C, 3-wire, reactivity 2, 3000 and serial '17'.
                TxString[0] = askConfigs;
                serialPort1.Write(TxString[0]);
                try
                {
                    RxString = serialPort1.ReadLine();
                    if (stringComparer.Equals(ansConfigs, RxString.Substring(0, 5)))
                    {

                        // Each field runs from the previous comma to the next one, so the reply
                        // needs seven commas before the serial number. A field that fails to parse
                        // leaves its setting and its box unchanged.
                        strIndex0 = RxString.IndexOf(",");
                        strAux = RxString.Substring(5, strIndex0 - 5);
                        if (Int32.TryParse(strAux, out currRx))
                        {
                            textBoxCurrMin.Text = currRx.ToString();
                            currMin = currRx;
                        }
                            

                        strIndex1 = RxString.IndexOf(",", strIndex0 + 1);
                        strAux = RxString.Substring(strIndex0 + 1, strIndex1 - strIndex0 - 1);
                        if(Int32.TryParse(strAux, out currRx))
                        {
                            textBoxCurrMax.Text = currRx.ToString();
                            currMax = currRx;
                        }

                        strIndex2 = RxString.IndexOf(",", strIndex1 + 1);
                        strAux = RxString.Substring(strIndex1 + 1, strIndex2 - strIndex1 - 1);
                        if(Double.TryParse(strAux, out tempRx))
                        {
                            // Temperatures arrive as integer tenths: -2000 becomes -200.0, and
                            // 4000 becomes 400.
                            tempRx = tempRx / 10;
                            textBoxTempMin.Text = tempRx.ToString();
                            tempMin = tempRx;
                        }

                        strIndex3 = RxString.IndexOf(",", strIndex2 + 1);
                        strAux = RxString.Substring(strIndex2 + 1, strIndex3 - strIndex2 - 1);
                        if(Double.TryParse(strAux, out tempRx))
                        {
                            tempRx = tempRx / 10;
                            textBoxTempMax.Text = tempRx.ToString();
                            tempMax = tempRx;
                        }

                        strIndex4 = RxString.IndexOf(",", strIndex3 + 1);
                        strAux = RxString.Substring(strIndex3 + 1, strIndex4 - strIndex3 - 1);
                        if(Int32.TryParse(strAux, out probeRx))
                        {
                            // Only indexes that exist in comboBoxProbe are applied. Setting
                            // SelectedIndex also fires comboBoxProbe_SelectedIndexChanged, which
                            // stores the same value in probe.
                            if(probeRx == 0 || probeRx == 1 || probeRx == 2)
                            {
                                comboBoxProbe.SelectedIndex = probeRx;
                                probe = probeRx;
                            }
                        }

                        strIndex5 = RxString.IndexOf(",", strIndex4 + 1);
                        strAux = RxString.Substring(strIndex4 + 1, strIndex5 - strIndex4 - 1);
                        if(Int32.TryParse(strAux,out tempReactRx))
                        {
                            // trackBar1 spans 0–4, and assigning Value outside that range throws
                            // ArgumentOutOfRangeException. This exception is not caught by the
                            // timeout handler below.
                            trackBar1.Value = tempReactRx;
                            tempReact = tempReactRx;
                        }

                        strIndex6 = RxString.IndexOf(",", strIndex5 + 1);
                        strAux = RxString.Substring(strIndex5 + 1, strIndex6 - strIndex5 - 1);
                        if(Int32.TryParse(strAux, out currRx))
                        {
                            textBoxErrorCurr.Text = currRx.ToString();
                            currError = currRx;
                        }

                        // Everything after the seventh comma is the serial number, shown exactly
                        // as received.
                        strAux = RxString.Substring(strIndex6 + 1, RxString.Length - strIndex6 - 1);
                        labelSN_Ans.Text = strAux;

                        serialPort1.DiscardInBuffer();
                        textBoxActivity.AppendText("Configurations received from TRPT100\r\n");
                    }
                }
                catch (TimeoutException ex)
                {
                    
                }


            }
            else
            {
                textBoxActivity.AppendText("Can't connect to TRPT100\r\n");
            }
        }

        /// <summary>
        /// Acts only while the device port is open; SYS_Disconnect closes it and resets the device
        /// controls.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen==true)
            {
                SYS_Disconnect();
            }
            
              
        }

        /// <summary>
        /// Sends the seven working settings one command at a time, in TxString order, and reads one
        /// reply line after each. The first reply that is not ack, or a read timeout, stops the
        /// loop, so later settings are not sent. Every acknowledged command is followed by a 500 ms
        /// pause, which blocks the UI thread for at least 3.5 s on full success.
        /// </summary>
        private void SendConfigs(object sender, EventArgs e)
        {
            

            int cnt;
            cnt = 0;
            if (serialPort1.IsOpen==true)
            {
                // Currents and indexes are sent as plain integers, e.g. currMin 4000 gives
                // ":at&u4000\n"; temperatures follow as tenths.
                TxString[0] = setMinUA + currMin.ToString() + '\n';
                TxString[1] = setMaxUA + currMax.ToString() + '\n';
                // Convert.ToInt16 rounds to the nearest integer, with halves to even, and throws
                // OverflowException beyond ±32767. The text-box ranges keep the value between
                // -2000 and 6000, e.g. tempMax 400.0 becomes 4000.
                int aux = Convert.ToInt16(tempMin * 10);
                TxString[2] = setMinC + aux.ToString() + '\n';
                aux = Convert.ToInt16(tempMax * 10);
                TxString[3] = setMaxC + aux.ToString() + '\n';
                TxString[4] = setProbeConf + probe.ToString() + '\n';
                TxString[5] = setTempReact + tempReact.ToString() + '\n';
                TxString[6] = setUAError + currError.ToString() + '\n';

                foreach (String sendTo in TxString)
                {

                    serialPort1.Write(sendTo);
                    try
                    {
                        RxString = serialPort1.ReadLine();
                        if (stringComparer.Equals(ack, RxString))
                        {
                            cnt++;
                        }
                        else break;
                    }
                    catch (TimeoutException ex)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(500);

                }

                // cnt reaches 7 only when all seven commands were acknowledged.
                if (cnt > 6)
                {
                    label11.Text = "Système configuré avec succès!";
                }
                else label11.Text = "Erreur dans le processus de configuration!";

                serialPort1.DiscardInBuffer();

            }
            else SYS_Disconnect();


        }

        /// <summary>
        /// Closes the device port when the window closes.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen==true)
            {
                serialPort1.Close();
            }
        }

        /// <summary>
        /// Asks the device for one telemetry line and shows it. The reply is ';at&amp;m' followed
        /// by five fields: current in uA, probe temperature in hundredths of °C, probe index, board
        /// temperature in hundredths of °C, and reactivity. Example: ';at&amp;m12000,2534,1,3010,2'
        /// shows 12000, 25.34 and 30.1. Every exception, including a malformed line, is swallowed,
        /// and labels not yet reached keep their old text.
        /// </summary>
        private void buttonAskTelemetry_Click(object sender, EventArgs e)
        {
            //Send reading request to PT100
            label11.Text = "";
            labelC2W.Text = "";
            label36.Text = "";
            label43.Text = "";

            if (serialPort1.IsOpen == true)
            {
                serialPort1.Write(askTelemetry);

                try
                {
                    RxString = serialPort1.ReadLine();
                    strCmp = RxString.Substring(0, 5);

                    if (stringComparer.Equals(ansTelemetry, strCmp))
                    {
                        strIndex0 = RxString.IndexOf(",");
                        strAux = RxString.Substring(5, strIndex0 - 5);
                        if(Int32.TryParse(strAux, out currRx))
                            labelCurrent.Text = currRx.ToString();

                        strIndex1 = RxString.IndexOf(",", strIndex0 + 1);
                        strAux = RxString.Substring(strIndex0 + 1, strIndex1 - strIndex0 - 1);
                        if(Double.TryParse(strAux, out tempRx))
                        {
                            tempRx = tempRx / 100;
                            labelTemperature.Text = tempRx.ToString();
                        }
                            

                        strIndex2 = RxString.IndexOf(",", strIndex1 + 1);
                        strAux = RxString.Substring(strIndex1 + 1, strIndex2 - strIndex1 - 1);
                        // The probe index and reactivity are parsed into probeRx and tempReactRx
                        // only; no control shows them.
                        Int32.TryParse(strAux, out probeRx);

                        strIndex3 = RxString.IndexOf(",", strIndex2 + 1);
                        strAux = RxString.Substring(strIndex2 + 1, strIndex3 - strIndex2 - 1);
                        if(Double.TryParse(strAux, out tempRx))
                        {
                            tempRx = tempRx / 100;
                            labelTempPCB.Text = tempRx.ToString();
                        }
                            

                        strAux = RxString.Substring(strIndex3 + 1, RxString.Length - strIndex3 - 1);
                        Int32.TryParse(strAux, out tempReactRx);

                    }
                }
                catch
                {
                    
                }

                // Discarding after each exchange stops the rest of a partly read or unexpected
                // line from being taken as the next reply.
                serialPort1.DiscardInBuffer();

            }
            else SYS_Disconnect();

        }

        /// <summary>
        /// Closes the device link and returns the device controls to their disabled, empty state.
        /// It does not touch serialPort2, buttonDisConCalib or the calibration text boxes
        /// textBox1–3.
        /// </summary>
        private void SYS_Disconnect()
        {
            serialPort1.Close();
            labelSerial1.Text = "";
            buttonStart.Enabled = true;
            buttonStop.Enabled = false;
            buttonAskTelemetry.Enabled = false;
            buttonSetConfigs.Enabled = false;
            buttonLoadConfigs.Enabled = false;

            

            textBoxTempMax.Enabled = false;
            textBoxTempMin.Enabled = false;
            textBoxCurrMax.Enabled = false;
            textBoxCurrMin.Enabled = false;

            textBoxErrorCurr.Enabled = false;

            comboBoxProbe.Enabled = false;

            checkBoxResetCalib.Enabled = false;
            buttonSetCalib.Enabled = false;
            buttonGetCalib.Enabled = false;

            trackBar1.Enabled = false;
            button1.Enabled = false;

            //For STools 1.0

            textBox2WA.Enabled = false;
            textBox2WB.Enabled = false;
            textBox2WC.Enabled = false;
            textBox2WD.Enabled = false;
            textBox2W_Offset.Enabled = false;

            textBox3WA.Enabled = false;
            textBox3WB.Enabled = false;
            textBox3WC.Enabled = false;
            textBox3WD.Enabled = false;
            textBox3W_Offset.Enabled = false;

            textBox4WA.Enabled = false;
            textBox4WB.Enabled = false;
            textBox4WC.Enabled = false;
            textBox4WD.Enabled = false;
            textBox4W_Offset.Enabled = false;

            //STools2 
            textBoxTempMax.Text = "";
            textBoxTempMin.Text = "";
            textBoxCurrMax.Text = "";
            textBoxCurrMin.Text = "";

            textBoxErrorCurr.Text = "";

            label11.Text = "";
            labelC2W.Text = "";
            label36.Text = "";

            labelSN_Ans.Text = "";
            labelSN_Conf.Text = "";
            label43.Text = "";


            textBox2WA.Text = "";
            textBox2WB.Text = "";
            textBox2WC.Text = "";
            textBox2WD.Text = "";
            textBox2W_Offset.Text = "";

            textBox3WA.Text = "";
            textBox3WB.Text = "";
            textBox3WC.Text = "";
            textBox3WD.Text = "";
            textBox3W_Offset.Text = "";

            textBox4WA.Text = "";
            textBox4WB.Text = "";
            textBox4WC.Text = "";
            textBox4WD.Text = "";
            textBox4W_Offset.Text = "";

            buttonStartAutoCalib.Enabled = false;
            buttonInitTest.Enabled = false;
        }

        /// <summary>
        /// Same rule as textBoxTempMax_Leave: a parsed value from -200 to 600 °C becomes tempMax,
        /// and anything else resets tempMax and the box to 600.0.
        /// </summary>
        private void textBox2_Leave(object sender, EventArgs e)
        {
            double aux = 0;
            if(Double.TryParse(textBoxTempMax.Text, out aux))
            {
                if(aux > 600.0 || aux< -200.0)
                {
                    tempMax = 600.0;
                    textBoxTempMax.Text = "600.0";
                }
                else
                {
                    tempMax = aux;
                }
            }
            else
            {
                tempMax = 600.0;
                textBoxTempMax.Text = "600.0";
            }
            
        }

        /// <summary>
        /// Validates on Return, just as the Leave handler does on focus loss, so a typed value is
        /// committed either way. A number from -200 to 600 becomes tempMin. An unparsable or
        /// out-of-range entry resets it to -200.0, e.g. 700 becomes -200.0 and not 600. Only the
        /// fixed range is checked; tempMin is not compared with tempMax.
        /// </summary>
        private void textBoxTempMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                double aux = 0;
                if (Double.TryParse(textBoxTempMin.Text, out aux))
                {
                    if (aux > 600.0 || aux < -200.0)
                    {
                        tempMin = -200.0;
                        textBoxTempMin.Text = "-200.0";
                    }
                    else
                    {
                        tempMin = aux;
                    }
                }
                else
                {
                    tempMin = -200.0;
                    textBoxTempMin.Text = "-200.0";
                }
            }
        }

        /// <summary>
        /// Same rule as textBoxTempMin_KeyDown, applied when focus leaves the box.
        /// </summary>
        private void textBoxTempMin_Leave(object sender, EventArgs e)
        {
            double aux = 0;
            if (Double.TryParse(textBoxTempMin.Text, out aux))
            {
                if (aux > 600.0 || aux < -200.0)
                {
                    tempMin = -200.0;
                    textBoxTempMin.Text = "-200.0";
                }
                else
                {
                    tempMin = aux;
                }
            }
            else
            {
                tempMin = -200.0;
                textBoxTempMin.Text = "-200.0";
            }
        }

        /// <summary>
        /// Maximum temperature on Return: values from -200 to 600 °C are kept, and anything else,
        /// including a blank box, resets to 600.0.
        /// </summary>
        private void textBoxTempMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                double aux = 0;
                if (Double.TryParse(textBoxTempMax.Text, out aux))
                {
                    if (aux > 600.0 || aux < -200.0)
                    {
                        tempMax = 600.0;
                        textBoxTempMax.Text = "600.0";
                    }
                    else
                    {
                        tempMax = aux;
                    }
                }
                else
                {
                    tempMax = 600.0;
                    textBoxTempMax.Text = "600.0";
                }
            }
        }

        /// <summary>
        /// Same rule as textBoxTempMax_KeyDown, applied when focus leaves the box.
        /// </summary>
        private void textBoxTempMax_Leave(object sender, EventArgs e)
        {
            double aux = 0;
            if (Double.TryParse(textBoxTempMax.Text, out aux))
            {
                if (aux > 600.0 || aux < -200.0)
                {
                    tempMax = 600.0;
                    textBoxTempMax.Text = "600.0";
                }
                else
                {
                    tempMax = aux;
                }
            }
            else
            {
                tempMax = 600.0;
                textBoxTempMax.Text = "600.0";
            }
        }

        /// <summary>
        /// Both current limits share the 4000–20000 uA range. Out-of-range or unparsable text
        /// resets the maximum to 20000. Int32.TryParse rejects decimals, so 12000.5 resets too.
        /// </summary>
        private void textBoxCurrMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int aux = 0;
                if (Int32.TryParse(textBoxCurrMax.Text, out aux))
                {
                    if (aux > 20000 || aux < 4000)
                    {
                        currMax = 20000;
                        textBoxCurrMax.Text = "20000";
                    }
                    else
                    {
                        currMax = aux;
                    }
                }
                else
                {
                    currMax = 20000;
                    textBoxCurrMax.Text = "20000";
                }
            }
        }

        /// <summary>
        /// Same rule as textBoxCurrMax_KeyDown, applied when focus leaves the box.
        /// </summary>
        private void textBoxCurrMax_Leave(object sender, EventArgs e)
        {
            int aux = 0;
            if (Int32.TryParse(textBoxCurrMax.Text, out aux))
            {
                if(aux>20000 || aux<4000)
                {
                    currMax = 20000;
                    textBoxCurrMax.Text = "20000";
                }
                else
                {
                    currMax = aux;
                }
            }
            else
            {
                currMax = 20000;
                textBoxCurrMax.Text = "20000";
            }
        }

        /// <summary>
        /// Same range as the maximum, but a rejected entry resets the minimum to 4000. The two
        /// limits are not compared with each other.
        /// </summary>
        private void textBoxCurrMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int aux = 0;
                if (Int32.TryParse(textBoxCurrMin.Text, out aux))
                {
                    if (aux > 20000 || aux < 4000)
                    {
                        currMin = 4000;
                        textBoxCurrMin.Text = "4000";
                    }
                    else
                    {
                        currMin = aux;
                    }
                }
                else
                {
                    currMin = 4000;
                    textBoxCurrMin.Text = "4000";
                }
            }
        }

        /// <summary>
        /// Same rule as textBoxCurrMin_KeyDown, applied when focus leaves the box.
        /// </summary>
        private void textBoxCurrMin_Leave(object sender, EventArgs e)
        {
            int aux = 0;
            if (Int32.TryParse(textBoxCurrMin.Text, out aux))
            {
                if (aux > 20000 || aux < 4000)
                {
                    currMin = 4000;
                    textBoxCurrMin.Text = "4000";
                }
                else
                {
                    currMin = aux;
                }
            }
            else
            {
                currMin = 4000;
                textBoxCurrMin.Text = "4000";
            }
        }

        /// <summary>
        /// Error current is accepted in two separate bands, 3000–3500 or 20600–23000 uA. Anything
        /// between or outside them, or text that is not an integer, resets to 3000. For example,
        /// 3200 and 21000 are kept, while 5000 becomes 3000.
        /// </summary>
        private void textBoxErrorCurr_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                int aux = 0;
                if (Int32.TryParse(textBoxErrorCurr.Text, out aux))
                {
                    if (!((aux >= 3000 && aux <= 3500) || (aux >= 20600 && aux <= 23000)))
                    {
                        currError = 3000;
                        textBoxErrorCurr.Text = "3000";
                    }
                    else
                    {
                        currError = aux;
                    }
                }
                else
                {
                    currError = 3000;
                    textBoxErrorCurr.Text = "3000";
                }
            }
        }

        /// <summary>
        /// Same two-band rule as textBoxErrorCurr_KeyDown, applied when focus leaves the box.
        /// </summary>
        private void textBoxErrorCurr_Leave(object sender, EventArgs e)
        {
            int aux = 0;
            if (Int32.TryParse(textBoxErrorCurr.Text, out aux))
            {
                if (!((aux >= 3000 && aux <= 3500) || (aux >= 20600 && aux <= 23000)))
                {
                    currError = 3000;
                    textBoxErrorCurr.Text = "3000";
                }
                else
                {
                    currError = aux;
                }
            }
            else
            {
                currError = 3000;
                textBoxErrorCurr.Text = "3000";
            }
        }

        /// <summary>
        /// When checked, fills every calibration box with 0, 0, 1, 0 and offset 0 and locks the
        /// boxes, so buttonSetCalib_Click sends zero frames. When unchecked, clears and unlocks
        /// them. buttonSetCalib_Click never reads the A–D boxes; it reads the offset boxes only
        /// while this box is unchecked.
        /// </summary>
        private void checkBoxResetCalib_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxResetCalib.Checked == true)
            {
                textBox2WA.Text = "0";
                textBox2WA.Enabled = false;
                textBox2WB.Text = "0";
                textBox2WB.Enabled = false;
                textBox2WC.Text = "1";
                textBox2WC.Enabled = false;
                textBox2WD.Text = "0";
                textBox2WD.Enabled = false;
                textBox2W_Offset.Text = "0";
                textBox2W_Offset.Enabled = false;

                textBox3WA.Text = "0";
                textBox3WA.Enabled = false;
                textBox3WB.Text = "0";
                textBox3WB.Enabled = false;
                textBox3WC.Text = "1";
                textBox3WC.Enabled = false;
                textBox3WD.Text = "0";
                textBox3WD.Enabled = false;
                textBox3W_Offset.Text = "0";
                textBox3W_Offset.Enabled = false;

                textBox4WA.Text = "0";
                textBox4WA.Enabled = false;
                textBox4WB.Text = "0";
                textBox4WB.Enabled = false;
                textBox4WC.Text = "1";
                textBox4WC.Enabled = false;
                textBox4WD.Text = "0";
                textBox4WD.Enabled = false;
                textBox4W_Offset.Text = "0";
                textBox4W_Offset.Enabled = false;
            }
            else
            {
                textBox2WA.Text = "";
                textBox2WA.Enabled = true;
                textBox2WB.Text = "";
                textBox2WB.Enabled = true;
                textBox2WC.Text = "";
                textBox2WC.Enabled = true;
                textBox2WD.Text = "";
                textBox2WD.Enabled = true;
                textBox2W_Offset.Text = "";
                textBox2W_Offset.Enabled = true;

                textBox3WA.Text = "";
                textBox3WA.Enabled = true;
                textBox3WB.Text = "";
                textBox3WB.Enabled = true;
                textBox3WC.Text = "";
                textBox3WC.Enabled = true;
                textBox3WD.Text = "";
                textBox3WD.Enabled = true;
                textBox3W_Offset.Text = "";
                textBox3W_Offset.Enabled = true;

                textBox4WA.Text = "";
                textBox4WA.Enabled = true;
                textBox4WB.Text = "";
                textBox4WB.Enabled = true;
                textBox4WC.Text = "";
                textBox4WC.Enabled = true;
                textBox4WD.Text = "";
                textBox4WD.Enabled = true;
                textBox4W_Offset.Text = "";
                textBox4W_Offset.Enabled = true;
            }

        }

        /// <summary>
        /// Restores the snapshot from the last buttonSetConfigs_Click into both the working fields
        /// and the controls; nothing reaches the device until Set is pressed again. Before any
        /// send, the snapshot holds the field defaults.
        /// </summary>
        private void buttonLoadConfigs_Click(object sender, EventArgs e)
        {
            label11.Text = "";
            labelC2W.Text = "";
            label36.Text = "";

            textBoxCurrMin.Text = currMinMem.ToString();
            currMin = currMinMem;
            textBoxCurrMax.Text = currMaxMem.ToString();
            currMax = currMaxMem;
            textBoxTempMin.Text = tempMinMem.ToString();
            tempMin = tempMinMem;
            textBoxTempMax.Text = tempMaxMem.ToString();
            tempMax = tempMaxMem;

            // Setting the controls from code does not raise trackBar1.Scroll, so probe and
            // tempReact are also assigned directly.
            comboBoxProbe.SelectedIndex = probeMem;
            probe = probeMem;
            trackBar1.Value = tempReactMem;
            tempReact = tempReactMem;

            textBoxErrorCurr.Text = currErrorMem.ToString();
            currError = currErrorMem;

            label11.Text = "Configurations Chargées";
        }

        /// <summary>
        /// Stops auto-calibration. It closes the calibrator, stops timer1, resets calibPhase so the
        /// next run starts again at the 3-wire -175 °C point, and stops the elapsed-time display.
        /// Because waitSeconds pumps messages, this can run while another handler is inside a wait.
        /// That handler then resumes with the calibrator port closed, and its own checks or catch
        /// end the run.
        /// </summary>
        private void buttonDisConCalib_Click(object sender, EventArgs e)
        {
            CAL_ExitAutoCal();
            timer1.Enabled = false;
            calibPhase = 0;
            timer2.Enabled = false;
            stopWatch.Stop();
        }

        /// <summary>
        /// Runs the fixed part of auto-calibration, then hands over to timer1. It locks the
        /// buttons, finds the calibrator, chooses the CSV file and gives the device a serial
        /// number. Next it measures the reference resistor (CalRref, about 335 s) and switches the
        /// calibrator to thermometer output. Finally it sends all-zero calibrations for 2, 3 and 4
        /// wires, sets the device to 3-wire and drives the calibrator to -175 °C. Any failure ends
        /// with CAL_ExitAutoCal.
        /// </summary>
        private void buttonStartAutoCalib_Click(object sender, EventArgs e)
        {

            buttonAskTelemetry.Enabled = false;
            buttonGetCalib.Enabled = false;
            buttonSetCalib.Enabled = false;
            buttonSetConfigs.Enabled = false;
            buttonLoadConfigs.Enabled = false;
            buttonStart.Enabled = false;
            buttonStop.Enabled = false;
            buttonStartAutoCalib.Enabled = false;
            buttonInitTest.Enabled = false;
            button1.Enabled = false;

            //Connecting to calibrator
            if (CAL_Conect() == true)
            {
                textBoxActivity.AppendText("Conected to calibrator " + serialPort2.PortName + "\r\n");
                buttonDisConCalib.Enabled = true;
            }
            else
            {
                textBoxActivity.AppendText("Can't connect to calibrator\r\n");
                CAL_ExitAutoCal();
                return;
            }

            // waitSeconds keeps the window responsive; the Stop button enabled just above can run
            // during this wait.
            waitSeconds(5);

            progressBar1.Visible = true;
            progressBar1.Value = 5;

            //Check if a saving file was selected
            //If not a save dialog is oppened
            if (fileToSaveCal == "")
            {
                // A cancelled dialog returns an empty FileName, so the dialog reopens until a file
                // is chosen. The name is kept for later runs in the session, and each run appends
                // to that file.
                while (fileToSaveCal == "")
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "CSV File|*.csv";
                    sfd.Title = "Fichier pour enregistrer la calibration";
                    sfd.ShowDialog();
                    fileToSaveCal = sfd.FileName;
                }
            }

            //Set the PT100 SN
            if (TRPT100_SetSN() == false)
            {
                textBoxActivity.AppendText("Error connecting to TR PT100!\r\n");
                CAL_ExitAutoCal();
                return;
            }

            // snStr now holds the serial string the device acknowledged; the counter behind it has
            // already advanced.
            Microsoft.VisualBasic.Interaction.MsgBox("Calibrage départ pour sn: " + snStr, Microsoft.VisualBasic.MsgBoxStyle.Information, "Auto-Calibration");

            //Start calibration process
           //Start timer
            stopWatch.Restart();
            // timer2 shows stopWatch's elapsed time every second, until the last phase or Stop
            // halts both.
            timer2.Enabled = true;

            //Get Rref
            if (CalRref(false) == false)
            {
                textBoxActivity.AppendText("Error calibrating RREF!\r\n");
                CAL_ExitAutoCal();
                return;
            }

            //Prepare calibrator
            try
            {
                // CalRref left the calibrator as a 380 Ohm resistance, so it is set back to
                // thermometer output before the temperature setpoints. None of these writes is
                // answered or read.
                serialPort2.Write(clearSttAm);
                serialPort2.Write(waitAm);
                serialPort2.Write(setRTDAm);
                serialPort2.Write(setTSTypeRTDAm);
                serialPort2.Write(loopPowerOnAm);
            }
            catch
            {
                textBoxActivity.AppendText("Error communicating with calibrator!\r\n");
                CAL_ExitAutoCal();
                return;
            } 

            //Send default calibrations
            int cnt = 0;

            try
            {
                // With resetEnabled true, each frame carries five zero floats, so the readings
                // that follow are taken without any stored offset. cnt counts the wirings that
                // were not acknowledged, and any count above zero aborts.
                if (CAL_SendCalib(2, true) == false) cnt++;
                if (CAL_SendCalib(3, true) == false) cnt++;
                if (CAL_SendCalib(4, true) == false) cnt++;

            }
            catch
            {
                textBoxActivity.AppendText("Error communicating with TR PT100!\r\n");
                CAL_ExitAutoCal();
                return;
            }

            if (cnt > 0)
            {
                textBoxActivity.AppendText("Error communicating with TR PT100!\r\n");
                CAL_ExitAutoCal();
                return;
            }

            //Set pt100 probe to 3 wires
            progressBar1.Value = 20;

            try
            {
                // The device's reply to this wiring change is not read.
                // AskForTelemetry_Calibration discards the input buffer before its own request, so
                // that stale ack is dropped.
                serialPort1.Write(setProbeConf3W);
            }
            catch
            {
                textBoxActivity.AppendText("Error connecting to TR_PT100!\r\n");
                CAL_ExitAutoCal();
                this.SYS_Disconnect();
                return;
            }

            //Wait 5 seconds
            waitSeconds(5);


            //Simulate -175ºC
            try
            {
                // OPER turns the output on at this first setpoint; the later phases in timer1_Tick
                // only change the OUT value.
                serialPort2.Write(setOutAm + "-175 CEL\n");
                serialPort2.Write(setOperModeAM);

                textBoxActivity.AppendText("Measuring -175° (3-Wires)\r\n");
                //Wait 1 minute
                waitSeconds(60);


                //Ask for Temperature to calculate offset
                calibPhase = 0;
                // The first reading is taken by timer1 after its interval. The 60 s wait before it
                // lets the probe settle at -175 °C. After Arrêtez during it, the calibrator is
                // closed and timer1 stays off.
                timer1.Enabled = serialPort2.IsOpen;

            }
            catch
            {
                textBoxActivity.AppendText("Error connecting to Calibrator!\r\n");
                CAL_ExitAutoCal();
            }
        }

        /// <summary>
        /// Reads the stored calibration for 2, 3 and 4 wires in turn and fills each wiring's five
        /// boxes. Each answer must be exactly 27 bytes: the 6-byte AnsCalib header, five floats at
        /// 6, 10, 14, 18 and 22, and '\n'. cnt gets one bit per failed wiring (1, 2, 4), so any
        /// failure shows the error label, and a failed wiring's boxes stay empty.
        /// </summary>
        private void buttonGetCalib_Click(object sender, EventArgs e)
        {
            int cnt = 0;
            byte[] AnsBuff = new byte[6];

            label11.Text = "";
            labelC2W.Text = "";
            label36.Text = "";

            byte[] RxBuff = new byte[27];

            textBox2WA.Text = "";
            textBox2WB.Text = "";
            textBox2WC.Text = "";
            textBox2WD.Text = "";
            textBox2W_Offset.Text = "";

            textBox3WA.Text = "";
            textBox3WB.Text = "";
            textBox3WC.Text = "";
            textBox3WD.Text = "";
            textBox3W_Offset.Text = "";

            textBox4WA.Text = "";
            textBox4WB.Text = "";
            textBox4WC.Text = "";
            textBox4WD.Text = "";
            textBox4W_Offset.Text = "";



            // Pumps messages for 1 s so the cleared boxes repaint before the reads below. Each of
            // those reads can block the UI for up to 5 s.
            waitSeconds(1);

            if (serialPort1.IsOpen)
            {
                //2W
                try
                {

                    serialPort1.Write(GetCalib2);
                    if (ReceiveSerialToBuffer(ref RxBuff, 27) == 27)
                    {

                        if (BytesChecker(ref RxBuff, ref AnsCalib2, 6) == 6)
                        {
                            // BitConverter.ToSingle reads four bytes in this machine's byte order
                            // (BitConverter.IsLittleEndian), so the device's floats must arrive in
                            // that order.
                            flt1 = BitConverter.ToSingle(RxBuff, 6);
                            flt2 = BitConverter.ToSingle(RxBuff, 10);
                            flt3 = BitConverter.ToSingle(RxBuff, 14);
                            flt4 = BitConverter.ToSingle(RxBuff, 18);
                            flt5 = BitConverter.ToSingle(RxBuff, 22);

                            textBox2WA.Text = Convert.ToString(flt1);
                            textBox2WB.Text = Convert.ToString(flt2);
                            textBox2WC.Text = Convert.ToString(flt3);
                            textBox2WD.Text = Convert.ToString(flt4);
                            textBox2W_Offset.Text = Convert.ToString(flt5);

                        }
                        else cnt = 1;
                    }
                    else cnt = 1;

                }
                catch
                {
                    cnt = 1;
                }

                // Discarding drops any bytes beyond the 27 read, and the 250 ms pause separates
                // one request from the next.
                serialPort1.DiscardInBuffer();
                System.Threading.Thread.Sleep(250);

                //3W
                try
                {

                    serialPort1.Write(GetCalib3);
                    if (ReceiveSerialToBuffer(ref RxBuff, 27) == 27)
                    {

                        if (BytesChecker(ref RxBuff, ref AnsCalib3, 6) == 6)
                        {
                            flt1 = BitConverter.ToSingle(RxBuff, 6);
                            flt2 = BitConverter.ToSingle(RxBuff, 10);
                            flt3 = BitConverter.ToSingle(RxBuff, 14);
                            flt4 = BitConverter.ToSingle(RxBuff, 18);
                            flt5 = BitConverter.ToSingle(RxBuff, 22);

                            textBox3WA.Text = Convert.ToString(flt1);
                            textBox3WB.Text = Convert.ToString(flt2);
                            textBox3WC.Text = Convert.ToString(flt3);
                            textBox3WD.Text = Convert.ToString(flt4);
                            textBox3W_Offset.Text = Convert.ToString(flt5);

                        }
                        else cnt += 2;
                    }
                    else cnt += 2;

                }
                catch
                {
                    cnt += 2;
                }

                serialPort1.DiscardInBuffer();
                System.Threading.Thread.Sleep(250);

                //4W
                try
                {

                    serialPort1.Write(GetCalib4);
                    if (ReceiveSerialToBuffer(ref RxBuff, 27) == 27)
                    {

                        if (BytesChecker(ref RxBuff, ref AnsCalib4, 6) == 6)
                        {
                            flt1 = BitConverter.ToSingle(RxBuff, 6);
                            flt2 = BitConverter.ToSingle(RxBuff, 10);
                            flt3 = BitConverter.ToSingle(RxBuff, 14);
                            flt4 = BitConverter.ToSingle(RxBuff, 18);
                            flt5 = BitConverter.ToSingle(RxBuff, 22);

                            textBox4WA.Text = Convert.ToString(flt1);
                            textBox4WB.Text = Convert.ToString(flt2);
                            textBox4WC.Text = Convert.ToString(flt3);
                            textBox4WD.Text = Convert.ToString(flt4);
                            textBox4W_Offset.Text = Convert.ToString(flt5);

                        }
                        else cnt += 4;
                    }
                    else cnt += 4;

                }
                catch
                {
                    cnt += 4;
                }



                if (cnt > 0) label36.Text = "Erreur Demander Étalonnage";
                else label36.Text = "Success Demander Étalonnage";

                serialPort1.DiscardInBuffer();
                System.Threading.Thread.Sleep(250);
            }
            else SYS_Disconnect();


        }

        /// <summary>
        /// Sends three calibration frames: 2-wire, then 3-wire, then 4-wire. Coefficients A–D are
        /// always 0. The fifth float is the wiring's offset box, or 0 when checkBoxResetCalib is
        /// checked. A block that throws adds its bit (1, 2 or 4) to cntFalse, whether the error
        /// came from Convert.ToSingle on its box or from the write. cntSucess counts acknowledged
        /// frames.
        /// </summary>
        private void buttonSetCalib_Click(object sender, EventArgs e)
        {
            int cntSucess = 0;
            int cntFalse = 0;
            label11.Text = "";
            labelC2W.Text = "";
            label36.Text = "";

            labelC2W.Text = "";
            try
            {
                if (checkBoxResetCalib.Checked == false)
                {
                    flt1 = 0;
                    flt2 = 0;
                    flt3 = 0;
                    flt4 = 0;
                    // Convert.ToSingle parses with the current culture. An empty or non-numeric
                    // box throws FormatException, and that wiring's frame is not sent.
                    flt5 = Convert.ToSingle(textBox2W_Offset.Text);
                }
                else
                {
                    flt1 = 0;
                    flt2 = 0;
                    flt3 = 0;
                    flt4 = 0;
                    flt5 = 0;
                }

                byte[] B1 = BitConverter.GetBytes(flt1);
                byte[] B2 = BitConverter.GetBytes(flt2);
                byte[] B3 = BitConverter.GetBytes(flt3);
                byte[] B4 = BitConverter.GetBytes(flt4);
                byte[] B5 = BitConverter.GetBytes(flt5);
                // Frame layout: 6 header bytes, then 5 floats of 4 bytes at 6, 10, 14, 18 and 22,
                // which ends at index 25; index 26 holds the newline.
                byte[] msgToSend = new byte[27];

                CopyToBuffer(ref setCalib2, ref msgToSend, 0, 6);

                CopyToBuffer(ref B1, ref msgToSend, 6, B1.Length);
                CopyToBuffer(ref B2, ref msgToSend, 6 + B1.Length, B2.Length);
                CopyToBuffer(ref B3, ref msgToSend, 6 + B1.Length + B2.Length, B3.Length);
                CopyToBuffer(ref B4, ref msgToSend, 6 + B1.Length + B2.Length + B3.Length, B4.Length);
                CopyToBuffer(ref B5, ref msgToSend, 6 + B1.Length + B2.Length + B3.Length + B4.Length, B5.Length);

                msgToSend[26] = 10; // new line

                cntSucess += SendBufferToSerial(msgToSend, 27);
            }
            catch
            {
                cntFalse += 1;
            }

            serialPort1.DiscardInBuffer();
            System.Threading.Thread.Sleep(250);

            try
            {
                if (checkBoxResetCalib.Checked == false)
                {
                    flt1 = 0;
                    flt2 = 0;
                    flt3 = 0;
                    flt4 = 0;
                    flt5 = Convert.ToSingle(textBox3W_Offset.Text);
                }
                else
                {
                    flt1 = 0;
                    flt2 = 0;
                    flt3 = 0;
                    flt4 = 0;
                    flt5 = 0;
                }

                byte[] B1 = BitConverter.GetBytes(flt1);
                byte[] B2 = BitConverter.GetBytes(flt2);
                byte[] B3 = BitConverter.GetBytes(flt3);
                byte[] B4 = BitConverter.GetBytes(flt4);
                byte[] B5 = BitConverter.GetBytes(flt5);
                byte[] msgToSend = new byte[27];

                CopyToBuffer(ref setCalib3, ref msgToSend, 0, 6);

                CopyToBuffer(ref B1, ref msgToSend, 6, B1.Length);
                CopyToBuffer(ref B2, ref msgToSend, 6 + B1.Length, B2.Length);
                CopyToBuffer(ref B3, ref msgToSend, 6 + B1.Length + B2.Length, B3.Length);
                CopyToBuffer(ref B4, ref msgToSend, 6 + B1.Length + B2.Length + B3.Length, B4.Length);
                CopyToBuffer(ref B5, ref msgToSend, 6 + B1.Length + B2.Length + B3.Length + B4.Length, B5.Length);

                msgToSend[26] = 10; // new line

                cntSucess += SendBufferToSerial(msgToSend, 27);
            }
            catch
            {
                cntFalse += 2;
            }

            serialPort1.DiscardInBuffer();
            System.Threading.Thread.Sleep(250);

            try
            {
                if (checkBoxResetCalib.Checked == false)
                {
                    flt1 = 0;
                    flt2 = 0;
                    flt3 = 0;
                    flt4 = 0;
                    flt5 = Convert.ToSingle(textBox4W_Offset.Text);

                }
                else
                {
                    flt1 = 0;
                    flt2 = 0;
                    flt3 = 0;
                    flt4 = 0;
                    flt5 = 0;
                }

                byte[] B1 = BitConverter.GetBytes(flt1);
                byte[] B2 = BitConverter.GetBytes(flt2);
                byte[] B3 = BitConverter.GetBytes(flt3);
                byte[] B4 = BitConverter.GetBytes(flt4);
                byte[] B5 = BitConverter.GetBytes(flt5);
                byte[] msgToSend = new byte[27];

                CopyToBuffer(ref setCalib4, ref msgToSend, 0, 6);

                CopyToBuffer(ref B1, ref msgToSend, 6, B1.Length);
                CopyToBuffer(ref B2, ref msgToSend, 6 + B1.Length, B2.Length);
                CopyToBuffer(ref B3, ref msgToSend, 6 + B1.Length + B2.Length, B3.Length);
                CopyToBuffer(ref B4, ref msgToSend, 6 + B1.Length + B2.Length + B3.Length, B4.Length);
                CopyToBuffer(ref B5, ref msgToSend, 6 + B1.Length + B2.Length + B3.Length + B4.Length, B5.Length);


                msgToSend[26] = 10; // new line

                cntSucess += SendBufferToSerial(msgToSend, 27);
            }
            catch
            {
                cntFalse += 4;
            }

            serialPort1.DiscardInBuffer();

            // Success needs all three acks. Otherwise cntFalse picks the message. 0 means every
            // value converted but an ack was missing, and each set bit names a wiring whose block
            // failed. For example, an empty 3-wire box on its own gives 2, the 3-fils message.
            if (cntSucess > 2)
            {
                labelC2W.Text = "L'étalonnage exécuté avec succès!";
            }
            else
            {
                switch (cntFalse)
                {
                    case 0:
                        labelC2W.Text = "Erreur: Communication avec PT100!";
                        break;
                    case 1:
                        labelC2W.Text = "Erreur: Format numérique 2-fils!";
                        break;
                    case 2:
                        labelC2W.Text = "Erreur: Format numérique 3-fils!";
                        break;
                    case 3:
                        labelC2W.Text = "Erreur: Format numérique 2 et 3-fils!";
                        break;
                    case 4:
                        labelC2W.Text = "Erreur: Format numérique 4-fils!";
                        break;
                    case 5:
                        labelC2W.Text = "Erreur: Format numérique 2 et 4-fils!";
                        break;
                    case 6:
                        labelC2W.Text = "Erreur: Format numérique 3 et 4-fils!";
                        break;
                    case 7:
                        labelC2W.Text = "Erreur: Format numérique 2, 3 et 4-fils!";
                        break;


                }
            }




        }

        /// <summary>
        /// Copies lenght bytes from the start of buffFrom into buffDes, starting at index. The
        /// caller must size buffDes so that index + lenght fits, or IndexOutOfRangeException is
        /// thrown.
        /// </summary>
        private void CopyToBuffer(ref byte[] buffFrom,ref byte[] buffDes, int index, int lenght)
        {
            for(int i=0;i<lenght;i++)
            {
                buffDes[index + i] = buffFrom[i];
            }
        }

        /// <summary>
        /// One step of the auto-calibration state machine, run every 30 s (timer1.Interval). Each
        /// tick reads the device temperature at the setpoint the calibrator has held since the
        /// previous step. It stores that reading under calibPhase and then moves the calibrator to
        /// the next setpoint, so every point settles for at least one interval before it is read.
        /// Phase 3 closes the 3-wire run and starts 4-wire; phase 7 closes the 4-wire run, sends
        /// all offsets and finishes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //ask for telemetry

            double pt100_temp = 0;

            // Disabled first because phase 3 waits 30 s with waitSeconds, which pumps messages; a
            // still-enabled timer would fire this handler again during that wait.
            timer1.Enabled = false; //disable timer until finish

            pt100_temp = AskForTelemetry_Calibration();

            // 0xFFFF (65535.0) is AskForTelemetry_Calibration's failure value. One retry is made
            // before the else branch at the end abandons the run.
            if (pt100_temp == 0xFFFF) //try again to ask
            {
                pt100_temp = AskForTelemetry_Calibration();
                if (pt100_temp == 0xFFFF) //final communication failure!
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Error getting temperature from TR PT100", Microsoft.VisualBasic.MsgBoxStyle.Critical, "Auto-Calibration");
                }

            }

            if (pt100_temp != 0xFFFF)
            {
                try
                {
                    switch (calibPhase)
                    {
                        case 0:

                            // Phase 0 stores the -175 °C reading; the phases then visit 0, 100 and
                            // 300 °C, matching TempCalibrator's order.
                            TempCalib3W[0] = pt100_temp;

                            System.Threading.Thread.Sleep(250);
                            //put to 0

                            serialPort2.Write(setOutAm + "0\n");
                            textBoxActivity.AppendText("Measuring 0° (3-Wires)\r\n");

                            progressBar1.Value = 46;

                            calibPhase++;
                            break;

                        case 1:

                            TempCalib3W[1] = pt100_temp;

                            System.Threading.Thread.Sleep(250);
                            //put to 100

                            serialPort2.Write(setOutAm + "100\n");
                            textBoxActivity.AppendText("Measuring 100° (3-Wires)\r\n");

                            progressBar1.Value = 52;

                            calibPhase++;
                            break;

                        case 2:

                            TempCalib3W[2] = pt100_temp;

                            System.Threading.Thread.Sleep(250);
                            //put to 300

                            serialPort2.Write(setOutAm + "300\n");
                            textBoxActivity.AppendText("Measuring 300° (3-Wires)\r\n");

                            progressBar1.Value = 58;

                            calibPhase++;
                            break;

                        case 3:

                            TempCalib3W[3] = pt100_temp;

                            System.Threading.Thread.Sleep(250);

                            textBoxActivity.AppendText("End Calibration 3-Wires\r\n");

                            progressBar1.Value = 70;

                            //Change to 4 wires

                            System.Threading.Thread.Sleep(250);

                            // The device moves to 4-wire before the 3-wire offset is sent; the
                            // frame below still reaches the 3-wire slot because its header selects
                            // the wiring.
                            serialPort1.Write(setProbeConf4W);

                            //Calc offset and Save

                            CalcOffset_SaveCal(snStr, "3-Wires", TempCalib3W, TempCalibrator);
                            // CalcOffset_SaveCal has just set offSetCal[1], so this frame carries
                            // the fresh 3-wire offset, with A–D at 0.
                            if (CAL_SendCalib(3, false) == false)
                                textBoxActivity.AppendText("Error sending 3-Wires calibration!\r\n");
                            else textBoxActivity.AppendText("3-Wires calibration sent\r\n");

                            //Start new calibration

                            serialPort2.Write(setOutAm + "-175\n");
                            textBoxActivity.AppendText("Measuring -175° (4-Wires)\r\n");

                            progressBar1.Value = 73;
                            timer1.Enabled = false; //Stop timer

                            // The timer is already off. This 30 s wait plus the next 30 s interval
                            // gives the 4-wire -175 °C point about 60 s to settle.
                            waitSeconds(30);
                            // Enabled here and assigned again after the switch to
                            // serialPort2.IsOpen. The second assignment decides, so a Stop during
                            // the wait leaves the timer off.
                            timer1.Enabled = true; //start 

                            calibPhase++;

                            break;

                        case 4:

                            // The 4-wire readings fill TempCalib4W in the same order: -175, 0,
                            // 100, 300.
                            TempCalib4W[0] = pt100_temp;

                            System.Threading.Thread.Sleep(250);
                            serialPort2.Write(setOutAm + "0\n");
                            textBoxActivity.AppendText("Measuring 0° (4-Wires)\r\n");

                            progressBar1.Value = 79;

                            calibPhase++;
                            break;

                        case 5:

                            TempCalib4W[1] = pt100_temp;

                            System.Threading.Thread.Sleep(250);
                            serialPort2.Write(setOutAm + "100\n");
                            textBoxActivity.AppendText("Measuring 100° (4-Wires)\r\n");

                            progressBar1.Value = 85;

                            calibPhase++;
                            break;

                        case 6:

                            TempCalib4W[2] = pt100_temp;

                            System.Threading.Thread.Sleep(250);
                            serialPort2.Write(setOutAm + "300\n");
                            textBoxActivity.AppendText("Measuring 300° (4-Wires)\r\n");

                            progressBar1.Value = 91;

                            calibPhase++;
                            break;

                        case 7:

                            // Last point: the calibrator output goes to standby before the offsets
                            // are computed and sent.
                            TempCalib4W[3] = pt100_temp;

                            System.Threading.Thread.Sleep(250);

                            //put to standby mode

                            serialPort2.Write(setStbyModeAM);
                            textBoxActivity.AppendText("End Calibration 4-Wires\r\n");

                            progressBar1.Value = 100;

                            //Calc offset and Save

                            CalcOffset_SaveCal(snStr, "4-Wires", TempCalib4W, TempCalibrator);
                            // The 4-wire call to CalcOffset_SaveCal also copied the offset into
                            // offSetCal[0], so the 2-wire frame sent next carries the same value.
                            if (CAL_SendCalib(4, false) == false)
                                textBoxActivity.AppendText("Error sending 4-Wires calibration!\r\n");
                            else textBoxActivity.AppendText("4-Wires calibration sent\r\n");

                            //Save with 2wire offset
                            if (CAL_SendCalib(2, false) == false)
                                textBoxActivity.AppendText("Error sending 2-Wires calibration!\r\n");
                            else textBoxActivity.AppendText("2-Wires calibration sent\r\n");

                            //Ends process
                            progressBar1.Visible = false;
                            timer1.Enabled = false;
                            Microsoft.VisualBasic.Interaction.Beep();
                            Microsoft.VisualBasic.Interaction.MsgBox("End of calibration for sn: " + snStr, Microsoft.VisualBasic.MsgBoxStyle.Information, "TR_PT100 Calibration");
                            textBoxActivity.AppendText("End of calibration for sn: " + snStr + "\r\n");

                            // Reaching 8 triggers the clean-up below on this same tick.
                            calibPhase++;
                            break;

                        default:
                            break;

                    }

                    // Clean-up after the last point: loop power off, buttons unlocked, calibrator
                    // closed and the clock stopped. buttonStart is enabled only if the device port
                    // is closed. For any other phase, the timer is re-armed only while the
                    // calibrator port is still open.
                    if (calibPhase == 8)
                    {
                        calibPhase = 0;
                        timer1.Enabled = false;
                        serialPort2.Write(loopPowerOffAm);
                        buttonAskTelemetry.Enabled = true;
                        buttonGetCalib.Enabled = true;
                        buttonSetCalib.Enabled = true;
                        buttonSetConfigs.Enabled = true;
                        buttonLoadConfigs.Enabled = true;
                        buttonStart.Enabled = !serialPort1.IsOpen;
                        buttonStop.Enabled = true;
                        buttonStartAutoCalib.Enabled = true;
                        buttonInitTest.Enabled = true;
                        buttonDisConCalib.Enabled = false;
                        button1.Enabled = true;
                        labelCalCurr.Text = "";
                        labelCalTemp.Text = "";

                        CAL_ExitAutoCal();
                        timer2.Enabled = false;
                        stopWatch.Stop();
                        
                    }
                    else timer1.Enabled = serialPort2.IsOpen;
                }
                catch
                {
                    // Any exception in a phase, such as a write to a calibrator port already
                    // closed, ends the run and disconnects the device as well.
                    Microsoft.VisualBasic.Interaction.Beep();
                    textBoxActivity.AppendText("Error in the communications!\r\n");
                    CAL_ExitAutoCal();
                    SYS_Disconnect();

                    calibPhase = 0;
                    timer1.Enabled = false;
                }
                
            }
            else
            {
                // Both telemetry attempts failed, so the run ends the same way as on a
                // communication error.
                Microsoft.VisualBasic.Interaction.Beep();
                textBoxActivity.AppendText("Error getting temperature from TR PT100!\r\n");
                CAL_ExitAutoCal();
                SYS_Disconnect();
                calibPhase = 0;
                timer1.Enabled = false;
            }

        }

        /// <summary>
        /// Writes length bytes and reads one reply line. Returns 1 only if that line equals ack,
        /// and 0 for any other line or a read timeout (2 s, as set when connecting). The write is
        /// outside the try, so its errors reach the caller. A closed port resets the UI through
        /// SYS_Disconnect and returns 0.
        /// </summary>
        private int SendBufferToSerial(byte[] buff,int length)
        {
            if (serialPort1.IsOpen == true)
            {
                serialPort1.Write(buff, 0, length);

                try
                {

                    RxString = serialPort1.ReadLine();
                    if (stringComparer.Equals(ack, RxString))
                    {
                        return 1;
                    }
                    else return 0;

                }
                catch (TimeoutException ex)
                {

                    return 0;
                }
            }
            else
            {
                SYS_Disconnect();
                return 0;
            }
        }

        /// <summary>
        /// Scroll fires only on user moves; code that sets trackBar1.Value assigns tempReact
        /// itself.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            tempReact = trackBar1.Value;
        }

        /// <summary>
        /// Called on the UI thread, Invoke runs SendConfigs synchronously, and an exception thrown
        /// inside it is rethrown here and reported. The snapshot below is taken from the controls
        /// whatever the outcome, so Load restores the last attempted settings, not the last
        /// acknowledged ones.
        /// </summary>
        private void buttonSetConfigs_Click(object sender, EventArgs e)
        {
            label11.Text = "";
            labelC2W.Text = "";
            label36.Text = "";
            try
            {
                this.Invoke(new EventHandler(SendConfigs));
            }
            catch (Exception exc) { label11.Text = "Erreur dans le processus de configuration!"; }


            int mem;
            if (Int32.TryParse(textBoxCurrMin.Text, out mem))
            {
                currMinMem = mem;
            }
            if (Int32.TryParse(textBoxCurrMax.Text, out mem))
            {
                currMaxMem = mem;
            }

            double memTemp;
            if (Double.TryParse(textBoxTempMin.Text, out memTemp))
            {
                tempMinMem = memTemp;
            }
            if (Double.TryParse(textBoxTempMax.Text, out memTemp))
            {
                tempMaxMem = memTemp;
            }

            if(Int32.TryParse(textBoxErrorCurr.Text, out mem))
            {
                currErrorMem = mem;
            }

            // SelectedIndex is -1 when nothing is selected, and that value is stored as it is.
            probeMem = comboBoxProbe.SelectedIndex;
            tempReactMem = trackBar1.Value;
        }

        /// <summary>
        /// Maps the selected index to probe; a cleared selection (-1) leaves probe unchanged.
        /// </summary>
        private void comboBoxProbe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxProbe.SelectedIndex == 0)
            {
                probe = 0;
            }
            else if (comboBoxProbe.SelectedIndex == 1)
            {
                probe = 1;
            }
            else if (comboBoxProbe.SelectedIndex == 2)
            {
                probe = 2;
            }
        }

        /// <summary>
        /// Waits in a tight loop, without pumping messages, until at least length bytes are
        /// buffered or 5 s pass, then reads exactly that many. Returns length only if the read
        /// filled the buffer and its last byte is '\n', otherwise 0. Bytes beyond length stay in
        /// the input buffer for the caller to discard. A closed port resets the UI and returns 0.
        /// </summary>
        private int ReceiveSerialToBuffer(ref byte[] buff, int length)
        {
            if (serialPort1.IsOpen == true)
            {
                int cnt;
                try
                {
                    DateTime start = DateTime.UtcNow;
                    while (serialPort1.BytesToRead < length)
                    {
                        if (DateTime.UtcNow.Subtract(start).TotalMilliseconds > 5000)
                        {
                            throw new TimeoutException();
                        }
                    }
                    cnt = serialPort1.Read(buff, 0, length);
                    if (cnt == length && buff[length - 1] == '\n')
                    {
                        return cnt;

                    }
                    else
                    {
                        return 0;
                    }
                }
                catch (TimeoutException ex)
                {
                    return 0;
                }
            }
            else
            {
                SYS_Disconnect();
                return 0;
            }
        }

        private void buttonHTest_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Counts the positions among the first length bytes where both arrays agree; callers
        /// require the count to equal length, that is, the whole header must match.
        /// </summary>
        private int BytesChecker(ref byte[] buff1,ref byte[] buff2,int length)
        {
            int cnt = 0;
            for(int i = 0; i < length; i++)
            {
                if (buff1[i] == buff2[i]) cnt++;
            }
            return cnt;
        }

        /// <summary>
        /// Builds YYMMDD from the current culture's short-date string by taking characters 8–9, 3–4
        /// and 0–1. This is correct only for a ten-character day/month/four-digit-year layout.
        /// Other layouts give other digits, or throw when the string is shorter.
        /// </summary>
        private string GetDate_ToSN()
        {
            string s_date_today = DateTime.Today.ToString("d");
            return s_date_today.Substring(8, 2) + s_date_today.Substring(3, 2) + s_date_today.Substring(0, 2); //YYMMDD
        }

        /// <summary>
        /// Requests one telemetry line for the calibration runs and returns the probe temperature
        /// in °C, e.g. 2534 becomes 25.34. It also updates calCurr, calTemp, calTpcb and the two
        /// labels. It returns 0xFFFF when the port is closed, the reply times out or is malformed,
        /// the header differs, or the temperature does not parse. A bad current or board value does
        /// not fail the call.
        /// </summary>
        private double AskForTelemetry_Calibration()
        {
            double retVal = 0xFFFF;
            if (serialPort1.IsOpen == true)
            {
                // Discarding first drops unread replies, such as the ack of a wiring change
                // written without a read, so ReadLine gets the telemetry line.
                serialPort1.DiscardInBuffer();

                serialPort1.Write(askTelemetry);

                try
                {
                    RxString = serialPort1.ReadLine();
                    strCmp = RxString.Substring(0, 5);

                    if (stringComparer.Equals(ansTelemetry, strCmp))
                    {
                        strIndex0 = RxString.IndexOf(",");
                        strAux = RxString.Substring(5, strIndex0 - 5);
                        if(Int32.TryParse(strAux, out currRx))
                        {

                            labelCalCurr.Text = "Current (uA): " + currRx.ToString();
                            calCurr = currRx;
                        }



                        strIndex1 = RxString.IndexOf(",", strIndex0 + 1);
                        strAux = RxString.Substring(strIndex0 + 1, strIndex1 - strIndex0 - 1);
                        if(Double.TryParse(strAux, out tempRx))
                        {
                            tempRx = tempRx / 100.0;
                            retVal = tempRx;
                            labelCalTemp.Text = "Temperature (°C): " + tempRx.ToString();
                            calTemp = tempRx;
                        }
                            


                        // The third field, the probe index, is located only to reach the fourth,
                        // the board temperature.
                        strIndex2 = RxString.IndexOf(",", strIndex1 + 1);
                        strAux = RxString.Substring(strIndex1 + 1, strIndex2 - strIndex1 - 1);

                        strIndex3 = RxString.IndexOf(",", strIndex2 + 1);
                        strAux = RxString.Substring(strIndex2 + 1, strIndex3 - strIndex2 - 1);
                        if(Double.TryParse(strAux, out tempRx))
                        {
                            tempRx = tempRx / 100;
                            calTpcb = tempRx;
                        }
                    }
                }
                catch
                {
                    retVal = 0xFFFF;
                }
                serialPort1.DiscardInBuffer();
            }
            else retVal = 0xFFFF;

            return retVal;
        }

        /// <summary>
        /// Quick check of a unit before calibrating. It connects the calibrator, sets the device to
        /// 2-wire, and lets Cal_InitialTest simulate 0 °C and compare both sides. On failure the
        /// message lists the loop current from the calibrator in amperes and the device's probe and
        /// board temperatures.
        /// </summary>
        private void buttonInitTest_Click(object sender, EventArgs e)
        {
            //disable buttons
            buttonInitTest.Enabled = false;
            buttonAskTelemetry.Enabled = false;
            buttonGetCalib.Enabled = false;
            buttonSetCalib.Enabled = false;
            buttonSetConfigs.Enabled = false;
            buttonLoadConfigs.Enabled = false;
            buttonStart.Enabled = false;
            buttonStop.Enabled = false;
            buttonStartAutoCalib.Enabled = false;

            //Connectiong to calibrator
            if (CAL_Conect() == true)
            {
                textBoxActivity.AppendText("Conected to calibrator (Initial Test) " + serialPort2.PortName + "\r\n");
            }
            else
            {
                textBoxActivity.AppendText("Can't connect to calibrator (Initial Test)\r\n");
                CAL_ExitAutoCal();
                return;
            }

            waitSeconds(3);

            labelInitTest.Text = "Running initial test...";

            //Initial Test function
            serialPort1.Write(setProbeConf2W);

            // The 2-wire command above gets no read; the telemetry request inside the test
            // discards its ack.
            if (Cal_InitialTest() == false)
            {
                labelInitTest.Text = "Finished with error!";
                Microsoft.VisualBasic.Interaction.MsgBox("TR PT100 failed the initial test!!\r\n" +
                    "Measures:\r\n" +
                    "Curr (mA): " + calCurrAm.ToString() + "\r\n" +
                    "T (°C): " + calTemp.ToString() + "\r\n" +
                    "Tpcb (°C): " + calTpcb.ToString() + "\r\n"
                    , Microsoft.VisualBasic.MsgBoxStyle.Critical, "Auto-Calibration");

            }
            else
            {
                labelInitTest.Text = "Finished with success!";
                Microsoft.VisualBasic.Interaction.MsgBox("TR PT100 passed the initial test!"
                    , Microsoft.VisualBasic.MsgBoxStyle.Information, "Auto-Calibration");
            }
            // Loop power is removed and the calibrator put on standby before the port closes,
            // whichever way the test ended, unless a calibrator error has already closed it.
            if (serialPort2.IsOpen)
            {
                serialPort2.Write(loopPowerOffAm);
                serialPort2.Write(setStbyModeAM);
            }

            //Disconnect calibrator
            CAL_ExitAutoCal();

            waitSeconds(1);
            labelInitTest.Text = "...";

        }

        /// <summary>
        /// Runs a stand-alone reference-resistor calibration. It locks the buttons, lets CalRref
        /// open and release the calibrator itself (calCon true), and unlocks them afterwards
        /// whatever the result. textBox1–3 are enabled to show the echoed values and are disabled
        /// again 3 s after the run.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //disable buttons
            buttonInitTest.Enabled = false;
            buttonAskTelemetry.Enabled = false;
            buttonGetCalib.Enabled = false;
            buttonSetCalib.Enabled = false;
            buttonSetConfigs.Enabled = false;
            buttonLoadConfigs.Enabled = false;
            buttonStart.Enabled = false;
            buttonStop.Enabled = false;
            buttonStartAutoCalib.Enabled = false;
            button1.Enabled = false;

            textBox1.Enabled = true;
            textBox2.Enabled = true;
            textBox3.Enabled = true;

            if (CalRref(true) == false)
            {
                textBoxActivity.AppendText("ERROR calibrating RREF!\r\n");

            }

            //Enable buttons
            buttonInitTest.Enabled = true;
            buttonAskTelemetry.Enabled = true;
            buttonGetCalib.Enabled = true;
            buttonSetCalib.Enabled = true;
            buttonSetConfigs.Enabled = true;
            buttonLoadConfigs.Enabled = true;
            buttonStart.Enabled = !serialPort1.IsOpen;
            buttonStop.Enabled = true;
            buttonStartAutoCalib.Enabled = true;
            button1.Enabled = true;

            waitSeconds(3);

            textBox1.Enabled = false;
            textBox2.Enabled = false;
            textBox3.Enabled = false;
        }

        //This function will calibrate RREF of the PT100
        private bool CalRref(bool calCon)
        {
            // With calCon true, CalRref opens and closes the calibrator itself; with false it uses
            // the already open serialPort2 and leaves it open. The calibrator outputs 380 Ohm. The
            // device is sampled at 3 wires after 180 s and at 4 wires after another 120 s, five
            // raw ADC reads 3 s apart each time. rref[1] and rref[2] come from the means, rref[0]
            // copies rref[2], and the three go out in one 18-byte frame.
            int[] rawADCvals = { 0, 0, 0, 0, 0 };
            uint i2, j2;
            bool retVal = false;

            try
            {
                if (calCon == true)
                {
                    retVal = CAL_Conect();
                }
                else
                {
                    retVal = true;
                }

                if (retVal == true)
                {
                    textBoxActivity.AppendText("Set cal to get rref\r\n");
                    serialPort2.Write(clearSttAm);

                    serialPort2.Write(waitAm);
                    serialPort2.Write(setRTDohmsAm);
                    serialPort2.Write(setTSTypeRTDAm);
                    serialPort2.Write(loopPowerOnAm);

                    waitSeconds(5);
                    serialPort2.Write(setOutAm + "380 Ohm\n");
                    serialPort2.Write(setOperModeAM);

                }
                else
                {
                    textBoxActivity.AppendText("Error connecting to Cal\r\n");
                    return false;
                }
            }
            catch
            {
                // Setting up the calibrator failed; the port is closed only if this call opened
                // it.
                textBoxActivity.AppendText("Error connecting to Cal");
                if (calCon == true)
                    CAL_Disconnect();
                return false;
            }

            // Written without reading its ack; the DiscardInBuffer before sampling removes that
            // ack.
            serialPort1.Write(setProbeConf3W);

            uint wires = 3;
            //wait 3 minutes to stabilize
            waitSeconds(180);

            if (serialPort1.IsOpen == true)
            {
                // i2 doubles as the rref index: 1 for the 3-wire pass, 2 for the 4-wire pass.
                for (i2 = 1; i2 < 3; i2++)
                {

                    if (i2 == 2)
                    {
                        serialPort1.Write(setProbeConf4W);
                        wires = 4;
                        //wait 2 minutes to stabilize
                        waitSeconds(120);
                    }
                    serialPort1.DiscardInBuffer();

                    textBoxActivity.AppendText("Get ADC Raw Val:" + wires.ToString()+"\r\n");

                    // rawADCvals is not cleared between samples or passes. A sample that times out
                    // or has the wrong header keeps the earlier value in that slot, which is 0 on
                    // the first pass. A timeout only marks retVal false; sampling goes on.
                    for (j2 = 0; j2 < 5; j2++)
                    {
                        serialPort1.Write(askRawADC);
                        try
                        {
                            RxString = serialPort1.ReadLine();
                            strCmp = RxString.Substring(0, 5);
                            if (stringComparer.Equals(ansRawADC, strCmp))
                            {
                                // The answer is ';at&w' followed by one raw integer.
                                strAux = RxString.Substring(5, RxString.Length - 5);
                                if (Int32.TryParse(strAux, out rawADC))
                                {
                                    rawADCvals[j2] = rawADC;
                                }
                            }
                        }
                        catch
                        {
                            textBoxActivity.AppendText("Error getting RAW ADC\r\n");
                            retVal = false;
                        }

                        serialPort1.DiscardInBuffer();
                        waitSeconds(3);
                    }

                    rref[i2] = rRefCalc(rawADCvals);
                }
            }
            else
            {
                SYS_Disconnect();
                textBoxActivity.AppendText("Error getting Raw ADC\r\n");
                retVal = false;
            }


            if (calCon == true)
                CAL_Disconnect();

            // A failed sample stops here, after rref was updated but before anything was sent to
            // the device.
            if (retVal == false)
                return false;

            // The 2-wire slot uses the 4-wire reference value.
            rref[0] = rref[2];

            textBoxActivity.AppendText("RRef: "+ rref[0].ToString("#.##") + ";"+rref[1].ToString("#.##") +";"+rref[2].ToString("#.##") + "\r\n");

            //Send new rref

            if (serialPort1.IsOpen == true)
            {
                try
                {

                    textBoxActivity.AppendText("Sending rref to PT100\r\n");
                    byte[] B1, B2, B3;
                    // Frame layout: 5-byte header, three floats at 5, 9 and 13, and a newline at
                    // 17. The reply must have the same layout with the ansRRef header.
                    byte[] TxBuff = new byte[18];
                    byte[] RxBuff = new byte[18];

                    B1 = BitConverter.GetBytes(rref[0]);
                    B2 = BitConverter.GetBytes(rref[1]);
                    B3 = BitConverter.GetBytes(rref[2]);

                    CopyToBuffer(ref setRRef, ref TxBuff, 0, 5);
                    CopyToBuffer(ref B1, ref TxBuff, 5, B1.Length);
                    CopyToBuffer(ref B2, ref TxBuff, 5 + B1.Length, B2.Length);
                    CopyToBuffer(ref B3, ref TxBuff, 5 + B1.Length + B2.Length, B3.Length);
                    TxBuff[17] = 10;

                    //ready to send
                    textBox1.Text = "";
                    textBox2.Text = "";
                    textBox3.Text = "";
                    serialPort1.DiscardInBuffer();

                    try
                    {
                        serialPort1.Write(TxBuff, 0, 18);
                        textBoxActivity.AppendText("Receiving rref from PT100\r\n");
                        // Success depends only on the header matching; the echoed floats are shown
                        // but not compared with the values sent.
                        if (ReceiveSerialToBuffer(ref RxBuff, 18) == 18)
                        {
                            if (BytesChecker(ref RxBuff, ref ansRRef, 5) == 5)
                            {
                                flt1 = BitConverter.ToSingle(RxBuff, 5);
                                flt2 = BitConverter.ToSingle(RxBuff, 9);
                                flt3 = BitConverter.ToSingle(RxBuff, 13);
                                textBox1.Text = Convert.ToString(flt1);
                                textBox2.Text = Convert.ToString(flt2);
                                textBox3.Text = Convert.ToString(flt3);

                                textBoxActivity.AppendText("Success setting rref\r\n");
                                retVal = true;
                            }
                            else
                            {
                                textBoxActivity.AppendText("Error proccessing answer RRef\r\n");
                                retVal = false;
                            }
                        }
                        else
                        {
                            textBoxActivity.AppendText("Error receiving answer RRef\r\n");
                            retVal = false;
                        }
                    }
                    catch
                    {
                        textBoxActivity.AppendText("Error sending RRef msg\r\n");
                        retVal = false;
                    }

                    serialPort1.DiscardInBuffer();

                }
                catch
                {
                    textBoxActivity.AppendText("Error setting RRef\r\n");
                    retVal = false;
                }
            }
            else
            {
                SYS_Disconnect();
                textBoxActivity.AppendText("Error setting RRef\r\n");
                retVal = false;
            }

            return retVal;
        }

        //Calculate Rref from raw ADC values
        private float rRefCalc(int[] rawADCvals)
        {
            // Averages the five samples and divides the constant by the mean. Example: all samples
            // 250000 give a mean of 250000, and 99611680 / 250000 = 398.44672. All-zero samples
            // give a float division by zero, which yields Infinity instead of throwing.
            float rVal=0;
            UInt16 i;

            for (i = 0; i < 5; i++)
            {
                rVal += rawADCvals[i];
            }

            rVal = rVal / 5;
            //Actually this values are 1000x bigger
            return 99611680 / rVal;

        }

        //Timer to check how much time spent in a process
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Formats the elapsed time as hh:mm:ss; stopWatch restarts at the start of each
            // auto-calibration.
            TimeSpan ts = stopWatch.Elapsed;

            string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);

            label13.Text = elapsedTime;
        }

        /// <summary>
        /// The offset is the mean of setpoint minus reading over the four points. Example: readings
        /// -174.6, 0.2, 100.6 and 300.8 against -175, 0, 100 and 300 give -0.4, -0.2, -0.6 and
        /// -0.8, which sum to -2.0, so the offset is -0.5. offSetCal keeps the full value. The box
        /// and the CSV get the '#.##' text, which has no leading zero, so -0.5 is written as '-.5'.
        /// </summary>
        private void CalcOffset_SaveCal(string sn,string wires, double[] inputs, double[] outputs)
        {
            string retVal = "";
            string rrefStr = "";
            double offSet = 0;

            for(int i = 0; i < 4; i++)
            {
                offSet += (outputs[i] - inputs[i]);
            }

            offSet = offSet / 4;

            // wires must be exactly "3-Wires" or "4-Wires"; any other text leaves offSetCal
            // unchanged and writes empty rref and offset fields.
            if(wires == "3-Wires")
            {
                offSetCal[1] = offSet;
                rrefStr = rref[1].ToString("#.##");
                retVal = offSetCal[1].ToString("#.##");
                textBox3W_Offset.Text = retVal;
            }
            else if(wires == "4-Wires")
            {
                // The 4-wire offset also serves 2-wire, both in offSetCal and in the 2-wire box.
                offSetCal[2] = offSet;
                offSetCal[0] = offSetCal[2];
                rrefStr = rref[2].ToString("#.##");
                retVal = offSetCal[2].ToString("#.##");
                textBox4W_Offset.Text = retVal;
                textBox2W_Offset.Text = retVal;
            }

            string newCal="";
            // CSV text: the 3-wire record opens a block with "SN <sn>" on its own line, and the
            // 4-wire record follows it. The fields are wiring, rref, offset and the four readings,
            // each ended by ';'.
            if (wires == "3-Wires") newCal = "SN " + sn + "\n"+ wires + ";" + rrefStr + ";" + retVal + ";";
            else newCal = wires + ";" + rrefStr + ";" + retVal + ";";
            newCal = newCal + inputs[0].ToString("#.##") + ";" +
                            inputs[1].ToString("#.##") + ";" +
                            inputs[2].ToString("#.##") + ";" +
                            inputs[3].ToString("#.##") + ";\n";

            SaveCalibration_CSV(newCal);

        }

        //Save calibrations
        private void SaveCalibration_CSV(string newCal)
        {

            try
            {
                // Opened in append mode, so every calibration in the session adds lines to the
                // same file. A write error is shown, and the run continues without a record.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(this.fileToSaveCal, true))
                {
                    sw.Write(newCal);
                    sw.Close();
                }

            }
            catch
            {
                textBoxActivity.AppendText("Error saving calibration file!\r\n");
            }

        }

        /// <summary>
        /// Closes the calibrator and returns only the calibrator buttons to idle; CAL_ExitAutoCal
        /// also unlocks the device buttons.
        /// </summary>
        private void CAL_Disconnect()
        {
            serialPort2.Close();
            labelSerial2.Text = "";
            buttonStartAutoCalib.Enabled = true;
            buttonDisConCalib.Enabled = false;
            buttonInitTest.Enabled = true;
        }

        /// <summary>
        /// Ends any calibrator-based run: it releases the calibrator, unlocks the device buttons,
        /// clears the live labels and hides the progress bar. buttonStart and button1 are not
        /// changed here.
        /// </summary>
        private void CAL_ExitAutoCal()
        {
            CAL_Disconnect();
            buttonAskTelemetry.Enabled = true;
            buttonGetCalib.Enabled = true;
            buttonSetCalib.Enabled = true;
            buttonSetConfigs.Enabled = true;
            buttonLoadConfigs.Enabled = true;
            buttonStop.Enabled = true;
            buttonStartAutoCalib.Enabled = true;
            buttonInitTest.Enabled = true;
            labelCalCurr.Text = "";
            labelCalTemp.Text = "";

            progressBar1.Visible = false;
            progressBar1.Value = 0;

        }

        /// <summary>
        /// Gives the device a serial number. On the first call of the session the user types a
        /// start value from 1 to 9998; later calls use the previous number plus one. The counter
        /// advances before sending, so a failed send still uses up a number. The string is the
        /// number followed by YYMMDD, sent with setSN and answered with ack. A closed port returns
        /// false without sending.
        /// </summary>
        private bool TRPT100_SetSN()
        {
            bool retVal = false;
            string s_date_today = "";
            string s_serialNumber = "";

            s_date_today = GetDate_ToSN();
            if (serialNumber == 0) //FIRST TIME OPERATION
            {
                //Ask for initial parameter
                string prompt = "Set Initial Serial Number:";
                string title = "Serial Number";
                // The first entry is kept as typed: '007' gives a serial string starting '007'
                // while the counter holds 7, and the next serial starts with '8'.
                s_serialNumber = Microsoft.VisualBasic.Interaction.InputBox(prompt, title);
                s_serialNumber = ValidateInputParameter(s_serialNumber, prompt, title, 1, 9998);
                serialNumber = Int32.Parse(s_serialNumber);
            }
            else // not first time get last sn and add one
            {
                serialNumber = serialNumber + 1;
                s_serialNumber = serialNumber.ToString();
            }

            if (serialPort1.IsOpen == true)
            {
                snStr = s_serialNumber + s_date_today;
                TxString[0] = setSN + snStr + '\n';
                serialPort1.Write(TxString[0]);

                try
                {
                    RxString = serialPort1.ReadLine();
                    if (stringComparer.Equals(ack, RxString))
                    {
                        retVal = true;
                    }
                    else retVal = false;

                }
                catch (TimeoutException ex)
                {
                    retVal = false;
                }

            }

            return retVal;
        }


        /// <summary>
        /// Keeps asking with InputBox until the text parses as an integer from minVal to maxVal,
        /// and returns the accepted text unchanged. Unparsable text, including the empty string
        /// that a cancelled InputBox returns, maps to maxVal + 1, so it fails the range test and
        /// prompts again.
        /// </summary>
        private string ValidateInputParameter(string param, string promptReTry, string titleReTry, int minVal, int maxVal)
        {
            string retVal = "";
            int valid = 0;

            int val;
            try
            {
                val = Int32.Parse(param);
            }
            catch
            {
                val = maxVal + 1;
            }

            while (valid == 0)
            {
                if (val >= minVal && val <= maxVal)
                {
                    valid = 1;
                    retVal = param;
                }
                else
                {
                    param = Microsoft.VisualBasic.Interaction.InputBox("Wrong value!\r\n" + promptReTry, titleReTry);
                    try
                    {
                        val = Int32.Parse(param);
                    }
                    catch
                    {
                        val = maxVal + 1;
                    }
                }

            }

            return retVal;

        }

        /// <summary>
        /// The calibrator simulates 0 °C on a resistance thermometer with loop power on, then
        /// switches to measuring the loop current, which is read after 30 s. The device then
        /// reports its own reading. The test passes only if the device temperature is from -100 to
        /// 100 °C and the loop current is 4–20 mA (0.004–0.020 A).
        /// </summary>
        private bool Cal_InitialTest()
        {
            try
            {
                serialPort2.Write(clearSttAm);
                serialPort2.Write(waitAm);
                serialPort2.Write(setRTDAm);
                serialPort2.Write(setTSTypeRTDAm);
                serialPort2.Write(loopPowerOnAm);
                waitSeconds(1);
                serialPort2.Write(setOutAm + "0 CEL\n");
                serialPort2.Write(setOperModeAM);

                serialPort2.Write(setCurrMeasAm); //configure to measure current
                waitSeconds(30);

                serialPort2.Write(askValAM); //asking for cal current
                // Reads up to '\r' and takes the text before the first comma as the current; a
                // reply without a comma throws and fails the test.
                RxStringAm = serialPort2.ReadTo("\r");
                int index1 = RxStringAm.IndexOf(",");
                // '.' is rewritten to ',' before parsing with the current culture, which suits a
                // comma decimal separator; e.g. '0.01200' becomes '0,01200', which parses as
                // 0.012. A failed parse sets calCurrAm to 0, which fails the range check.
                double.TryParse(RxStringAm.Substring(0, index1).Replace('.', ','), out calCurrAm);
            }
            catch
            {
                textBoxActivity.AppendText("Error connecting to Calibrator!\r\n");
                CAL_ExitAutoCal();
                return false;
            }


            // A failed request fails the test, so calTemp is never checked with a stale reading.
            if (AskForTelemetry_Calibration() == 0xFFFF) return false;

            if (calTemp < -100 || calTemp > 100) return false;
            if (calCurrAm < 0.004 || calCurrAm > 0.020) return false;

            return true;

        }

        /// <summary>
        /// Finds the calibrator the same way buttonStart_Click finds the device. Every port is
        /// opened at 9600 baud with 5 s timeouts and sent an identity request, and a port is kept
        /// only if the identity check below matches. Opening a port already held, such as the
        /// device's, throws, and that port is skipped.
        /// </summary>
        private bool CAL_Conect()
        {
            serialPort2.BaudRate = 9600;
            serialPort2.DtrEnable = false;
            serialPort2.RtsEnable = false;
            serialPort2.ReadTimeout = 5000;
            serialPort2.WriteTimeout = 5000;

            comPorts2 = SerialPort.GetPortNames();
            foreach (string s1 in comPorts2)
            {
                serialPort2.PortName = s1;
                if (!serialPort2.IsOpen)
                {
                    try
                    {
                        serialPort2.Open();
                    }
                    catch(Exception ex)
                    {
                        continue;
                    }
                    try
                    {
                        serialPort2.DiscardInBuffer();
                        serialPort2.Write(askAmID);
                       
                        RxStringAm = serialPort2.ReadTo("\r");
                        // Identity is accepted only when the first six characters of the reply
                        // match ansAmetek exactly. A reply shorter than six characters throws
                        // here, and the port is closed like on a timeout.
                        string sub = RxStringAm.Substring(0, 6);
                        if (stringComparer.Equals(ansAmetek, sub))
                            break;
                            else
                                serialPort2.Close();
                    }
                    catch (Exception ex)
                    {
                        serialPort2.Close();
                    }


                }


            }

            if (serialPort2.IsOpen == true)
            {
                serialPort2.DiscardInBuffer();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sends one 27-byte calibration frame for wires 2, 3 or 4 and returns true only when it is
        /// acknowledged. With resetEnabled false, the fifth float is offSetCal[wires − 2] narrowed
        /// to float; A–D are always 0. Write errors and any other exception return false.
        /// </summary>
        private bool CAL_SendCalib(int wires, bool resetEnabled)
        {
            int cntSucess = 0;
            bool retVal = false;

            try
            {
                if (resetEnabled == false)
                {
                    

                    flt1 = 0;
                    flt2 = 0;
                    flt3 = 0;
                    flt4 = 0;
                    if (wires == 2)
                        flt5 = Convert.ToSingle(offSetCal[0]);
                    else if (wires == 3)
                        flt5 = Convert.ToSingle(offSetCal[1]);
                    else if (wires == 4)
                        flt5 = Convert.ToSingle(offSetCal[2]);
                }
                else
                {
                    flt1 = 0;
                    flt2 = 0;
                    flt3 = 0;
                    flt4 = 0;
                    flt5 = 0;
                }

                byte[] B1 = BitConverter.GetBytes(flt1);
                byte[] B2 = BitConverter.GetBytes(flt2);
                byte[] B3 = BitConverter.GetBytes(flt3);
                byte[] B4 = BitConverter.GetBytes(flt4);
                byte[] B5 = BitConverter.GetBytes(flt5);
                byte[] msgToSend = new byte[27];

                if (wires == 2)
                    CopyToBuffer(ref setCalib2, ref msgToSend, 0, 6);
                else if (wires == 3)
                    CopyToBuffer(ref setCalib3, ref msgToSend, 0, 6);
                else if (wires == 4)
                    CopyToBuffer(ref setCalib4, ref msgToSend, 0, 6);

                CopyToBuffer(ref B1, ref msgToSend, 6, B1.Length);
                CopyToBuffer(ref B2, ref msgToSend, 6 + B1.Length, B2.Length);
                CopyToBuffer(ref B3, ref msgToSend, 6 + B1.Length + B2.Length, B3.Length);
                CopyToBuffer(ref B4, ref msgToSend, 6 + B1.Length + B2.Length + B3.Length, B4.Length);
                CopyToBuffer(ref B5, ref msgToSend, 6 + B1.Length + B2.Length + B3.Length + B4.Length, B5.Length);

                msgToSend[26] = 10; // new line

                cntSucess += SendBufferToSerial(msgToSend, 27);

                if (cntSucess == 1)
                    retVal = true;
                else retVal = false;
                
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

 
        /// <summary>
        /// Busy-waits for interval seconds on the UI thread, calling Application.DoEvents on each
        /// pass so painting, timers and clicks keep running. Any handler can therefore run in the
        /// middle of a wait. The loop keeps one CPU core busy for the whole wait.
        /// </summary>
        void waitSeconds(uint interval)
        {
            DateTime start = DateTime.Now;
            do
            {
                Application.DoEvents();
            }
            while (start.AddSeconds(interval) > DateTime.Now);
        }

       
    }
}
