/*
 * Packages a map document or layer file and its datasets into a zip archive, working in two
 * stages. The PACKAGE command validates arguments, makes a scratch directory and re-runs this same
 * executable with PACKAGE_INTERNAL, pointing it at that directory and echoing its output. The
 * internal run obtains an IArcCore handle, lets PackageMXD write the package into the directory,
 * and releases the handle. If the child exits with 0, ZipMXD zips the directory into the requested
 * output file and the scratch directory is deleted. The process returns 0 on success and -1 on any
 * failure.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace MXDPackager
{
    class Program
    {
        /// <summary>
        /// Package is the command users type; PackageInternal is the mode the child process runs
        /// in.
        /// </summary>
        enum Commands { Package, PackageInternal };

        // prints the command line useage
        private static void PrintUsage()
        {
            Console.WriteLine("Package a MXD/LYR and its associated datasets into a zip file.");
            Console.WriteLine();
            Console.WriteLine("MXDPackager <command> <filename> <dataframe> <outputfile> <clip> <exposelayers> <link>");
            Console.WriteLine();
            Console.WriteLine("  command       := [PACKAGE] - package this MXD/LYR into the specified zip");
            Console.WriteLine("                               file"); 
            Console.WriteLine("  filename      := filename of the MXD/LYR");
            Console.WriteLine("  dataframe     := name of the dataframe");
            Console.WriteLine("  outputfile    := name of the zip file to save the results to");
            Console.WriteLine("  clip          := [true|false] - clip the datasets to the dataframe");
            Console.WriteLine("  exposelayers  := [true|false] - save a lyr file into the zip file for each");
            Console.WriteLine("                                  layer inside the given dataframe");
            Console.WriteLine("  link          := [true|false] - maintain links to the remote datasets in the");
            Console.WriteLine("                                  packaged zip file or extract remote datasets");
            Console.WriteLine("                                  into local personal geodatabase");
            Console.WriteLine();
        }

        static int Main(string[] args)
        {

            // Tracks overall success and decides the exit code at the end of Main.
            bool bRes = true;
            
            string strFileName = String.Empty;
            string strDataFrame = String.Empty;
            string strOutputFileName = String.Empty;
            bool bClip = false;
            bool bExposeLayers = false;
            bool bLink = true;

            double dLeft = 0;
            double dRight = 0;
            double dWidth = 0;
            double dHeight = 0;
            // Set only when the four clip extent values are given on the command line.
            bool bClips = false;

            try
            {

                if( args.Length < 1 )
                {
                    PrintUsage();
                    return -1;
                }

                Commands eCommand;
                if (0 == String.Compare("PACKAGE_INTERNAL", args[0], StringComparison.InvariantCultureIgnoreCase))
                {
                    eCommand = Commands.PackageInternal;
                }
                else if (0 == String.Compare("PACKAGE", args[0], StringComparison.InvariantCultureIgnoreCase))
                {
                    eCommand = Commands.Package;
                }
                else
                {
                    PrintUsage();
                    return -1;
                }

                // Seven arguments are the command, file name, data frame, output name and three
                // flags; eleven add the four clip extents.
                if ((args.Length != 7) && (args.Length != 11))
                {
                    PrintUsage();
                    return -1;
                }

                if (false == File.Exists(args[1]))
                {
                    Console.WriteLine(messageStrings.FILE_DOES_NOT_EXIST, args[1]);
                    return -1;
                }

                strFileName = args[1];
                strDataFrame = args[2];
                strOutputFileName = args[3];
                // Convert.ToBoolean accepts only "true" or "false" in any letter case; any other
                // value throws FormatException, which the outer catch turns into exit code -1.
                bClip = Convert.ToBoolean(args[4]);
                bExposeLayers = Convert.ToBoolean(args[5]);
                bLink = Convert.ToBoolean(args[6]);


                if( args.Length == 11 )
                {
                    bClips = true;
                    // Extents are read in the order left, width, right, height, and this order is
                    // kept when they go to SetClipExtents and when they are forwarded to the
                    // child.
                    dLeft = Convert.ToDouble(args[7]);
                    dWidth = Convert.ToDouble(args[8]);
                    dRight = Convert.ToDouble(args[9]);
                    dHeight = Convert.ToDouble(args[10]);
                }


                if (eCommand == Commands.PackageInternal)
                {
                    Ixritra.SWIG.Geolib.IArcCore pArc = null;


                    try
                    {

                        int nLicenseno = 0;
                        // A null result means no license could be obtained, and the run fails
                        // without packaging anything.
                        pArc = Ixritra.SWIG.Geolib.IArcCore.ipGlobal(ref nLicenseno, false);

                        if (pArc == null)
                        {
                            Console.WriteLine(messageStrings.NO_LICENSE);
                            bRes = false;
                        }
                        else
                        {
                            PackageMXD pPackageMXD = new PackageMXD(strFileName, strDataFrame, strOutputFileName, bClip, bExposeLayers, bLink);

                            if (bClips)
                            {
                                pPackageMXD.SetClipExtents(dLeft, dWidth, dRight, dHeight);
                            }

                            bRes = pPackageMXD.bPackage();

                        }
                    }
                    finally
                    {
                        // Release is called only when a handle was obtained, even if packaging
                        // throws.
                        if (pArc != null)
                            Ixritra.SWIG.Geolib.IArcCore.Release();
                    }
                }
                else
                {

                    // GetTempFileName creates an empty file with a unique name; deleting it and
                    // creating a directory at the same path gives the child a fresh, empty output
                    // directory.
                    string strTempDirectory = Path.GetTempFileName();
                    File.Delete(strTempDirectory);
                    Directory.CreateDirectory(strTempDirectory);

                    Process p = new Process();
                    // Extents are forwarded only when left <= right and width <= height; for
                    // example, left 10 and right 5 send the child the seven-argument form, which
                    // has no clipping extents.
                    if (bClips && (dLeft <= dRight) && (dWidth <= dHeight))
                    {
                        // Paths are quoted so spaces survive, while bools format as True or False
                        // and doubles use the current culture, so the child's Convert calls can
                        // parse both back.
                        p.StartInfo.Arguments = string.Format("PACKAGE_INTERNAL \"{0}\" \"{1}\" \"{2}\" {3} {4} {5} {6} {7} {8} {9}", strFileName, strDataFrame, strTempDirectory, bClip, bExposeLayers, bLink, dLeft, dWidth, dRight, dHeight);
                    }
                    else
                    {
                        p.StartInfo.Arguments = string.Format("PACKAGE_INTERNAL \"{0}\" \"{1}\" \"{2}\" {3} {4} {5}", strFileName, strDataFrame, strTempDirectory, bClip, bExposeLayers, bLink);
                    }
                    // The child is this same executable, so it reaches the PACKAGE_INTERNAL branch
                    // of Main.
                    p.StartInfo.FileName = Assembly.GetExecutingAssembly().Location;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.Start();

                    // All output is read before WaitForExit so the child cannot block on a full
                    // redirected pipe.
                    Console.WriteLine(p.StandardOutput.ReadToEnd());

                    p.WaitForExit();

                    // The child exits with 0 only when it got a license and bPackage returned
                    // true.
                    if (p.ExitCode == 0)
                    {
                        ZipMXD pZipMxd = new ZipMXD(strTempDirectory);
                        pZipMxd.bZip(strOutputFileName);
                    }
                    else
                    {
                        bRes = false;
                    }

                    // Cleanup errors are swallowed so they cannot change the result of a finished
                    // run.
                    try{Directory.Delete(strTempDirectory, true);}
                    catch{}
                }
            }
            catch (Exception e)
            {
                bRes = false;
                Console.WriteLine(messageStrings.UNEXPECTED_EXCEPTION, e.Message, e.StackTrace);
            }
            
            if( bRes == true )
                return 0;
            
            return -1;
        }
    }
}
