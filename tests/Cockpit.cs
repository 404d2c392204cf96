using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FSUIPC;
using FSUIPCWinFormsApp1;
using Xunit;

// The tests share FSUIPC's static connection.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FSUIPCWinFormsApp1.Tests
{
    /// <summary>
    /// frmMain against a simulator folder of the FSUIPC stand-in. The tests play the panel by
    /// writing bytes into "offsets" and run the form's timer handlers as its timers would.
    /// </summary>
    sealed class Cockpit : IDisposable
    {
        public readonly string Sim = Path.Combine(Path.GetTempPath(), "sim-" + Guid.NewGuid().ToString("N"));
        public readonly frmMain Form;

        /// <summary>
        /// The message boxes shown, each closed as soon as it appears.
        /// </summary>
        public int Messages;

        readonly Timer dismiss = new Timer { Interval = 50 };

        public Cockpit()
        {
            Environment.SetEnvironmentVariable("FSUIPC_SIM", Sim);
            Form = new frmMain();
            // With a window, Close() runs FormClosing as it does in the running program.
            IntPtr window = Form.Handle;
            dismiss.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    Messages++;
                    box.Close();
                }
            };
            dismiss.Start();
        }

        /// <summary>
        /// Connected, after the first main tick, with the aircraft selected at 0x6242.
        /// </summary>
        public static Cockpit Start(byte aircraft, string lvars, string hvars = "")
        {
            Cockpit cockpit = new Cockpit();
            cockpit.Connect(lvars, hvars);
            cockpit.Tick();
            cockpit.Poke(0x6242, aircraft);
            cockpit.Tick();
            return cockpit;
        }

        public string Status
        {
            get { return ((ToolStripStatusLabel)typeof(frmMain).GetField("lblConnectionStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).Text; }
        }

        public string[] Events
        {
            get { return File.Exists(Path.Combine(Sim, "events")) ? File.ReadAllLines(Path.Combine(Sim, "events")) : new string[0]; }
        }

        public void Connect(string lvars, string hvars)
        {
            Directory.CreateDirectory(Sim);
            File.WriteAllBytes(Path.Combine(Sim, "offsets"), new byte[65536]);
            File.WriteAllText(Path.Combine(Sim, "lvars"), lvars.Replace(' ', '\n'));
            File.WriteAllText(Path.Combine(Sim, "hvars"), hvars.Replace(' ', '\n'));
            Run("timerConnection_Tick");
        }

        public void Tick(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                Run("timerMain_Tick");
            }
        }

        public void Poke(int address, params byte[] bytes)
        {
            using (FileStream memory = new FileStream(Path.Combine(Sim, "offsets"), FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                memory.Seek(address, SeekOrigin.Begin);
                memory.Write(bytes, 0, bytes.Length);
            }
        }

        public void PokeShort(int address, short value)
        {
            Poke(address, BitConverter.GetBytes(value));
        }

        public byte[] Peek(int address, int count)
        {
            return File.ReadAllBytes(Path.Combine(Sim, "offsets")).Skip(address).Take(count).ToArray();
        }

        public short PeekShort(int address)
        {
            return BitConverter.ToInt16(Peek(address, 2), 0);
        }

        /// <summary>
        /// Sets the aircraft's LVar, as the simulator would.
        /// </summary>
        public void Lvar(string name, string value)
        {
            File.WriteAllLines(Path.Combine(Sim, "lvars"), File.ReadAllLines(Path.Combine(Sim, "lvars")).Where(l => !l.StartsWith(name + "=")).Concat(new[] { name + "=" + value }));
        }

        /// <summary>
        /// The events sent from now on.
        /// </summary>
        public void ClearEvents()
        {
            File.Delete(Path.Combine(Sim, "events"));
        }

        public void Run(string handler)
        {
            typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { null, EventArgs.Empty });
        }

        public void Dispose()
        {
            dismiss.Dispose();
            Form.Close();
            Form.Dispose();
            // Offsets outlive a closed connection, so this form's go before the next test's form.
            ((IList)typeof(FSUIPCConnection).GetField("offsets", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            if (Directory.Exists(Sim))
            {
                Directory.Delete(Sim, true);
            }
        }
    }
}
