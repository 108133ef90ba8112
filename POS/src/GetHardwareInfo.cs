using System;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace POS
{
    /// <summary>
    /// Identity of this machine: IP address, computer name, disk and CPU serials. The serials
    /// come from WMI; where WMI gives nothing (Mono, no rights) they fall back to a stable id of
    /// the machine (/etc/machine-id, else the computer name).
    /// </summary>
    public class GetHardwareInfo
    {
        /// <summary>First IPv4 address of an active network card; 127.0.0.1 when there is none.</summary>
        public string GetIPAddress()
        {
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                    foreach (UnicastIPAddressInformation ua in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (ua.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ua.Address))
                            return ua.Address.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
            return "127.0.0.1";
        }

        public string GetComputerName()
        {
            return Environment.MachineName;
        }

        public string GetDiskSerialNumber()
        {
            string s = GetWmiValue("SELECT SerialNumber FROM Win32_DiskDrive", "SerialNumber");
            return s != "" ? s : GetMachineID();
        }

        public string GetCpuID()
        {
            string s = GetWmiValue("SELECT ProcessorId FROM Win32_Processor", "ProcessorId");
            return s != "" ? s : GetMachineID();
        }

        /// <summary>The first non-empty value of the property; "" when WMI fails.</summary>
        private static string GetWmiValue(string sQuery, string sProperty)
        {
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher(sQuery))
                {
                    foreach (ManagementObject mo in mos.Get())
                    {
                        string s = Convert.ToString(mo[sProperty]).Trim();
                        if (s != "") return s;
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        private static string GetMachineID()
        {
            try
            {
                if (File.Exists("/etc/machine-id"))
                {
                    string s = File.ReadAllText("/etc/machine-id").Trim();
                    if (s != "") return s;
                }
            }
            catch (Exception)
            {
            }
            return Environment.MachineName;
        }
    }
}
