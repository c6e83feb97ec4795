/*
 * Runs a one-time initialization behind a double-checked lock: InitializeTimeBombs calls
 * ImportLicense only while RawCurrentLibraryPath is null, and Ready turns true once ImportLicense
 * assigns it. ImportLicense builds a list of candidate folders. If Storage.MachineKey is set, that
 * is the only one; otherwise it is a NuGetLicense folder under the base directory, then the base
 * directory itself. For each candidate it creates the folder, calls AssemblyHelper.GivePower for
 * three names and authenticates. On success it records the path, sets the language directory and a
 * Users folder, and chooses the usage reporting mode. An IronOcrProductException moves on to the
 * next candidate, while any other exception propagates; if every candidate fails, a product
 * exception is reported and thrown.
 */
using System;
using System.Reflection;
using IronOcr.Exceptions;

using System.IO;
using Storage = tlpztq;
using Auth = tlpzum;
using IronException = tlpztr;
using Reporting = tlpzuf;
using Reporting2 = tlpzuk;
using AssemblyHelper = tlpzur;
using Language = tlpzmo;

namespace IronOcr.Assets.Extensions
{
#pragma warning disable 1591
    internal sealed class LoadOrder
#pragma warning restore 1591
    {
        /// <summary>
        /// Null until ImportLicense succeeds, and Ready tests exactly this, so it is assigned only
        /// after Authenticate passes.
        /// </summary>
        internal static string RawCurrentLibraryPath;
        internal static bool Ready { get { return RawCurrentLibraryPath != null; } }

        public static void InitializeTimeBombs()
        {
            // The check is repeated inside the lock so concurrent callers don't both import; if
            // ImportLicense throws, Ready stays false and the next call tries again.
            if (Ready) return;
            lock (typeof(LoadOrder))
            {
                if (!Ready) ImportLicense();
            }
        }


        private static void ImportLicense()
        {
            string[] pathsToCheck;
            if (string.IsNullOrEmpty(Storage.MachineKey))
            {
                pathsToCheck = new[] { System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NuGetLicense"), AppDomain.CurrentDomain.BaseDirectory };
            }
            else
            {
                pathsToCheck = new[] { Storage.MachineKey };
            }

            foreach (var tempPath in pathsToCheck)
            {
                try
                {
                    var inputPath = Path.GetFullPath(tempPath);

                    // This tests for a directory named IronOcr.dll, not a file, and it must run
                    // before CreateDirectory; its result later turns usage reporting off.
                    var debugMarkerFound = Directory.Exists(Path.Combine(inputPath, "IronOcr.dll"));
                    Directory.CreateDirectory(inputPath);

                    var assembly = AssemblyHook.Reference;
                    AssemblyHelper.GivePower("IronOcr.All", assembly, inputPath);
                    AssemblyHelper.GivePower("IronOcr.Assets.Windows.Tesseract4.Extensions", assembly, inputPath);
                    AssemblyHelper.GivePower("IronOcr.Assets.Windows.Async.Extensions", assembly, inputPath);

                    // The candidate is stored as written rather than as the full path, and before
                    // Authenticate runs.
                    if (string.IsNullOrEmpty(Storage.MachineKey))
                    {
                        Storage.MachineKey = tempPath;
                    }

                    if (!Auth.Authenticate())
                    {
                        Reporting.RegisterLicenseFallBackFailureReason(@"You must initialize.................................");
                        var LastInvalidAttempt = new IronOcrLicensingException(@"You must initialize IronOCR with a valid license key from www.licensing.example/trial-license to continue.");
                        IronException.ReportError(LastInvalidAttempt, "License Key Missing", true);
                        throw LastInvalidAttempt;
                    }

                    RawCurrentLibraryPath = Storage.MachineKey;

                    Language.DefaultLanguageDirectory = Path.GetFullPath(RawCurrentLibraryPath);
                    // A failure to create the Users folder is swallowed, leaving MachineKeyData
                    // unchanged.
                    try
                    {
                        var UsersFolder = System.IO.Path.Combine(RawCurrentLibraryPath, "Users");
                        System.IO.Directory.CreateDirectory(UsersFolder);
                        Storage.MachineKeyData = UsersFolder;
                    }
                    catch { };

                    if (debugMarkerFound)
                    {
                        IronException.EnableUsageReport(false);
                        IronException.ReportError(true);
                    }
                    else
                    {
                        IronException.EnableUsageReport(true);
                    }

                    Reporting2.BeginInitializeTrialStaging();
                    return;
                }
                catch (Exception sub)
                {
                    // Only product exceptions fall through to the next candidate; anything else
                    // aborts the loop.
                    if (!(sub is IronOcrProductException)) throw;
                }
            }

            var failure = new IronOcrProductException(@"IronOCR could not be initialized from any of the checked locations.");
            IronException.ReportError(failure, true);
            Reporting.RegisterLicenseFallBackFailureReason(failure);
            throw failure;
        }
    }
}
