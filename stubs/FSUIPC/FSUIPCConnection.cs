// Stand-in for the FSUIPC client library and the simulator behind it, for machines where
// neither can run. The simulator is a folder, named by the environment variable FSUIPC_SIM
// (else "sim" in the current directory): "offsets" is the 65536-byte offset memory, "lvars"
// holds the aircraft's LVars as NAME=value lines, "hvars" its HVar names, one a line, and
// "events" gets one line for each control, LVar write or HVar that the program sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FSUIPC
{
    public enum FlightSim
    {
        MSFS
    }

    public static class FSUIPCConnection
    {
        internal static readonly List<IOffset> offsets = new List<IOffset>();
        static string folder;

        public static bool IsOpen { get; private set; }

        public static FlightSim FlightSimVersionConnected
        {
            get { return FlightSim.MSFS; }
        }

        /// <summary>
        /// Throws while the simulator folder is not there, and while the connection is open.
        /// </summary>
        public static void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("The connection to FSUIPC is already open.");
            }
            string path = Path.GetFullPath(Environment.GetEnvironmentVariable("FSUIPC_SIM") ?? "sim");
            if (!Directory.Exists(path))
            {
                throw new InvalidOperationException("FSUIPC is not running: no simulator at " + path);
            }
            folder = path;
            if (!File.Exists(Sim("offsets")))
            {
                File.WriteAllBytes(Sim("offsets"), new byte[65536]);
            }
            IsOpen = true;
            MSFSVariableServices.Reload();
        }

        /// <summary>
        /// Ends the connection. The offsets stay for the next Open.
        /// </summary>
        public static void Close()
        {
            IsOpen = false;
        }

        public static void Process()
        {
            Process("");
        }

        /// <summary>
        /// Writes each offset of the group whose value the program changed and reads every other
        /// one, in the order the offsets were created.
        /// </summary>
        public static void Process(string group)
        {
            Call(() =>
            {
                using (FileStream memory = new FileStream(Sim("offsets"), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    foreach (IOffset offset in offsets.Where(o => o.Group == group))
                    {
                        offset.Process(memory);
                    }
                }
            });
        }

        /// <summary>
        /// 0 for an LVar that the aircraft lacks.
        /// </summary>
        public static double ReadLVar(string name)
        {
            double value = 0;
            Call(() => ReadLVars().TryGetValue(name, out value));
            return value;
        }

        public static void WriteLVar(string name, double value)
        {
            Call(() =>
            {
                Dictionary<string, double> lvars = ReadLVars();
                lvars[name] = value;
                File.WriteAllLines(Sim("lvars"), lvars.Select(l => l.Key + "=" + l.Value.ToString(CultureInfo.InvariantCulture)));
                Log("lvar " + name + " " + value.ToString(CultureInfo.InvariantCulture));
            });
        }

        public static void SendControlToFS(int control, int parameter)
        {
            Call(() => Log("control " + control + " " + parameter));
        }

        internal static string Sim(string file)
        {
            return Path.Combine(folder, file);
        }

        internal static string[] Lines(string file)
        {
            return File.Exists(Sim(file)) ? File.ReadAllLines(Sim(file)) : new string[0];
        }

        internal static void Log(string line)
        {
            File.AppendAllText(Sim("events"), line + Environment.NewLine);
        }

        /// <summary>
        /// Runs one call to the simulator. It throws when the connection is not open or the
        /// simulator has gone, and the connection stays open until Close().
        /// </summary>
        internal static void Call(Action call)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The connection to FSUIPC is not open.");
            }
            if (!Directory.Exists(folder))
            {
                throw new IOException("The simulator has gone.");
            }
            call();
        }

        internal static Dictionary<string, double> ReadLVars()
        {
            Dictionary<string, double> lvars = new Dictionary<string, double>();
            foreach (string line in Lines("lvars").Where(l => l.Contains("=")))
            {
                int equals = line.IndexOf('=');
                lvars[line.Substring(0, equals).Trim()] = double.Parse(line.Substring(equals + 1), CultureInfo.InvariantCulture);
            }
            return lvars;
        }
    }
}
