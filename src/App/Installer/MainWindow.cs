/*
 * Hosts a WebView2 control for a LiveStreamViewModel that also serves as the window's data
 * context. The constructor loads the markup, starts a mandatory update check and sets a
 * version-based title. Only once Loaded fires does it hand the webView to the view model and
 * initialize it. On closing, cached data is cleared and the control disposed unless the view model
 * keeps the login. The remaining handlers open links with the system shell or start a manual
 * update check.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using Microsoft.Web.WebView2.Wpf;
using Serilog;

namespace App.Installer;

public sealed partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
{
	private readonly LiveStreamViewModel viewModel;

	public MainWindow(LiveStreamViewModel viewModel)
		: base()
	{
		this.viewModel = viewModel;
		// The data context is assigned before InitializeComponent so markup bindings find the view
		// model as soon as they are created.
		this.DataContext = viewModel;
		InitializeComponent();
		AppUpdater.StartMandatoryCheck();
		SetTitle();
		// The webView field exists only after InitializeComponent, so the handler waits for Loaded
		// before passing it to the view model.
		base.Loaded += async delegate
		{
			this.viewModel.WebView = webView;
			await this.viewModel.InitializeWebViewAsync();
		};
		base.CommandBindings.Add(new CommandBinding(ApplicationCommands.Close, CloseCommand_Executed));
	}

	private void SetTitle()
	{
		try
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			// The title is a prefix followed by Major, Minor and Build joined by one repeated
			// separator, so version 1.2.3 shows 1, 2 and 3 in order.
			base.Title = $"{StringCache.GetString(-319204806)}{version.Major}{StringCache.GetString(-319194857)}{version.Minor}{StringCache.GetString(-319194857)}{version.Build}";
		}
		catch (Exception ex)
		{
			// A failure is only logged, leaving the window's default title.
			Log.Error(ex, StringCache.GetString(-319204835));
		}
	}

	private void CloseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		Close();
	}

	private async void Window_Closing(object sender, CancelEventArgs e)
	{
		if (!viewModel.IsKeepLoginStatus)
		{
			// Closing is not cancelled, so this cleanup runs after the close has already been
			// allowed.
			await viewModel.ClearCacheAsync();
			webView.Dispose();
		}
	}

	private void OpenLink_Click(object sender, RoutedEventArgs e)
	{
		Process.Start(new ProcessStartInfo
		{
			FileName = StringCache.GetString(-319204744),
			UseShellExecute = true
		});
	}

	private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
	{
		Process.Start(new ProcessStartInfo
		{
			FileName = e.Uri.AbsoluteUri,
			UseShellExecute = true
		});
		// Marking the event handled stops the hyperlink from also navigating inside the window.
		e.Handled = true;
	}

	private void CheckUpdate_Click(object sender, RoutedEventArgs e)
	{
		AppUpdater.StartUpdateCheck();
	}
}
