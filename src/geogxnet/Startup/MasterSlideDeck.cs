/*
 * Gathers slides from every file ending in .SlideDeck.dll found anywhere below a base folder, in
 * the order the directory search returns them. Each file is loaded by reflection, and the static
 * Load method of its SlideDeck type is invoked. A failure in one assembly adds no slides from it,
 * and collection goes on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Ixritra.GX.Startup
{
    internal static class MasterSlideDeck
    {
        public static List<Slide> GetSlidesForInstallation()
        {
            var allSlides = new List<Slide>();
            foreach (var filename in FindSlideDeckAssemblies())
            {
                var slides = LoadSlidesFromSlideDeckAssembly(filename);
                allSlides.AddRange(slides);
            }
            return allSlides;
        }

        private static string[] FindSlideDeckAssemblies()
        {
            // Two GetDirectoryName calls step from the assembly file to its folder and then to
            // that folder's parent, so sibling folders are searched as well.
            return Directory.GetFiles(Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)), _("*.SlideDeck.dll"), SearchOption.AllDirectories);
        }

        private static List<Slide> LoadSlidesFromSlideDeckAssembly(string filename)
        {
            try
            {
                var asm = Assembly.LoadFile(filename);
                // Load must return a List<Slide>, or the cast throws and the catch below returns
                // an empty list.
                return (List<Slide>) asm.GetType(_("Ixritra.GX.Startup.SlideDeck")).GetMethod(_("Load")).Invoke(null, null);
            }
            catch (Exception)
            {
                // something went wrong reading the slides, that's ok:  just don't show this module's slides
                return new List<Slide>();
            }
        }
        private static string _(string s) { return s; }
    }
}
