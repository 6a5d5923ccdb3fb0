// Stand-in for the bench's serial link, not real hardware: each device stand-in sits on the
// master side of a pseudo-terminal whose slave is linked under a serial port name that Mono lists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Bench
{
    abstract class Device
    {
        // Both devices read each other's state (the calibrator's output is the transmitter's input).
        static readonly object wiring = new object();
        const int O_RDWR = 2, O_NOCTTY = 0x100;

        readonly string name, link;
        int master, slave;

        protected Device(string name, string link)
        {
            this.name = name;
            this.link = link;
        }

        /// <summary>Opens the pseudo-terminal, links it as the serial port and starts answering.</summary>
        public void Start()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("No pseudo-terminal for " + name);
            string pts = Marshal.PtrToStringAnsi(ptsname(master));
            // The slave stays open here, so reading the master never fails while the program is away.
            slave = open(pts, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[64];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            unlink(link);
            if (symlink(pts, link) != 0)
                throw new IOException("Cannot link " + link);
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Remove()
        {
            unlink(link);
        }

        /// <summary>The reply to one command, or null for none.</summary>
        protected abstract byte[] Answer(byte[] command);

        protected static byte[] Line(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        protected static string Text(byte[] command)
        {
            return Encoding.ASCII.GetString(command).TrimEnd('\n');
        }

        void Serve()
        {
            List<byte> buffer = new List<byte>();
            byte[] one = new byte[1];
            while (read(master, one, (IntPtr)1) == 1)
            {
                buffer.Add(one[0]);
                // A binary frame is read by its length: its floats may hold a '\n' byte.
                string head = Encoding.ASCII.GetString(buffer.ToArray(), 0, Math.Min(5, buffer.Count));
                int length = head == ":at&K" ? 27 : head == ":at&F" ? 18 : 0;
                if (length > 0 ? buffer.Count < length : one[0] != '\n')
                    continue;
                byte[] command = buffer.ToArray();
                buffer.Clear();
                Log("<", command);
                byte[] reply;
                lock (wiring)
                    reply = Answer(command);
                if (reply == null)
                    continue;
                write(master, reply, (IntPtr)reply.Length);
                Log(">", reply);
            }
        }

        void Log(string direction, byte[] data)
        {
            StringBuilder text = new StringBuilder();
            foreach (byte b in data)
                text.Append(b >= 0x20 && b < 0x7F ? ((char)b).ToString() : b == '\n' ? "\\n" : b == '\r' ? "\\r" : "\\x" + b.ToString("X2"));
            Console.WriteLine(name + " " + direction + " " + text);
        }

        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern int symlink(string target, string path);
        [DllImport("libc")] static extern int unlink(string path);
        [DllImport("libc")] static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int write(int fd, byte[] buffer, IntPtr count);
    }
}
