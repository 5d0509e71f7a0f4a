using System;
using System.Management;

namespace 分形2005
{
    /// <summary>
    /// Reads the machine's identifiers through WMI. Where the query fails (Mono has no WMI) the
    /// getter returns an empty string.
    /// </summary>
    public class HardwareInfo
    {
        public static string GetCpuID()
        {
            return query("SELECT DeviceID, ProcessorId FROM Win32_Processor", null, "ProcessorId");
        }
        public static string GetDiskVolumeSerialNumber()
        {
            return query("SELECT DeviceID, VolumeSerialNumber FROM Win32_LogicalDisk", Environment.GetEnvironmentVariable("SystemDrive"), "VolumeSerialNumber");
        }
        public static string GetMainBoard()
        {
            return query("SELECT SerialNumber FROM Win32_BaseBoard", null, "SerialNumber");
        }
        // The property of the first object whose DeviceID is deviceID, or of the first object when
        // deviceID is null.
        private static string query(string wql, string deviceID, string property)
        {
            try
            {
                foreach (ManagementObject mo in new ManagementObjectSearcher(wql).Get())
                {
                    if (deviceID == null || deviceID.Equals(mo["DeviceID"]))
                    {
                        return Convert.ToString(mo[property]).Trim();
                    }
                }
            }
            catch
            {
            }
            return "";
        }
    }
}
