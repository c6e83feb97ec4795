/*
 * Part of the zip archive class, which enumerates ZipEntry items, raises progress and error
 * events, extracts every entry to a folder and opens archives through the Read overloads.
 * Extraction runs a start event, then for each entry a before-callback, the extract and an
 * after-callback, then a pass that sets folder times, then a completion event. Event handlers
 * request cancellation by setting Cancel on the event args. That sets a boolean field (sqfdtz for
 * extraction, sqfdua for reading, sqfdty for save errors), and the extraction loop checks sqfdtz
 * after each entry. The events' add and remove accessors update their delegate fields without
 * locks, so subscribing is thread-safe.
 */
namespace IronOcr.Assets.Extensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;

    internal sealed partial class zip : IEnumerable<ZipEntry>, IEnumerable, IDisposable
    {
        /// <summary>
        /// Raised when an entry's target path already exists. If a handler sets Cancel, sqfdtz
        /// becomes true. The method returns sqfdtz rather than the handler's answer, so the result
        /// stays true once any handler has cancelled, since nothing here clears it.
        /// </summary>
        internal bool OnExtractExisting(ZipEntry entry, string path)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the null check and the call cannot cause a null invocation.
            EventHandler<ExtractProgressEventArgs> progress = sqfduu;
            if (progress != null)
            {
                ExtractProgressEventArgs e = ExtractProgressEventArgs.ExtractExisting(tdslll, entry, path);
                progress(this, e);
                if (e.Cancel)
                {
                    sqfdtz = true;
                }
            }
            return sqfdtz;
        }

        /// <summary>
        /// Raised only when extraction finished without cancellation. InternalExtractAll skips it
        /// after a break.
        /// </summary>
        private void OnExtractAllCompleted(string path)
        {
            EventHandler<ExtractProgressEventArgs> progress = sqfduu;
            if (progress != null)
            {
                ExtractProgressEventArgs e = ExtractProgressEventArgs.ExtractAllCompleted(tdslll, path);
                progress(this, e);
            }
        }

        private void OnExtractAllStarted(string path)
        {
            EventHandler<ExtractProgressEventArgs> progress = sqfduu;
            if (progress != null)
            {
                ExtractProgressEventArgs e = ExtractProgressEventArgs.ExtractAllStarted(tdslll, path);
                progress(this, e);
            }
        }

        /// <summary>
        /// Event handler for read progress.
        /// </summary>
        public event EventHandler<ReadProgressEventArgs> ReadProgress
        {
            // Lock-free subscribe loop: combine the handler with the last-seen delegate, then
            // publish with CompareExchange. If another thread changed sqfduv in between, the
            // exchange returns a different reference and the loop retries with that value, so no
            // concurrent subscription is lost.
            add
            {
                EventHandler<ReadProgressEventArgs> handler = sqfduv;
                EventHandler<ReadProgressEventArgs> previous;
                do
                {
                    previous = handler;
                    EventHandler<ReadProgressEventArgs> newHandler = (EventHandler<ReadProgressEventArgs>)System.Delegate.Combine(previous, value);
                    handler = Interlocked.CompareExchange<EventHandler<ReadProgressEventArgs>>(ref sqfduv, newHandler, previous);
                } while (object.ReferenceEquals(handler, previous) == false);
            }
            // Same compare-and-swap retry as add. Removing a handler that was never added leaves
            // the delegate unchanged, so the loop ends on the first pass.
            remove
            {
                EventHandler<ReadProgressEventArgs> handler = sqfduv;
                EventHandler<ReadProgressEventArgs> previous;
                do
                {
                    previous = handler;
                    EventHandler<ReadProgressEventArgs> updatedHandler = (EventHandler<ReadProgressEventArgs>)System.Delegate.Remove(previous, value);
                    handler = Interlocked.CompareExchange<EventHandler<ReadProgressEventArgs>>(ref sqfduv, updatedHandler, previous);
                } while (object.ReferenceEquals(handler, previous) == false);
            }
        }

        /// <summary>
        /// A cancel from a handler here sets sqfdua, the read-cancellation flag, rather than the
        /// extraction flag.
        /// </summary>
        private void OnReadStarted()
        {
            EventHandler<ReadProgressEventArgs> progress = sqfduv;
            if (progress != null)
            {
                ReadProgressEventArgs e = ReadProgressEventArgs.Started(tdslll);
                progress(this, e);
                if (e.Cancel)
                {
                    sqfdua = true;
                }
            }
        }

        private void OnReadCompleted()
        {
            EventHandler<ReadProgressEventArgs> progress = sqfduv;
            if (progress != null)
            {
                ReadProgressEventArgs e = ReadProgressEventArgs.Completed(tdslll);
                progress(this, e);
            }
        }

        /// <summary>
        /// Reports one read entry together with the current count of sqfdtg, the entry collection
        /// that extraction iterates. A handler's Cancel sets sqfdua as in OnReadStarted.
        /// </summary>
        internal void OnReadEntry(ZipEntry entry)
        {
            EventHandler<ReadProgressEventArgs> progress = sqfduv;
            if (progress != null)
            {
                ReadProgressEventArgs e = ReadProgressEventArgs.Started(tdslll, entry, sqfdtg.Count);
                progress(this, e);
                if (e.Cancel)
                {
                    sqfdua = true;
                }
            }
        }

        /// <summary>
        /// Event handler for errors raised while saving.
        /// </summary>
        public event EventHandler<ZipErrorEventArgs> ZipError
        {
            add
            {
                EventHandler<ZipErrorEventArgs> handler = sqfduw;
                EventHandler<ZipErrorEventArgs> previous;
                do
                {
                    previous = handler;
                    EventHandler<ZipErrorEventArgs> newHandler = (EventHandler<ZipErrorEventArgs>)
                      System.Delegate.Combine(previous, value);
                    handler = Interlocked.CompareExchange<EventHandler<ZipErrorEventArgs>>(ref sqfduw, newHandler, previous);
                } while (object.ReferenceEquals(handler, previous) == false);
            }
            remove
            {
                EventHandler<ZipErrorEventArgs> handler = sqfduw;
                EventHandler<ZipErrorEventArgs> previous;
                do
                {
                    previous = handler;
                    EventHandler<ZipErrorEventArgs> updatedHandler = (EventHandler<ZipErrorEventArgs>)
                      System.Delegate.Remove(previous, value);
                    handler = Interlocked.CompareExchange<EventHandler<ZipErrorEventArgs>>(ref sqfduw, updatedHandler, previous);
                } while (object.ReferenceEquals(handler, previous) == false);
            }
        }

        /// <summary>
        /// Handlers run inside a lock on sqfdtx, so error callbacks from concurrent saves never
        /// overlap. Returns sqfdty, which stays true after any handler cancels.
        /// </summary>
        internal bool OnZipErrorSaving(ZipEntry entry, Exception exception)
        {
            if (sqfduw != null)
            {
                lock (sqfdtx)
                {
                    ZipErrorEventArgs e = ZipErrorEventArgs.Saving(Name, entry, exception);
                    sqfduw(this, e);
                    if (e.Cancel)
                    {
                        sqfdty = true;
                    }
                }
            }
            return sqfdty;
        }

        /// <summary>
        /// Applies whatever value tdslku already holds to every entry, because InternalExtractAll
        /// is told to override each entry's setting.
        /// </summary>
        public void ExtractAll(string path)
        {
            InternalExtractAll(path, true);
        }

        public void ExtractAll(string path, ExtractExistingFileAction extractExistingFile)
        {
            // The chosen action is stored in a field, so it also applies to later calls of the
            // one-argument overload.
            tdslku = extractExistingFile;
            InternalExtractAll(path, true);
        }

        private void InternalExtractAll(string path, bool overrideExtractExistingProperty)
        {
            // The local copy makes the heading lines print once, while tdslkf itself still
            // controls the per-entry listing lines.
            bool header = tdslkf;
            // sqfduh marks an extraction in progress. The finally block clears it even if an entry
            // throws.
            sqfduh = true;
            try
            {
                OnExtractAllStarted(path);
                int n = 0;
                foreach (ZipEntry e in sqfdtg.Values)
                {
                    if (header)
                    {
                        // Writes the listing heading to tdslkr, then a separator line repeating
                        // one character a fixed number of times.
                        tdslkr.WriteLine(tlqbmy.cxgscu("", 58887),
                            tlqbmy.cxgscu("", 61189),
                            tlqbmy.cxgscu("", 57908),
                            tlqbmy.cxgscu("", 57570),
                            tlqbmy.cxgscu("", 61060),
                            tlqbmy.cxgscu("", 57382));
                        tdslkr.WriteLine(new string((char)tlqbmv.cxgscu(69), tlqbmv.cxgscu(118)));
                        header = false;
                    }
                    if (tdslkf)
                    {
                        tdslkr.WriteLine(tlqbmy.cxgscu("", 57553),
                            e.FileName,
                            e.LastModified.ToString(tlqbmy.cxgscu("", 59037)),
                            e.UncompressedSize,
                            e.LastModified,
                            e.LastModified);
                        if (!string.IsNullOrEmpty(e.Comment))
                        {
                            tdslkr.WriteLine(tlqbmy.cxgscu("", 57834), e.Comment);
                        }
                    }
                    // Every entry gets the archive-level password from sqfdtm before extraction,
                    // replacing any password set on the entry.
                    e.Password = sqfdtm;
                    // n counts finished entries. For three entries the before-calls receive 0, 1,
                    // 2 and the after-calls receive 1, 2, 3.
                    OnExtractEntry(n, true, e, path);
                    if (overrideExtractExistingProperty)
                    {
                        e.ExtractExistingFile = tdslku;
                    }
                    e.Extract(path);
                    n++;
                    OnExtractEntry(n, false, e, path);
                    // Cancellation is seen only after the current entry has been fully extracted.
                    // The loop then stops, and both the folder-time pass and the completion event
                    // are skipped.
                    if (sqfdtz)
                    {
                        break;
                    }
                }

                if (!sqfdtz)
                {
                    // Folder times are set after all files are written, so writing files into
                    // those folders afterwards cannot change the times just set.
                    foreach (ZipEntry e in sqfdtg.Values)
                    {
                        if (e.IsDirectory || e.FileName.EndsWith(tlqbmy.cxgscu("", 61404)))
                        {
                            // A name starting with the marker string loses its first character, so
                            // Path.Combine joins it under path instead of treating it as rooted.
                            string outputPath = e.FileName.StartsWith(tlqbmy.cxgscu("", 61404))
                                ? Path.Combine(path, e.FileName.Substring(1))
                                : Path.Combine(path, e.FileName);
                            // Times are set only for paths that resolve inside the target folder.
                            if (IsInsideFolder(path, outputPath))
                            {
                                e.SetTimes(outputPath, false);
                            }
                        }
                    }
                    OnExtractAllCompleted(path);
                }
            }
            finally
            {
                sqfduh = false;
            }
        }

        /// <summary>
        /// Returns true when the candidate resolves to the folder itself or to something beneath
        /// it, comparing without regard to case.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string candidate)
        {
            // An empty or null base folder means the current directory.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            string separator = Path.DirectorySeparatorChar.ToString();
            // The trailing separator keeps a sibling such as /outx from matching root /out by
            // prefix. Only /out/ followed by more matches.
            string rootWithSeparator = root.EndsWith(separator) ? root : root + separator;
            string full = Path.GetFullPath(candidate);
            return full.StartsWith(rootWithSeparator, StringComparison.OrdinalIgnoreCase)
                || string.Equals(full, root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Opens an archive with no status writer, no explicit encoding and no read-progress
        /// handler.
        /// </summary>
        public static zip Read(string fileName)
        {
            return Read(fileName, null, null, null);
        }

        public static zip Read(string fileName, ReadOptions options)
        {
            // Null options are rejected. Otherwise their writer, encoding and progress handler are
            // passed to the four-argument Read.
            if (options == null)
            {
                throw new ArgumentNullException(tlqbmy.cxgscu("", 60912));
            }
            return Read(fileName, options.StatusMessageWriter, options.Encoding, options.ReadProgress);
        }
    }
}
