/*
 * Produces a device-id component value from network adapter MAC addresses read through WMI
 * Win32_NetworkAdapter. GetValue tries a ManagementClass query, then a ManagementObjectSearcher
 * query, then the DeviceId library's MacAddressDeviceIdComponent; only an exception moves it on to
 * the next route. Both WMI routes apply the same two constructor flags, sort the MACs and join
 * them with '|'.
 */
using System.Collections.Generic;
using System.Management;
using System.Runtime.CompilerServices;
using DeviceId;
using DeviceId.Components;
using DeviceId.Internal;

internal sealed class WmiMacAddressComponent : IDeviceIdComponent
{
	private readonly bool _excludeWireless;

	private readonly bool _excludeNonPhysical;

	public WmiMacAddressComponent(bool excludeWireless, bool excludeNonPhysical)
	{
		_excludeWireless = excludeWireless;
		_excludeNonPhysical = excludeNonPhysical;
	}

	/// <summary>
	/// A route that runs without error but finds no MACs returns null, and that null is returned as
	/// is rather than falling through. The fallback gets only _excludeWireless, so non-physical
	/// adapters are not filtered there.
	/// </summary>
	public string GetValue()
	{
		try
		{
			return GetValueFromManagementClass(_excludeWireless, _excludeNonPhysical);
		}
		catch
		{
		}
		try
		{
			return GetValueFromSearcher(_excludeWireless, _excludeNonPhysical);
		}
		catch
		{
		}
		return new MacAddressDeviceIdComponent(_excludeWireless).GetValue();
	}

	private static string GetValueFromManagementClass(bool excludeWireless, bool excludeNonPhysical)
	{
		List<string> values = new List<string>();
		using (ManagementClass managementClass = new ManagementClass("Win32_NetworkAdapter", "SELECT MACAddress, AdapterTypeID, PhysicalAdapter FROM Win32_NetworkAdapter", new ObjectGetOptions()))
		{
			using ManagementObjectCollection adapters = managementClass.GetInstances();
			// Each adapter is disposed in the finally block, including when continue skips it.
			foreach (ManagementBaseObject adapter in adapters)
			{
				try
				{
					// Adapters whose PhysicalAdapter is missing or not a bool are kept even when
					// excludeNonPhysical is set.
					object value = adapter["PhysicalAdapter"];
					string macAddress;
					if (value is bool)
					{
						bool isPhysical = (bool)value;
						if (excludeNonPhysical && !isPhysical)
						{
							continue;
						}
					}
					value = adapter["AdapterTypeID"];
					// Only a ushort AdapterTypeID (WMI's uint16) is checked, and 9 is the value
					// treated as wireless; any other type keeps the adapter.
					if (value is ushort)
					{
						ushort adapterTypeId = (ushort)value;
						if (excludeWireless && adapterTypeId == 9)
						{
							continue;
						}
					}
					macAddress = adapter["MACAddress"] as string;
					if (macAddress != null)
					{
						values.Add(MacAddressFormatter.FormatMacAddress(macAddress));
					}
				}
				finally
				{
					((System.IDisposable)adapter)?.Dispose();
				}
			}
			// Sorting makes the joined value independent of WMI enumeration order, e.g. MACs B and
			// A give "A|B"; an empty list yields null.
			values.Sort();
			return (0 < values.Count) ? string.Join("|", values.ToArray()) : null;
		}
	}

	/// <summary>
	/// Same filters as the class route, but this route adds MACs unformatted. The two routes can
	/// therefore give different strings for the same machine.
	/// </summary>
	private static string GetValueFromSearcher(bool excludeWireless, bool excludeNonPhysical)
	{
		List<string> values = new List<string>();
		using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT MACAddress, AdapterTypeID, PhysicalAdapter FROM Win32_NetworkAdapter"))
		{
			using (ManagementObjectCollection adapters = searcher.Get())
			{
				foreach (ManagementBaseObject adapter in adapters)
				{
					try
					{
						object value = adapter["PhysicalAdapter"];
						if (value is bool)
						{
							bool flag = (bool)value;
							if (excludeNonPhysical && !flag)
							{
								continue;
							}
						}
						value = adapter["AdapterTypeID"];
						if (value is ushort)
						{
							ushort num = (ushort)value;
							if (excludeWireless && num == 9)
							{
								continue;
							}
						}
						string text = adapter["MACAddress"] as string;
						// On this route both null and empty MAC strings are skipped.
						if (text != null && !string.IsNullOrEmpty(text))
						{
							values.Add(text);
						}
					}
					finally
					{
						((System.IDisposable)adapter)?.Dispose();
					}
				}
				values.Sort();
				return (0 < values.Count) ? string.Join("|", values.ToArray()) : null;
			}
		}
	}
}
