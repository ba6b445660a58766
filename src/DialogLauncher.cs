public sealed class DialogLauncher : IRefreshable {
    private readonly System.IServiceProvider _serviceProvider;

    public DialogLauncher(System.IServiceProvider serviceProvider) {
        _serviceProvider = serviceProvider;
    }

    public void Rebuild() {
        try {
            App.Installer.ActivationWindow window = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<App.Installer.ActivationWindow>(_serviceProvider);
            window.DataContext = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<ActivationViewModel>(_serviceProvider);
            window.ShowDialog();
        } catch (System.Exception) {
        }
    }

    public void Refresh() {
        try {
            App.Installer.MainWindow window = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<App.Installer.MainWindow>(_serviceProvider);
            window.DataContext = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<LiveStreamViewModel>(_serviceProvider);
            window.Show();
        } catch (System.Exception exception) {
            Serilog.Log.Error(exception, StringCache.GetString(-319202407));
        }
    }
}
