using System.Windows;

namespace App.Installer;

/// <summary>
/// Activation dialog; DialogLauncher.Rebuild gives it ActivationViewModel as its DataContext.
/// </summary>
public sealed partial class ActivationWindow : Window
{
	public ActivationWindow()
	{
		InitializeComponent();
	}
}
