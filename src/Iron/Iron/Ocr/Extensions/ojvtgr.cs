/*
 * Finds files and embedded resources and writes them to a destination through ojvthd.uidyaj.
 * jowrae resolves a path in this order: the path itself, then recursive searches under its
 * directory, the current directory, the application base directory and two directories of the
 * executing assembly, then a walk up from the base directory. jowrad opens what jowrae returns.
 * jowrah picks the first manifest resource whose name ends with the given name, and jowrag writes
 * that stream out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Iron.Ocr.Extensions;

internal class ojvtgr
{
    /// <summary>
    /// Carries the suffix for jowrah; EndsWith(string) compares case-sensitively under the current
    /// culture.
    /// </summary>
    private sealed class ResourceNameMatcher
    {
        public string suffix;

        internal bool Matches(string resourceName)
        {
            return resourceName.EndsWith(suffix);
        }
    }

    /// <summary>
    /// Write failures return false, but jowrae runs before the try, so its FileNotFoundException
    /// still reaches the caller.
    /// </summary>
    public static bool jowrad(string sourcePath, string destinationPath)
    {
        string path = jowrae(sourcePath);
        try
        {
            using FileStream stream = new(path, FileMode.Open, FileAccess.Read);
            ojvthd.uidyaj(stream, destinationPath);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Every search matches only the file name of filePath, so a file with that name anywhere below
    /// a searched directory is accepted. Each step has its own try, so an error in one location
    /// moves on to the next.
    /// </summary>
    internal static string jowrae(string filePath, bool allowCopy = true)
    {
        string fileName = Path.GetFileName(filePath);
        if (File.Exists(filePath))
        {
            return filePath;
        }

        try
        {
            string directoryName = Path.GetDirectoryName(filePath);
            // An empty or whitespace directory, as for a bare file name, is replaced by a fixed
            // text from ojvtzh.wdvcvz.
            directoryName = (string.IsNullOrWhiteSpace(directoryName) ? ojvtzh.wdvcvz(21356) : directoryName);
            if (directoryName != null && Directory.Exists(Path.GetFullPath(directoryName)))
            {
                IEnumerable<string> matches = jowraf(Path.GetFullPath(directoryName), fileName, true);
                if (matches.Count() > 0)
                {
                    // jowraf lists a directory's own files before those of its subdirectories, so
                    // First prefers a direct child.
                    return matches.Select(Path.GetFullPath).First();
                }
            }
        }
        catch
        {
            // ignored
        }

        try
        {
            string currentDirectory = Directory.GetCurrentDirectory();
            if (currentDirectory != null && Directory.Exists(Path.GetFullPath(currentDirectory)))
            {
                IEnumerable<string> matches = jowraf(Path.GetFullPath(currentDirectory), fileName, true);
                if (matches.Count() > 0)
                {
                    return matches.Select(Path.GetFullPath).First();
                }
            }
        }
        catch
        {
            // ignored
        }

        try
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (baseDirectory != null && Directory.Exists(Path.GetFullPath(baseDirectory)))
            {
                IEnumerable<string> matches = jowraf(Path.GetFullPath(baseDirectory), fileName, true);
                if (matches.Count() > 0)
                {
                    return matches.Select(Path.GetFullPath).First();
                }
            }
        }
        catch
        {
            // ignored
        }

        try
        {
            // Any exception here, such as a CodeBase that Path cannot handle, is swallowed and the
            // Location check follows.
            string codeBaseDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            if (codeBaseDirectory != null && Directory.Exists(Path.GetFullPath(codeBaseDirectory)))
            {
                IEnumerable<string> matches = jowraf(Path.GetFullPath(codeBaseDirectory), fileName, true);
                if (matches.Count() > 0)
                {
                    return matches.Select(Path.GetFullPath).First();
                }
            }
        }
        catch
        {
            // ignored
        }

        try
        {
            string locationDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (locationDirectory != null && Directory.Exists(Path.GetFullPath(locationDirectory)))
            {
                IEnumerable<string> matches = jowraf(Path.GetFullPath(locationDirectory), fileName, true);
                if (matches.Count() > 0)
                {
                    return matches.Select(Path.GetFullPath).First();
                }
            }
        }
        catch
        {
            // ignored
        }

        // Walks at most 14 levels toward the root. It searches only directories that directly hold
        // a file matching a fixed pattern.
        DirectoryInfo directoryInfo = new(AppDomain.CurrentDomain.BaseDirectory);

        try
        {
            for (int level = 0; level < 14 && directoryInfo != null; level++)
            {
                if (directoryInfo.EnumerateFiles(ojvtzh.wdvcvz(21395)).Count() > 0)
                {
                    IEnumerable<string> found = jowraf(directoryInfo.FullName, fileName, true);
                    if (found.Count() > 0)
                    {
                        if (allowCopy)
                        {
                            try
                            {
                                File.Copy(found.First(), Path.Combine(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory), fileName));
                                return jowrae(filePath, allowCopy: false);
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        throw new FileNotFoundException(ojvtzh.wdvcvz(21376) + fileName + ojvtzh.wdvcvz(21390), fileName);
                    }
                }
                directoryInfo = directoryInfo.Parent;
            }
        }
        catch (FileNotFoundException exception)
        {
            if (exception.FileName == fileName)
            {
                throw exception;
            }
        }

        throw new FileNotFoundException(ojvtzh.wdvcvz(21376) + fileName + ojvtzh.wdvcvz(20526), fileName);
    }

    /// <summary>
    /// Depth-first search. stopAtFirstMatch skips only the subdirectories of a directory that
    /// already has a match; sibling subdirectories are still searched, so several paths may come
    /// back. An UnauthorizedAccessException ends the current directory but keeps the files already
    /// added.
    /// </summary>
    private static IEnumerable<string> jowraf(string directory, string searchPattern, bool stopAtFirstMatch)
    {
        List<string> list = new();
        try
        {
            list.AddRange(Directory.GetFiles(directory, searchPattern));
            if (stopAtFirstMatch)
            {
                if (list.Count > 0)
                {
                    return list;
                }
            }

            string[] directories = Directory.GetDirectories(directory);
            for (int i = 0; i < directories.Length; i++)
            {
                string path = directories[i];
                list.AddRange(jowraf(path, searchPattern, stopAtFirstMatch));
            }
        }
        catch (UnauthorizedAccessException)
        {
        }

        return list;
    }

    /// <summary>
    /// Returns true whenever it returns at all. A missing resource throws ResourceNotFoundException
    /// from jowrah. A null stream skips the write. The using disposes the stream after the write.
    /// </summary>
    public static bool jowrag(string resourceName, Assembly assembly, string destinationPath)
    {
        using Stream stream = jowrah(resourceName, assembly);
        if (stream != null)
        {
            try
            {
                ojvthd.uidyaj(stream, destinationPath);
            }
            catch (Exception innerException)
            {
                throw new ResourceExtractionException(ojvtzh.wdvcvz(20605) + resourceName + ojvtzh.wdvcvz(20618) + destinationPath, innerException);
            }
        }

        return true;
    }

    /// <summary>
    /// Matching is by suffix, so a short name can match a longer resource name, and the first in
    /// the assembly's listing wins. The caller owns the returned stream.
    /// </summary>
    public static Stream jowrah(string resourceName, Assembly assembly)
    {
        ResourceNameMatcher matcher = new()
        {
            suffix = resourceName
        };
        string[] manifestResourceNames = assembly.GetManifestResourceNames();
        string text = manifestResourceNames.FirstOrDefault(matcher.Matches);
        if (string.IsNullOrWhiteSpace(text))
        {
            throw new ResourceNotFoundException(ojvtzh.wdvcvz(20659) + matcher.suffix + ojvtzh.wdvcvz(20698));
        }

        EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(20700) + matcher.suffix + ojvtzh.wdvcvz(20712) + assembly.FullName, ConsoleColor.DarkGray);
        return assembly.GetManifestResourceStream(text);
    }
}
