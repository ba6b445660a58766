/*
 * A splash window whose only logic loads its markup from a relative resource URI and wires its
 * Loaded event.
 */
using System;
using System.Windows;

namespace App.Installer;

public sealed partial class SplashWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
{
	private bool contentLoaded;

	public SplashWindow()
		: base()
	{
		InitializeComponent();
	}

	private void Window_Loaded(object sender, RoutedEventArgs e)
	{
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "9.0.5.0")]
	public void InitializeComponent()
	{
		if (contentLoaded)
		{
			return;
		}
		contentLoaded = true;
		Uri resourceLocator = new Uri(StringCache.GetString(-319201793), global::System.UriKind.Relative);
		System.Windows.Application.LoadComponent(this, resourceLocator);
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "9.0.5.0")]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
	{
		switch (connectionId)
		{
		// ID 1 is the window's own Loaded hookup.
		case 1:
			((SplashWindow)target).Loaded += Window_Loaded;
			break;
		default:
			// Any other ID only marks the content as loaded and wires nothing.
			contentLoaded = true;
			break;
		}
	}
}
