using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CalviTo.Tests
{
    /// <summary>
    /// Form1 shown as Program shows it, driven through its controls as a user drives it; a timer
    /// answers the dialogs that it opens.
    /// </summary>
    sealed class Ui : IDisposable
    {
        public readonly Form1 Form = new Form1();
        /// <summary>The text of each message box, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>The answers to the input boxes, in order.</summary>
        public readonly Queue<string> Inputs = new Queue<string>();
        /// <summary>The prompt of each input box, in order.</summary>
        public readonly List<string> Prompts = new List<string>();
        /// <summary>The file that a save dialog is answered with.</summary>
        public string SaveAs;
        /// <summary>Runs as each message box is answered.</summary>
        public Action OnMessage = () => { };

        readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 300 };

        public Ui()
        {
            answerer.Tick += Answer;
            answerer.Start();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>The main window, after Connecter.</summary>
        public static Ui Connected()
        {
            Ui ui = new Ui();
            ui.Click("buttonStart");
            return ui;
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public bool Enabled(string name)
        {
            return Get<Control>(name).Enabled;
        }

        public string Activity
        {
            get { return Text("textBoxActivity"); }
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Types a value into a field and presses Return, or leaves the field.</summary>
        public void Type(string textBox, string value, bool pressReturn)
        {
            TextBox box = Get<TextBox>(textBox);
            box.Text = value;
            if (pressReturn)
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
            else
                Raise(box, "OnLeave", EventArgs.Empty);
        }

        /// <summary>Raises a control's event as the user's keyboard or mouse does.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>Whether one of Form1's serial ports is open (read, never set).</summary>
        public bool PortOpen(string port)
        {
            return ((System.IO.Ports.SerialPort)typeof(Form1).GetField(port, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).IsOpen;
        }

        /// <summary>Lets the program run for a while, or until the condition holds.</summary>
        public void Pump(double seconds, Func<bool> until = null)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end && (until == null || !until()))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (dialog == Form || !dialog.Visible)
                    continue;
                List<Control> controls = dialog.Controls.Cast<Control>().ToList();
                ComboBox fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == "");
                TextBox input = controls.OfType<TextBox>().FirstOrDefault();
                if (fileName != null)
                {
                    fileName.Text = SaveAs;
                    controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    continue;
                }
                if (input != null)
                {
                    Prompts.Add(controls.OfType<Label>().First().Text);
                    input.Text = Inputs.Count > 0 ? Inputs.Dequeue() : "";
                }
                else
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text == null ? dialog.Text : (string)text.GetValue(dialog));
                    OnMessage();
                }
                controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }
        }

        public void Dispose()
        {
            answerer.Stop();
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
        }
    }
}
