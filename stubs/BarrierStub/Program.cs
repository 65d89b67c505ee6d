// Stand-in for the two-channel temperature barrier device, which is not available here.
// It is not the device's firmware: it only answers the serial protocol that
// AncillaryBarrierTools.SerialPortConnect and MainWindow use, so the program and the tests can
// run without hardware. Start it on one end of a serial port pair: BarrierStub <port>.
using System;
using System.IO.Ports;

namespace BarrierStub
{
    /// <summary>
    /// The settings of one channel, as the "get" commands report them and the set commands store
    /// them.
    /// </summary>
    internal class Channel
    {
        public string Sensor;
        public string Circuit;
        public string Mode;
        public string MinT;
        public string MaxT;
        public string Cj;
    }

    public static class Program
    {
        #region Состояние устройства
        private static readonly Channel[] channels =
        {
            new Channel { Sensor = "pt100_385", Circuit = "3wire", Mode = "4-20", MinT = "-200", MaxT = "850", Cj = "0" },
            new Channel { Sensor = "tcoupleK", Circuit = "2wire", Mode = "4-20", MinT = "-200", MaxT = "1300", Cj = "0" }
        };
        #endregion

        /// <summary>
        /// Opens the port named on the command line (115200 baud, 8N1, lines end in CR) and serves
        /// until the process is stopped or the port fails.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: BarrierStub <serial port>");
                return 2;
            }

            using (SerialPort port = new SerialPort(args[0], 115200, Parity.None, 8, StopBits.One))
            {
                port.NewLine = "\r";
                port.Open();
                Console.WriteLine("Serving " + args[0]);

                while (true)
                {
                    string line = port.ReadLine().Trim();
                    if (line.Length != 0)
                    {
                        // Every command is echoed before its answer.
                        port.Write(line + "\r" + Answer(line) + "\r");
                    }
                }
            }
        }

        /// <summary>
        /// The answer to one command line; several lines are joined by CR.
        /// </summary>
        private static string Answer(string line)
        {
            switch (line)
            {
                case "get":
                    return "ready";
                case "get sens":
                    return $"[{channels[0].Sensor},{channels[1].Sensor}]";
                case "get circ":
                    return $"[{channels[0].Circuit},{channels[1].Circuit}]";
                case "get out mode":
                    return $"[{channels[0].Mode},{channels[1].Mode}]";
                case "get t":
                    return "[25.0,24.0]";
                case "get eds":
                    return "[1.000,0.960]";
                case "get r":
                    return "[109.73,109.35]";
                case "get cjt":
                    return $"[ch0: 23.5]={channels[0].Cj} [ch1: 23.4]={channels[1].Cj}";
            }

            int colon = line.IndexOf(':');
            if (colon < 0)
            {
                return "Unknown command";
            }
            string name = line.Substring(0, colon);
            string[] values = line.Substring(colon + 1).Split(',');
            if (!int.TryParse(values[0].Trim(), out int n) || n < 0 || n >= channels.Length)
            {
                return "Unknown command";
            }
            Channel channel = channels[n];

            if (name == "get range" && values.Length == 1)
            {
                return $"[{channel.MinT},{channel.MaxT}]";
            }
            if (values.Length < 2)
            {
                return "Unknown command";
            }
            string value = values[1].Trim();
            switch (name)
            {
                case "sensor":
                    channel.Sensor = value;
                    break;
                case "min t":
                    channel.MinT = value;
                    break;
                case "max t":
                    channel.MaxT = value;
                    break;
                case "circuit":
                    channel.Circuit = value;
                    break;
                case "out mode":
                    channel.Mode = value;
                    break;
                case "calibrate":
                    // calibrate: N, 0.0, <flag>, Cj: the flag is 1 for "do not use cold junction".
                    if (values.Length != 4)
                    {
                        return "Unknown command";
                    }
                    value = values[2].Trim();
                    channel.Cj = value;
                    break;
                default:
                    return "Unknown command";
            }
            return value + "\rDone";
        }
    }
}
