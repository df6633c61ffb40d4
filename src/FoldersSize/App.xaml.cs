/*
 * Custom entry point: it shows a splash image, then creates the WPF application, loads its markup
 * and runs it.
 */
using System;
using System.Windows;

namespace FoldersSize
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        [STAThread()]
        public static void Main()
        {
            var s = new System.Windows.SplashScreen("imgs/splashfs.png");
            // Passing true lets the splash close by itself once the application has started.
            s.Show(true);
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
