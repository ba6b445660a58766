/*
 * Makes sure WebView2 is available when the window loads. On success it refreshes the caller and
 * closes; otherwise it shows an error and shuts the application down.
 */
using System;
using System.Windows;

namespace App.Installer;

public sealed partial class SetupWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
{
	private readonly IRefreshable refreshable;

	private readonly WebView2SetupViewModel viewModel;

	public SetupWindow(WebView2SetupViewModel viewModel, IRefreshable refreshable)
		: base()
	{
		this.viewModel = viewModel;
		this.refreshable = refreshable;
		this.DataContext = this.viewModel;
		InitializeComponent();
	}

	private async void Window_Loaded(object sender, RoutedEventArgs e)
	{
		// The flag read below is meaningful only after this await completes.
		await viewModel.EnsureWebView2Async();
		if (viewModel.IsInstallWebView2)
		{
			// The caller is refreshed before this window closes.
			refreshable.Refresh();
			Close();
		}
		else
		{
			MessageBox.Show(StringCache.GetString(-319204713), StringCache.GetString(-319204648), MessageBoxButton.OK, MessageBoxImage.Error);
			Application.Current.Shutdown();
		}
	}
}
