/*
 * Builds the wait window, binds it to the root view model and then recolours the ellipses inside
 * three progress indicators to white. The view model becomes the DataContext before the XAML
 * loads, and the recolouring runs once the generated component tree exists.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Tools.WindowsInstallerXml;
using Ixritra.Installer;




namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// Interaction logic for WaitWindow.xaml
    /// </summary>

    public partial class WaitWindow
    {
        /// <summary>
        /// DataContext is set before InitializeComponent so bindings created while the XAML loads
        /// find the view model at once.
        /// </summary>
        public WaitWindow(RootViewModel viewModel)
        {
            DataContext = viewModel;

            InitializeComponent();
            // This loop must follow InitializeComponent, which creates progressAuthenticate and
            // the other named elements. Each loop paints only the Ellipse children white, both
            // stroke and fill, and leaves all other children unchanged.
            foreach (var item in progressAuthenticate.innerCanvas.Children)
            {
                if (item is Ellipse)
                {
                    (item as Ellipse).Stroke = new SolidColorBrush(Colors.White);
                    (item as Ellipse).Fill = new SolidColorBrush(Colors.White);
                }

            }
            foreach (var item in progressOpenApps.innerCanvas.Children)
            {
                if (item is Ellipse)
                {
                    (item as Ellipse).Stroke = new SolidColorBrush(Colors.White);
                    (item as Ellipse).Fill = new SolidColorBrush(Colors.White);
                }

            }
            foreach (var item in progressUpdatingProducts.innerCanvas.Children)
            {
                if (item is Ellipse)
                {
                    (item as Ellipse).Stroke = new SolidColorBrush(Colors.White);
                    (item as Ellipse).Fill = new SolidColorBrush(Colors.White);
                }

            }
        }

        /// <summary>
        /// The body is empty, so the window's Loaded event triggers no work here.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }

}
