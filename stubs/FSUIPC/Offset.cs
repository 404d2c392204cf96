// Stand-in for the FSUIPC client library: one value at an address of the simulator's offset
// memory, which FSUIPCConnection.Process exchanges with the stand-in simulator folder.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace FSUIPC
{
    internal interface IOffset
    {
        string Group { get; }

        void Process(FileStream memory);
    }

    public class Offset<T> : IOffset where T : struct
    {
        readonly int address;
        T held;

        public Offset(int address) : this("", address)
        {
        }

        public Offset(string group, int address)
        {
            Group = group;
            this.address = address;
            FSUIPCConnection.offsets.Add(this);
        }

        public string Group { get; private set; }

        public T Value { get; set; }

        /// <summary>
        /// True when the last Process read a value other than the one the offset held.
        /// </summary>
        public bool ValueChanged { get; private set; }

        void IOffset.Process(FileStream memory)
        {
            T[] cell = { Value };
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            memory.Seek(address, SeekOrigin.Begin);
            if (!held.Equals(Value))
            {
                // Little-endian, as on the simulator's machine.
                Buffer.BlockCopy(cell, 0, bytes, 0, bytes.Length);
                memory.Write(bytes, 0, bytes.Length);
                ValueChanged = false;
            }
            else
            {
                memory.Read(bytes, 0, bytes.Length);
                Buffer.BlockCopy(bytes, 0, cell, 0, bytes.Length);
                ValueChanged = !held.Equals(cell[0]);
                Value = cell[0];
            }
            held = Value;
        }
    }
}
