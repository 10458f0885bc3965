// Runs the device stand-in (stubs/) on a virtual serial port until it is stopped; socat then
// ends and removes the link.
// Usage: DeviceStub.exe [port] [--fwver V] [--csq N] [--creg N] [--netstatus N] [--linkhost H]
using System;
using System.Diagnostics;

namespace DeviceStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            Device device = new Device();
            string port = "/dev/ttyUSB9";
            for (int ii = 0; ii < args.Length; ii++)
            {
                if (!args[ii].StartsWith("--"))
                    port = args[ii];
                else if (args[ii] == "--fwver")
                    device.FwVer = args[++ii];
                else if (args[ii] == "--csq")
                    device.Csq = args[++ii];
                else if (args[ii] == "--creg")
                    device.Creg = args[++ii];
                else if (args[ii] == "--netstatus")
                    device.NetStatus = args[++ii];
                else if (args[ii] == "--linkhost")
                    device.LinkHost = args[++ii];
            }
            Process socat = device.Serve(port);
            Console.Error.WriteLine("Device stand-in on " + port);
            socat.WaitForExit();
        }
    }
}
