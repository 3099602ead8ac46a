/*
 * Lets the user type an app user model ID and launch it with one button, then shows whether
 * activation succeeded or the exception message.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace UwpLauncher
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IApplicationActivationManager applicationActivationManager = new ApplicationActivationManager();
                // Passes null arguments and no options; a zero return is read as success and
                // anything else as failure.
                var result= applicationActivationManager.ActivateApplication(AUMID.Text,null,ActivateOptions.None,out var pid);
                Msg.Text = IntPtr.Zero == result ? "Message:UWP launch return succeed" : "Message:UWP launch failed";
            }
            catch (Exception ex)
            {
                Msg.Text= "Message:" + ex.Message;
            }
            
        }
    }
}
