// Stand-in for the ERP platform (CommonCls): label printers on a serial port (TSC, GODEX). They are devices,
// so the port is a spool file: OpenPort starts a file in StandIn.StandInSettings.SpoolFolder, each Print
// appends the instruction text (once per copy), ClosePort ends it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace CommonCls
{
    /// <summary>A label printer taking command text.</summary>
    public class PrintLabel
    {
        private static int sequence;
        private StreamWriter port;

        protected PrintLabel(string device, string portName, int baudRate)
        {
            Device = device;
            PortName = portName;
            BaudRate = baudRate;
        }

        public string Device { get; private set; }
        public string PortName { get; private set; }
        public int BaudRate { get; private set; }

        /// <summary>The printer commands of the label.</summary>
        public string Instruction { get; set; }

        /// <summary>Reads the label template (throws FileNotFoundException where it is missing).</summary>
        public void GetInstructionFromFile(string fileName) { Instruction = File.ReadAllText(fileName); }

        /// <summary>Puts the values in place of their placeholders (e.g. "[StorerCode]").</summary>
        public void InitInstruction(Dictionary<string, string> values)
        {
            foreach (KeyValuePair<string, string> pair in values) Instruction = Instruction.Replace(pair.Key, pair.Value);
        }

        public void OpenPort()
        {
            ClosePort();
            string name = string.Format("{0:yyyyMMdd-HHmmss-fff}-{1}-label-{2}-{3}.txt", DateTime.Now, Interlocked.Increment(ref sequence), Device, (PortName ?? "").Replace('/', '_').Replace('\\', '_').Replace(':', '_'));
            port = new StreamWriter(Path.Combine(StandIn.StandInSettings.SpoolFolder, name));
            port.WriteLine("; " + Device + " on " + PortName + " at " + BaudRate + " baud");
        }

        public void Print() { Print(1); }

        public void Print(int copies)
        {
            if (port == null) throw new InvalidOperationException("The port " + PortName + " is not open.");
            for (int i = 0; i < copies; i++) port.WriteLine(Instruction);
            port.Flush();
        }

        public void ClosePort()
        {
            if (port != null) port.Dispose();
            port = null;
        }
    }

    /// <summary>TSC label printer.</summary>
    public class PrintLabelTSC : PrintLabel
    {
        public PrintLabelTSC(string portName) : this(portName, 9600) { }

        public PrintLabelTSC(string portName, int baudRate) : base("TSC", portName, baudRate) { }
    }

    /// <summary>GODEX label printer.</summary>
    public class PrintLabelGODEX : PrintLabel
    {
        public PrintLabelGODEX(string portName, int baudRate) : base("GODEX", portName, baudRate) { }
    }
}
