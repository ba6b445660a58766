/*
 * Supplies a device-id value: the serial number of the physical disk holding the system folder. It
 * queries WMI from the logical disk to its partitions and then to their drives.
 */
using DeviceId;
using System;
using System.Management;
using System.Linq;

internal sealed class SystemDriveSerialComponent : IDeviceIdComponent
{
    public string GetValue()
    {
        string systemRoot = Environment.GetFolderPath(Environment.SpecialFolder.System);

        if (string.IsNullOrEmpty(systemRoot) || systemRoot.Length < 2)
            return null;

        // The drive letter with its colon, e.g. "C:\Windows\system32" gives "C:".
        string systemPartition = systemRoot.Substring(0, 2);

        using (var motherboardSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk WHERE DeviceID='" + systemPartition + "'"))

            foreach (var motherboard in motherboardSearcher.Get().OfType<ManagementObject>())
                foreach (var diskpart in motherboard.GetRelated("Win32_DiskPartition").OfType<ManagementObject>())
                    foreach (var diskDrive in diskpart.GetRelated("Win32_DiskDrive").OfType<ManagementObject>())
                        if (diskDrive["SerialNumber"] is string serialNumber)
                            return serialNumber;

        return null;
    }
}
