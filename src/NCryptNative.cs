using System.Runtime.InteropServices;
using System;
using System.Security;
using Microsoft.Win32.SafeHandles;

#nullable disable

/// <summary>
/// P/Invoke bindings to the Windows CNG key storage functions in ncrypt.dll; every entry point
/// returns a status code where zero means success.
/// </summary>
internal static class NCryptNative
{
	/// <summary>
	/// CharSet.Unicode marshals the provider name as a UTF-16 string, which the wide-character CNG
	/// API expects.
	/// </summary>
	[DllImport("ncrypt.dll", EntryPoint = "NCryptOpenStorageProvider", CharSet = CharSet.Unicode)]
	public static extern uint NCryptOpenStorageProvider(out NCryptNative.SafeProviderHandle phProvider, string pszProviderName, uint dwFlags);

	/// <summary>
	/// cbData must match the number of bytes in pbData that form the key blob; the blob format is
	/// named by pszBlobType.
	/// </summary>
	[DllImport("ncrypt.dll", EntryPoint = "NCryptImportKey", CharSet = CharSet.Unicode)]
	public static extern uint NCryptImportKey(NCryptNative.SafeProviderHandle hProvider, IntPtr hImportKey, string pszBlobType, IntPtr pParameterList, out NCryptNative.SafeKeyHandle phKey, [MarshalAs(UnmanagedType.LPArray)] byte[] pbData, int cbData, uint dwFlags);

	/// <summary>
	/// Callers size pbOutput and receive the written length in pcbResult; pPaddingInfo is passed as
	/// a raw pointer so the padding structure is marshalled by the caller.
	/// </summary>
	[DllImport("ncrypt.dll", EntryPoint = "NCryptEncrypt")]
	public static extern uint NCryptEncrypt(NCryptNative.SafeKeyHandle hKey, [MarshalAs(UnmanagedType.LPArray)] byte[] pbInput, int cbInput, IntPtr pPaddingInfo, [MarshalAs(UnmanagedType.LPArray)] byte[] pbOutput, int cbOutput, out int pcbResult, int dwFlags);

	[DllImport("ncrypt.dll", EntryPoint = "NCryptFreeObject")]
	public static extern uint NCryptFreeObject(IntPtr hObject);

	/// <summary>
	/// Any nonzero status throws, because the uint comparison rejects everything but zero. The
	/// message holds only the decimal code, for example 5 becomes "5".
	/// </summary>
	public static void ThrowOnError(uint status)
	{
		if (status > 0U)
		{
			uint num = status;
			throw new InvalidOperationException(num.ToString());
		}
	}

	/// <summary>
	/// Plain sequential value type; its field order and widths make up the layout seen by native
	/// code, so do not reorder or retype fields.
	/// </summary>
	public struct BufferDescriptor
	{
		public uint Version;

		public int BufferCount;

		public int BufferSize;

		public int BufferType;

		public int Flags;

		public int Reserved;
	}

	/// <summary>
	/// Owns a CNG key handle and frees it with NCryptFreeObject when disposed or finalized.
	/// </summary>
	[SecurityCritical]
	public sealed class SafeKeyHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		/// <summary>
		/// Passing true marks the handle as owned, so ReleaseHandle runs exactly once.
		/// </summary>
		public SafeKeyHandle() : base(true)
		{
		}

		/// <summary>
		/// Only a zero handle counts as invalid here, which overrides the base class check.
		/// </summary>
		public override bool IsInvalid
		{
			get
			{
				return this.handle == IntPtr.Zero;
			}
		}

		/// <summary>
		/// Reports success only when NCryptFreeObject returns zero.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			return NCryptNative.NCryptFreeObject(this.handle) == 0U;
		}
	}

	/// <summary>
	/// Owns a CNG storage provider handle; it follows the same ownership and release rules as
	/// SafeKeyHandle.
	/// </summary>
	[SecurityCritical]
	public sealed class SafeProviderHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		public SafeProviderHandle() : base(true)
		{
		}

		public override bool IsInvalid
		{
			get
			{
				return this.handle == IntPtr.Zero;
			}
		}

		protected override bool ReleaseHandle()
		{
			return NCryptNative.NCryptFreeObject(this.handle) == 0U;
		}
	}
}
