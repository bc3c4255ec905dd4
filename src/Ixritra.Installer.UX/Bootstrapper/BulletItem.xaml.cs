/*
 * A WPF user control holding one string dependency property, BulletContent, which defaults to an
 * empty string so the bullet's markup can bind to it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bootstrapper
{
    /// <summary>
    ///     Interaction logic for BulletItem.xaml
    /// </summary>
    public partial class BulletItem : UserControl
    {
        /// <summary>
        /// Registered under the name BulletContent, so bindings and styles set the value through
        /// this property, not through the wrapper's setter.
        /// </summary>
        public static readonly DependencyProperty TextBlockTextProperty = DependencyProperty.Register(
            nameof(BulletContent), typeof(string), typeof(BulletItem),
            new FrameworkPropertyMetadata(string.Empty));

        public BulletItem()
        {
            // Loads the control's XAML markup.
            InitializeComponent();
        }

        public string BulletContent
        {
            get
            {
                return (string)GetValue(TextBlockTextProperty);
            }
            set
            {
                SetValue(TextBlockTextProperty, value);
            }
        }
    }
}
