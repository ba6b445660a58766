/*
 * Checks a JSON update feed with AutoUpdater.NET and, on request, walks the user through the
 * result with WPF message boxes. StartMandatoryCheck only sets flags and starts a check, with no
 * handler attached here. StartUpdateCheck also subscribes OnCheckForUpdate, which picks a forced
 * or optional prompt, downloads the update and shuts the app down on success. The handler
 * unsubscribes itself when it finishes, so each StartUpdateCheck call adds it for exactly one
 * result.
 */
using AutoUpdaterDotNET;
using Serilog;
using System;
using System.Windows;
using System.Reflection;
using System.Net;

public sealed class AppUpdater
{
    /// <summary>
    /// Feed location passed to Start by both check methods.
    /// </summary>
    static private string urlJson = "https://updates.example/json/versionsa.json";

    public static Version CurrentVersion = Assembly.GetEntryAssembly()?.GetName()?.Version ?? new Version(1, 0, 0, 0);

    public static void StartMandatoryCheck()
    {
        // Flags are set before Start here, so this check runs with them already in place.
        AutoUpdater.TopMost = true;
        AutoUpdater.Mandatory = true;
        AutoUpdater.Start(urlJson);
    }

    public static void StartUpdateCheck()
    {
        AutoUpdater.Start(urlJson);
        AutoUpdater.TopMost = true;
        AutoUpdater.Mandatory = true;

        // The handler removes itself in its finally block, so this line re-adds it for each new
        // check.
        AutoUpdater.CheckForUpdateEvent += OnCheckForUpdate;
    }

    /// <summary>
    /// Every path ends in the finally block's unsubscribe, including failures and the no-update
    /// case.
    /// </summary>
    private static void OnCheckForUpdate(UpdateInfoEventArgs args)
    {
        try
        {
            if (args.Error == null)
            {
                if (args.IsUpdateAvailable)
                {
                    MessageBoxResult messageBoxResult;

                    Version version = Assembly.GetEntryAssembly()?.GetName()?.Version!;
                    version.ToString();
                    // A feed without a minimum version gives none; a given one must parse as a
                    // version string or this throws.
                    var needToUpdate = string.IsNullOrEmpty(args.Mandatory.MinimumVersion) ? null : new Version(args.Mandatory.MinimumVersion);

                    // Forced when flagged mandatory and the installed version is below the minimum,
                    // or no minimum is given; otherwise the user may decline.
                    if (args.Mandatory.Value && (needToUpdate == null || version < needToUpdate))
                    {
                        // The forced prompt offers only OK, so the code below always goes on to
                        // download.
                        messageBoxResult =
                           System.Windows.MessageBox.Show(
                               "Bắt buộc cập nhật để tiếp tục sử dụng! Phiên bản của bạn quá cũ.",
                               "Cập nhập",
                               MessageBoxButton.OK,
                               MessageBoxImage.Information);
                    }
                    else
                    {
                        messageBoxResult =
                           System.Windows.MessageBox.Show(
                               $@"Phiên bản mới {args.CurrentVersion} đã xuất hiện. Bạn có đang sử dụng phiên bản {args.InstalledVersion}. Chúng tôi nên cập nhật ứng dụng bây giờ?",
                               "Bản cập nhật mới",
                               MessageBoxButton.YesNo,
                               MessageBoxImage.Information);
                    }

                    // OK from the forced prompt or Yes from the optional one starts the download.
                    // No skips it and leaves the app running.
                    if (messageBoxResult == MessageBoxResult.Yes || messageBoxResult == MessageBoxResult.OK)
                    {
                        try
                        {
                            // The app shuts down only when DownloadUpdate returns true. Otherwise
                            // it keeps running with no message.
                            if (AutoUpdater.DownloadUpdate(args))
                            {
                                System.Windows.Application.Current.Shutdown();
                            }

                        }
                        catch (Exception ex)
                        {
                            // Download failures are logged and shown with the exception type as
                            // the caption. They do not reach the outer catch.
                            Log.Warning("Could not download the update: " + ex.Message);
                            System.Windows.MessageBox.Show(ex.Message, ex.GetType().ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show(@"There is no update available please try again later.", @"No update available",
                       MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else
            {
                // Network failures get a fixed connection message. Any other error shows its own
                // message with its type name as the caption.
                if (args.Error is WebException)
                {
                    Log.Warning("There is a problem reaching update server. Please check your internet connection and try again later.");
                    System.Windows.MessageBox.Show(@"There is a problem reaching update server. Please check your internet connection and try again later.",
                           @"Update Check Failed", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    Log.Warning("There is a problem check updates: " + args.Error.Message);
                    System.Windows.MessageBox.Show(args.Error.Message,
                                       args.Error.GetType().ToString(), MessageBoxButton.OK,
                                       MessageBoxImage.Error);
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions in the handler itself are logged and not rethrown.
            Log.Error("There is a problem AutoUpdater: " + ex.Message);
        }
        finally
        {
            AutoUpdater.CheckForUpdateEvent -= OnCheckForUpdate;
        }
    }
}
