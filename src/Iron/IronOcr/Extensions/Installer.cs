/*
 * Unpacks embedded resource archives into the first of a list of candidate folders that accepts
 * them, then checks activation, records that folder as the install location and sets up licensing,
 * logging and components. Install is the entry point. It checks Location both before and inside a
 * lock on the type, so concurrent callers run the unpacking at most once and later calls return at
 * once. MakeInstall tries each probe path in order, moving on when nothing is written or a
 * non-product exception occurs, and throws once every path has failed.
 */
using System;
using System.IO;
using IronOcr.Exceptions;
namespace IronOcr.Extensions
{
    /// <summary>
    /// Installs directory assets
    /// </summary>
    internal class Installer
    {
        /// <summary>
        /// Null until an install succeeds, then set to the folder recorded in
        /// Installation.InstallationPath; a non-null value is the only thing that marks the process
        /// as installed.
        /// </summary>
        internal static string Location;
        internal static bool Installed
        {
            get
            {
                return Location != null;
            }
        }
        /// <summary>
        /// Installs Engines and Performs a Library License Handshake.
        /// </summary>
        public static void Install()
        {
            // The first check skips the lock when installation is already done; the second, inside
            // the lock, stops a thread that was waiting from unpacking again after another thread
            // finished.
            if (Installed) return;
            lock (typeof(Installer))
            {
                if (Installed) return;
                MakeInstall();
            }
        }
        /// <summary>
        /// Writes all nesscesary assets from this Nuget package to a file destination
        /// </summary>
        private static void MakeInstall()
        {
            //Prepare Install
            #region CreateAssetsInstall
            string[] installProbePaths;
            // In the super-domain case only the configured installation path is probed; otherwise
            // the folder under the application base directory and then the base directory itself
            // are tried as fallbacks, in this order.
            if (IronOcr.Installation.IsSuperDomain)
            {
                installProbePaths = new string[] { @IronOcr.Installation.InstallationPath };
            }
            else
            {
                installProbePaths = new string[]
                  {
                        @IronOcr.Installation.InstallationPath,
                        Path.Combine(AppDomain.CurrentDomain.BaseDirectory,@"EvtaLiaware\Iron_OCR"),
                        AppDomain.CurrentDomain.BaseDirectory
                  };
            }

            foreach (string originalPath in installProbePaths)
            {
                try
                {
                    var installDest = Path.GetFullPath(originalPath);
                    int fileInstallCount = 0;
                    bool trainedDataInstalled = false;

                    //Install Engine Files.
                    if (IronOcr.Installation.IsSuperDomain)
                    {
                        // Each RecursiveSaveResource result is added to the count; a total of zero
                        // for this path sends the loop on to the next probe path.
                        fileInstallCount += installDest.RecursiveSaveResource("ironocr.djws", Resources.ResourceFinder.GetResourceAssembly());
                    }
                    else
                    {
                        if (!Directory.Exists(installDest))
                        {
                            Directory.CreateDirectory(installDest);
                        }
                        // Checked before any archive is written, so the tessdata_best archive is
                        // unpacked only when the folder had no tessdata directory at the start of
                        // this attempt.
                        bool TrainedDataExists = Directory.Exists(Path.Combine(installDest, "tessdata"));
                        //Install The Tesseract Trained Data
                        var rnd = Resources.ResourceFinder.GetResourceAssembly();
                        fileInstallCount += installDest.RecursiveSaveResource("tessdata.djws", rnd);
                        if (TrainedDataExists == false)
                        {
                            trainedDataInstalled = true;
                            fileInstallCount += installDest.RecursiveSaveResource("tessdata_best.djws", rnd);
                        }

                        //Install C# DLL Libraries from single archive
                        fileInstallCount += installDest.RecursiveSaveResource("IronOcr.Dlls.djws", rnd);
                        fileInstallCount += installDest.RecursiveSaveResource("System.Buffers.djws", rnd);
                        fileInstallCount += installDest.RecursiveSaveResource("System.Numerics.Vectors.djws", rnd);
                        fileInstallCount += installDest.RecursiveSaveResource("System.Memory.djws", rnd);
                    }

                    if (fileInstallCount == 0)
                    {
                        continue;
                    }
                    else
                    {
                        // The probe path is stored as written, not the full path from GetFullPath;
                        // the full path is worked out again below for the licensing engine.
                        Installation.InstallationPath = originalPath;
                    }

                    //Perform License Handshake        
                    if (!Installation.ActivationIsValid())
                    {
                        Logging.Logger.Log("Could Not Unpack Binaries To: " + Installation.InstallationPath);
                        var Exeption = new IronOcrLicensingException("Could Not Unpack Binaries To Working Folder. Please see log for details.");
                        Exeption.LogAndWrite(false);
                        throw Exeption;
                    }

                    //Set State To Installed
                    Location = Installation.InstallationPath;

                    //Set License Engine Path
                    Resources.StaticNativeResourceLinker.LicensingPath = Path.GetFullPath(Location);

                    //Enable Logging
                    try
                    {
                        // A failure to create the logs folder is swallowed, so installation goes
                        // on with LogFilePath left unchanged.
                        var Dest = Path.Combine(Location, "logs");
                        Directory.CreateDirectory(Dest); // Does nothing if already exists
                        Installation.LogFilePath = Dest;
                    }
                    catch
                    {
                        //leave this open. Libraries should install silently regardless of security settings,
                        //Quite often this will be due to a sandbox environment.
                    }

                    // Both branches call AtExpiryThrowException; logging of all exceptions is
                    // switched on only when the tessdata_best archive was unpacked during this
                    // attempt.
                    if (trainedDataInstalled)
                    {
                        Installation.AtExpiryThrowException();
                        Installation.LogAllExceptions();
                    }
                    else
                    {
                        Installation.AtExpiryThrowException();
                    }

                    // Component setup runs only after Location and the licensing path are set, and
                    // returning here ends the probe loop.
                    Resources.ComponentInstaller.Init();
                    return; //Install complete
                } catch (Exception ex)
                {
                    // A product exception stops the whole install and reaches the caller; any
                    // other exception only moves the loop on to the next probe path.
                    if (ex is IronOcrProductException)
                    {
                        throw ex;
                    }
                    else
                    {
                        //Try again with other folder
                        continue;
                    }
                }

            }
            #endregion

            //At this point installation has failed in every folder
            var EX = new IronOcr.Exceptions.IronOcrProductException("Iron Software Libraries could not be installed to any supported temp folder. Please check that there is write access to locations set in Installation.ProgramDataDirectory or EvtaLiaware.RootDirectory");
            // Reached only when every probe path wrote nothing or threw a non-product exception;
            // the error is logged, passed to the logger's exception event and then thrown.
            EX.LogAndWrite(false);
            Logging.Logger.LogExceptionAndFireEvent(EX);
            throw EX;
        }

    }
}
