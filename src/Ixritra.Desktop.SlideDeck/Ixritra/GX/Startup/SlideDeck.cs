/*
 * Builds a hard-coded set of seven Slide objects and returns them as a list in the order they were
 * added. Each slide gets a literal Guid, a value from the generated Resources class, a web
 * address, an integer and the language tag "en". Nothing is read from input or configuration.
 */
using Ixritra.Desktop.SlideDeck.Properties;
using System;
using System.Collections.Generic;

namespace Ixritra.GX.Startup
{
    public static class SlideDeck
    {
        /// <summary>
        /// This is the one method for this API. Should contain all code required
        /// to assemble a set of Slide classes.
        /// Returns a list of Slide classes
        /// </summary>
        public static List<Slide> Load()
        {
            // Each call creates a new list and new Slide instances, so no two callers share one
            // list.
            List<Slide> slides = new List<Slide>();

            // Across the first six slides, the integer argument counts down from 6 to 1.
            slides.Add(new Slide(new Guid("c69cfdb0-a5fc-43ba-ba8c-79ada6fb337f"),
                     Resources.Slide1_OM,
                     "http://www.vendor.example/products/version9",
                     6, "en"));

            slides.Add(new Slide(new Guid("bcb2a7ad-87fe-4b78-8ecb-8a36589b3938"),
                     Resources.Slide2_OM,
                     "http://www.vendor.example/products/version9",
                     5, "en"));

            slides.Add(new Slide(new Guid("4ea800b5-ae3f-4618-a954-dc5266795d77"),
                     Resources.Slide3_OM,
                     "http://www.vendor.example/products/version9",
                     4, "en"));

            slides.Add(new Slide(new Guid("7d2f6a4a-5b49-4942-9368-272e50aee3c2"),
                     Resources.Slide4_OM,
                     "https://my.vendor.example/supportcentre",
                     3, "en"));

            slides.Add(new Slide(new Guid("f6c538d3-edc3-4cbe-b451-929c384336a6"),
                     Resources.Slide5_OM,
                     "https://my.vendor.example",
                     2, "en"));

            slides.Add(new Slide(new Guid("0b047ede-248f-4714-af4c-1243210ca501"),
                     Resources.Slide6_OM,
                     "https://my.vendor.example/elearning/",
                     1, "en"));

            // Guid parsing ignores case, so the upper-case literal is accepted. This slide uses
            // Resources.Slide7 rather than an _OM entry and takes 7.
            slides.Add(new Slide(new Guid("C2F53A02-B4A9-47A9-96DF-22C9920870C0"),
                     Resources.Slide7,
                     "https://my.vendor.example/subscriptions?showOverlay=yes#/",
                     7, "en"));

            // The list is not sorted here and keeps the order of the Add calls.
            return slides;
        }
    }
}
