// Stand-in for the serial modem device that SMS_Utility configures (stubs/, not the device's
// firmware). It keeps the device's settings in memory and answers each command line with one
// reply line, on a virtual serial port that socat makes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStub
{
    public class Device
    {
        // The factory settings, the same values as frmMain.DefaultData.
        static readonly string[][] Factory = new string[][] {
            new string[] { "VSPEMODE", "0" }, new string[] { "SIP", "192.168.127.1" },
            new string[] { "SPORT", "11000" }, new string[] { "HEARTBEAT", "10" },
            new string[] { "COMDATA1", "115200" }, new string[] { "COMDATA2", "8" },
            new string[] { "COMDATA3", "N" }, new string[] { "COMDATA4", "1" },
            new string[] { "PINCODE", "1234" }, new string[] { "APN", "INTERNET" },
            new string[] { "MODEMUSR", "" }, new string[] { "MODEMPWD", "" } };

        public string FwVer = "1.00";
        public string Csq = "20", Creg = "1", NetStatus = "1";   // the radio's values
        public string LinkHost = "127.0.0.1";                    // stands in for the stored server IP
        public Dictionary<string, string> Current = FactorySettings();
        public Dictionary<string, string> Saved = FactorySettings();

        static Dictionary<string, string> FactorySettings()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            foreach (string[] pair in Factory)
                settings[pair[0]] = pair[1];
            return settings;
        }

        public string Reply(string line)
        {
            if (!line.StartsWith("@"))
                return "ERROR";
            string[] parts = line.Substring(1).Split(new char[] { '=' }, 2);
            string key = parts[0];

            if (parts.Length == 2)
            {
                if (!Current.ContainsKey(key))
                    return "ERROR";
                Current[key] = parts[1];
                return "OK";
            }

            switch (key)
            {
                case "FWVER": return "!FWVER;" + FwVer;
                case "CSQ": return "!CSQ;" + Csq;
                case "CREG": return "!CREG;" + Creg;
                case "NETSTATUS": return "!NETSTATUS;" + NetStatus;
                case "COMDATA1":
                    return "!COMDATA1;" + Current["COMDATA1"] + ";" + Current["COMDATA2"] + ";" + Current["COMDATA3"] + ";" + Current["COMDATA4"];
                case "SAVE": Saved = new Dictionary<string, string>(Current); return "OK";
                case "REBOOT": Current = new Dictionary<string, string>(Saved); return "OK";
                case "RESETCONFIG": Current = FactorySettings(); return "OK";
                case "LINKTEST": return "!LINKTEST;" + (Connects() ? "0" : "1");
            }
            if (key.StartsWith("COMDATA") || !Current.ContainsKey(key))
                return "ERROR";
            return "!" + key + ";" + Current[key];
        }

        bool Connects()
        {
            try
            {
                using (TcpClient client = new TcpClient())
                    return client.ConnectAsync(LinkHost, Convert.ToInt32(Current["SPORT"])).Wait(2000) && client.Connected;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Starts socat with a pty linked at port, its data on socat's standard input and output,
        // and answers each CR-ended line there. socat ends when its standard input closes, that is
        // when this process ends or the caller closes the returned process's StandardInput.
        public Process Serve(string port)
        {
            ProcessStartInfo info = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " STDIO");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            Process socat = Process.Start(info);
            Thread reader = new Thread(delegate ()
            {
                StringBuilder line = new StringBuilder();
                int c;
                while ((c = socat.StandardOutput.Read()) != -1)
                {
                    if (c != '\r')
                    {
                        line.Append((char)c);
                        continue;
                    }
                    string reply = Reply(line.ToString().Trim());
                    line.Length = 0;
                    socat.StandardInput.Write(reply + "\r");
                    socat.StandardInput.Flush();
                }
            });
            reader.IsBackground = true;
            reader.Start();
            return socat;
        }
    }
}
