namespace QualeRo.Controls
{
    /// <summary>
    /// A ring of dots turning while something runs; innerCanvas holds the dots.
    /// </summary>
    internal partial class SpinningProgress
    {
        public SpinningProgress()
        {
            InitializeComponent();
        }
    }
}
