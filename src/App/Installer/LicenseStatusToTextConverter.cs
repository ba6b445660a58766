/*
 * Converts a bound LicenseStatus into a Vietnamese status text for display in WPF; the conversion
 * works one way only.
 */
#nullable disable
using System;
using System.Globalization;
using System.Windows.Data;

namespace App.Installer
{
    /// <summary>
    /// Converter chuyển trạng thái license sang text tiếng Việt
    /// </summary>
    public sealed class LicenseStatusToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, or any value that is not a LicenseStatus, skips the switch and gets the
            // unknown-status text below.
            if (value is LicenseStatus result)
            {
                // Signature, hardware, file-consistency and generic invalid results all map to one
                // message, so the user sees the same text for each of them; the discard arm
                // catches numeric values outside the named members, e.g. (LicenseStatus)99.
                return result switch
                {
                    LicenseStatus.Valid => "✅ Key hợp lệ",
                    LicenseStatus.Expired => "⚠️ Key đã hết hạn",
                    LicenseStatus.InvalidSignature =>
                        "❌ Key không hợp lệ hoặc đã bị chỉnh sửa",
                    LicenseStatus.HardwareMismatch =>
                        "❌ Key không hợp lệ hoặc đã bị chỉnh sửa",
                    LicenseStatus.NotActivated =>
                        "ℹ️ Chưa kích hoạt",
                    LicenseStatus.FilesInconsistent =>
                        "❌ Key không hợp lệ hoặc đã bị chỉnh sửa",
                    LicenseStatus.Invalid =>
                        "❌ Key không hợp lệ hoặc đã bị chỉnh sửa",
                    LicenseStatus.Error => "Lỗi",
                    _ => "❓ Không xác định"
                };
            }

            return "❓ Không xác định";
        }

        /// <summary>
        /// Throws on every call, so any binding that uses this converter must stay OneWay.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
