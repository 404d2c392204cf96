// Stand-in for the FSUIPC client library: the aircraft's LVars and HVars by name, from the
// "lvars" and "hvars" files of the stand-in simulator folder.
using System;
using System.Collections.Generic;
using System.Linq;

namespace FSUIPC
{
    public static class MSFSVariableServices
    {
        public static VariableList<FsLVar> LVars { get; } = new VariableList<FsLVar>();

        public static VariableList<FsHVar> HVars { get; } = new VariableList<FsHVar>();

        /// <summary>
        /// Reads both name lists again.
        /// </summary>
        public static void Reload()
        {
            LVars.Load(FSUIPCConnection.ReadLVars().Keys, n => new FsLVar(n));
            HVars.Load(FSUIPCConnection.Lines("hvars"), n => new FsHVar(n));
        }
    }

    public class VariableList<TVar> where TVar : class
    {
        Dictionary<string, TVar> variables = new Dictionary<string, TVar>();

        /// <summary>
        /// Null when the aircraft has no variable of that name.
        /// </summary>
        public TVar this[string name]
        {
            get
            {
                TVar variable;
                return variables.TryGetValue(name, out variable) ? variable : null;
            }
        }

        internal void Load(IEnumerable<string> names, Func<string, TVar> create)
        {
            variables = new Dictionary<string, TVar>();
            foreach (string name in names.Select(n => n.Trim()).Where(n => n != ""))
            {
                variables[name] = create(name);
            }
        }
    }

    public class FsLVar
    {
        readonly string name;

        internal FsLVar(string name)
        {
            this.name = name;
        }

        public void SetValue(double value)
        {
            FSUIPCConnection.WriteLVar(name, value);
        }
    }

    public class FsHVar
    {
        readonly string name;

        internal FsHVar(string name)
        {
            this.name = name;
        }

        public void Set()
        {
            FSUIPCConnection.Call(() => FSUIPCConnection.Log("hvar " + name));
        }
    }
}
