/*
 * Starts the WPF app inside a .NET generic host: it builds the host, configures Serilog from the
 * host's configuration, starts the host, shows the SetupWindow resolved from DI, and stops the
 * host once the WPF message loop ends. CreateHostBuilder supplies the configuration sources and
 * the service registrations that the windows and view models are resolved from.
 */
using CommunityToolkit.Mvvm.Messaging;
using MaterialDesignThemes.Wpf;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Serilog;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace App.Installer
{
    public sealed partial class MainApplication : Application
    {
        [STAThread]
        internal static void Main(string[] args)
        {
            RunAsync(args).GetAwaiter().GetResult();
        }

        private static async Task RunAsync(string[] args)
        {
            // Build runs before the try, so a failure here, such as a missing appsettings.json, is
            // neither logged nor shown by the handler below.
            using var host = CreateHostBuilder(args).Build();

            Log.Logger = new LoggerConfiguration()
                .ReadFrom.Configuration(host.Services.GetRequiredService<IConfiguration>())
                .CreateLogger();

            try
            {
                Log.Information("Starting application");
                await host.StartAsync().ConfigureAwait(true);
                // Creating the Application instance sets Application.Current, which the Dispatcher
                // registration reads; services that need the Dispatcher must not be resolved
                // before this line.
                var app = new MainApplication();
                app.InitializeComponent();
                app.MainWindow = host.Services.GetRequiredService<SetupWindow>();
                app.MainWindow.Visibility = Visibility.Visible;

                // Run blocks until the application shuts down; only then is the host stopped.
                app.Run();
                await host.StopAsync().ConfigureAwait(true);
                Log.Information("Stopping application");
            }
            catch (Exception ex)
            {
                Log.Fatal(ex, "An unhandled exception occurred.");
                MessageBox.Show($"Đã xảy ra lỗi: {ex.Message}", "Lỗi", MessageBoxButton.OK, MessageBoxImage.Error); // Thông báo lỗi
            }
            finally
            {
                // Runs on both the success and the failure path, so buffered log events are
                // written before the host is disposed at the end of the method.
                Log.CloseAndFlush();
            }
        }
        public static IHostBuilder CreateHostBuilder(string[] args)
        {
            // Sources added later override earlier ones, so appsettings.json values win over user
            // secrets and the default builder's sources; the file is required and is reloaded when
            // it changes.
            return Host.CreateDefaultBuilder(args)
                    .ConfigureAppConfiguration((context, config) =>
                    {
                        // Thêm UserSecrets (nếu có đăng ký UserSecretsId)
                        config.AddUserSecrets(typeof(MainApplication).Assembly);
                        
                        // Luôn thêm appsettings.json (optional = false)
                        config.AddJsonFile("appsettings.json", optional: false, reloadOnChange: true);
                    })
                    .ConfigureServices((context, services) =>
                    {

                        services.AddSingleton<SetupWindow>();
                        services.AddSingleton<WebView2SetupViewModel>();
                        services.AddSingleton<MainWindow>();
                        services.AddSingleton<LiveStreamViewModel>();
                        services.AddSingleton<ActivationViewModel>();
                        services.AddTransient<ActivationWindow>();
                        // IMessenger is resolved through the factory that returns this
                        // registration, so both service types give the same instance.
                        services.AddSingleton<WeakReferenceMessenger>(); // Đăng ký WeakReferenceMessenger
                        // Đăng ký IMessenger để DI có thể inject vào ViewModel
                        services.AddSingleton<CommunityToolkit.Mvvm.Messaging.IMessenger>(provider =>
                            provider.GetRequiredService<WeakReferenceMessenger>());
                        services.AddSingleton<DialogService>();
                        services.AddSingleton<IRefreshable, DialogLauncher>();
                        services.AddSingleton<ILicenseManager, LicenseHost>();
                        // Application.Current is read when this is first resolved, and the
                        // Dispatcher is cached as a singleton from then on.
                        services.AddSingleton(provider => Application.Current.Dispatcher);
                        // Transient, so each resolution gets its own queue, with messages shown
                        // for three seconds.
                        services.AddTransient<ISnackbarMessageQueue>(provider => new SnackbarMessageQueue(TimeSpan.FromSeconds(3), provider.GetRequiredService<System.Windows.Threading.Dispatcher>()));
                    });
        }
    }

}
