using System;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Ixritra.Id;
using MainUtils;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
	/// <summary>
	/// Model for the presentation slides.
	/// </summary>
	public class Slide : ICommand
	{
		/// <summary>
		/// Source for this slide (block media).
		/// </summary>
		public ImageSource SlideImage { get; private set; }

		/// <summary>
		/// Execute passes this link to QualeRoUtilities.AuthenticateAndNavigate.
		/// </summary>
		string url;

		/// <summary>
		/// Constructs a slide for the presentation.
		/// </summary>
		/// <param name="linkUrl">URL for the slide, where the URL will launch the browser.</param>
		/// <param name="imageUri">Pack URI of the slide image.</param>
		public Slide(string linkUrl, Uri imageUri)
		{
			url = linkUrl;
			SlideImage = new BitmapImage(imageUri);
		}

		#region ICommand Members

		/// <summary>
		/// Required by ICommand interface.
		/// </summary>
		/// <param name="parameter">Not used.</param>
		/// <returns>True always.</returns>
		public bool CanExecute(object parameter)
		{
			// A slide is always clickable, so CanExecute never changes.
			return true;
		}

		/// <summary>
		/// Required by ICommand interface.
		/// </summary>
		public event EventHandler CanExecuteChanged
		{
			// Because CanExecute never changes, no handlers are stored and the event is never
			// raised.
			add { }
			remove { }
		}

		/// <summary>
		/// Required by ICommand interface.
		/// </summary>
		/// <param name="parameter">Not used.</param>
		public void Execute(object parameter)
		{
            // Attempt to validate the user so the URL can point to their dashboard
            // view.
		    QualeRoUtilities.AuthenticateAndNavigate(url);
		}

		#endregion

	}

	/// <summary>
	/// A staticly defined collection of presentation slides.
	/// </summary>
	public static class SlideDeck
	{
		/// <summary>
		/// All of the slides that will be used during engine installation
		/// just to abstract the original hardcoded list.
		/// </summary>
		public static Slide[] Slides { get; set; }

        /// <summary>
        /// English slides.
        /// </summary>
        public static Slide[] Slides_English
        {
            // Every read builds a new array and loads each slide image again, so callers never
            // share instances.
            get
            {
                const string releaseNotesUrl = "http://www.vendor.example/products/whats-new-2015-oct";
                const string supportUrl = "https://portal.vendor.example/supportcentre";
                const string accountUrl = "https://portal.vendor.example";
                const string elearningUrl = "https://portal.vendor.example/elearning/";

                // English has six slides and the other languages have five. The support and
                // account slides are ordered differently between English and the others, so
                // positions do not line up across languages.
                return new[]
                { 
                    new Slide(releaseNotesUrl, SlideResourceUri("en/Slide1.png")),
					new Slide(releaseNotesUrl, SlideResourceUri("en/Slide2.png")),
					new Slide(releaseNotesUrl, SlideResourceUri("en/Slide3.png")),
					new Slide(supportUrl, SlideResourceUri("en/Slide4.png")),
					new Slide(accountUrl, SlideResourceUri("en/Slide5.png")),
					new Slide(elearningUrl, SlideResourceUri("en/Slide6.png")),
				};
            }
        }

        /// <summary>
        /// Russian slides.
        /// </summary>
        public static Slide[] Slides_Russian
        {
            get
            {
                // Russian and Chinese link to a different release-notes page than English.
                const string releaseNotesUrl = "http://www.vendor.example/products/whats-new-2015-may";
                const string supportUrl = "https://portal.vendor.example/supportcentre";
                const string accountUrl = "https://portal.vendor.example";
                const string elearningUrl = "https://portal.vendor.example/elearning/";

                return new[]
                {
					new Slide(releaseNotesUrl, SlideResourceUri("ru/Slide1.png")),
					new Slide(releaseNotesUrl, SlideResourceUri("ru/Slide2.png")),
					new Slide(accountUrl, SlideResourceUri("ru/Slide3.png")),
					new Slide(supportUrl, SlideResourceUri("ru/Slide4.png")),
					new Slide(elearningUrl, SlideResourceUri("ru/Slide5.png")),
                };
            }
        }

        /// <summary>
        /// Chinese slides.
        /// </summary>
        public static Slide[] Slides_Chinese
        {
            get
            {
                const string releaseNotesUrl = "http://www.vendor.example/products/whats-new-2015-may";
                const string supportUrl = "https://portal.vendor.example/supportcentre";
                const string accountUrl = "https://portal.vendor.example";
                const string elearningUrl = "https://portal.vendor.example/elearning/";

                return new[]
                {
					new Slide(releaseNotesUrl, SlideResourceUri("zh-CN/Slide1.png")),
					new Slide(releaseNotesUrl, SlideResourceUri("zh-CN/Slide2.png")),
					new Slide(accountUrl, SlideResourceUri("zh-CN/Slide3.png")),
					new Slide(supportUrl, SlideResourceUri("zh-CN/Slide4.png")),
					new Slide(elearningUrl, SlideResourceUri("zh-CN/Slide5.png")),
                };
            }
        }

        private static Uri SlideResourceUri(string relative)
        {
            return new Uri(string.Format("pack://application:,,,/Resources/Slides/{0}", relative));
        }
	}
}
