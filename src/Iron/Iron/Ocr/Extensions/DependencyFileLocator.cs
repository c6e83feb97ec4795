/*
 * Finds dependency files on disk and copies files or embedded resources to a destination path.
 * LocateFile returns the given path if it exists. Otherwise it searches by file name through a
 * fixed series of roots: the path's own directory (or a default when it has none), the current
 * directory, the app base directory, the executing assembly's CodeBase and Location directories,
 * then the base directory's parents. Each root is searched by the recursive FindFiles. TryCopyFile
 * and ExtractResource both hand an open stream to rdlfmv.gjxlge, which writes it to the
 * destination.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
namespace Iron.Ocr.Extensions
{
  internal class DependencyFileLocator
  {
    public static bool TryCopyFile(string sourcePath, string destinationPath)
    {
      // LocateFile runs before the try, so its FileNotFoundException reaches the caller. Only
      // failures to open or write the file are caught and turned into the catch's result.
      string locatedPath = DependencyFileLocator.LocateFile(sourcePath, rdlfrk.ifhtmb(0) != 0);
      try
      {
        using (FileStream fileStream = new FileStream(locatedPath, FileMode.Open, FileAccess.Read))
        {
          rdlfmv.gjxlge((Stream) fileStream, destinationPath);
          return rdlfrk.ifhtmb(0) != 0;
        }
      }
      catch (Exception)
      {
        return rdlfrk.ifhtmb(1) != 0;
      }
    }

    internal static string LocateFile(string path, bool copyIfFoundElsewhere = true)
    {
      // Only the file name is carried into the searches, so the directory part of path matters
      // only for the first root.
      string fileName = Path.GetFileName(path);
      if (File.Exists(path))
        return path;
      try
      {
        string directoryName = Path.GetDirectoryName(path);
        // A path with no directory part is searched from a fixed default directory instead.
        string searchPath = string.IsNullOrWhiteSpace(directoryName) ? rdlfrj.ifhtly(29886) : directoryName;
        if (searchPath != null && Directory.Exists(Path.GetFullPath(searchPath)))
        {
          IEnumerable<string> values = DependencyFileLocator.FindFiles(Path.GetFullPath(searchPath), fileName, rdlfrk.ifhtmb(0) != 0);
          if (values.Count<string>() > rdlfrk.ifhtmb(1))
            return values.Select<string, string>(new Func<string, string>(Path.GetFullPath)).First<string>();
        }
      }
      catch
      {
      }
      // Each root sits in its own try. An I/O, security or path-format error in one root is
      // swallowed and the next root is tried.
      try
      {
        string currentDirectory = Directory.GetCurrentDirectory();
        if (currentDirectory != null && Directory.Exists(Path.GetFullPath(currentDirectory)))
        {
          IEnumerable<string> values = DependencyFileLocator.FindFiles(Path.GetFullPath(currentDirectory), fileName, rdlfrk.ifhtmb(0) != 0);
          if (values.Count<string>() > rdlfrk.ifhtmb(1))
            return values.Select<string, string>(new Func<string, string>(Path.GetFullPath)).First<string>();
        }
      }
      catch
      {
      }
      try
      {
        string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        if (baseDirectory != null && Directory.Exists(Path.GetFullPath(baseDirectory)))
        {
          IEnumerable<string> values = DependencyFileLocator.FindFiles(Path.GetFullPath(baseDirectory), fileName, rdlfrk.ifhtmb(0) != 0);
          if (values.Count<string>() > rdlfrk.ifhtmb(1))
            return values.Select<string, string>(new Func<string, string>(Path.GetFullPath)).First<string>();
        }
      }
      catch
      {
      }
      try
      {
        // CodeBase holds a URI rather than a plain file path. This root can fail to resolve and
        // fall through to the Location-based root below.
        string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
        if (directoryName != null && Directory.Exists(Path.GetFullPath(directoryName)))
        {
          IEnumerable<string> values = DependencyFileLocator.FindFiles(Path.GetFullPath(directoryName), fileName, rdlfrk.ifhtmb(0) != 0);
          if (values.Count<string>() > rdlfrk.ifhtmb(1))
            return values.Select<string, string>(new Func<string, string>(Path.GetFullPath)).First<string>();
        }
      }
      catch
      {
      }
      try
      {
        string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        if (directoryName != null && Directory.Exists(Path.GetFullPath(directoryName)))
        {
          IEnumerable<string> values = DependencyFileLocator.FindFiles(Path.GetFullPath(directoryName), fileName, rdlfrk.ifhtmb(0) != 0);
          if (values.Count<string>() > rdlfrk.ifhtmb(1))
            return values.Select<string, string>(new Func<string, string>(Path.GetFullPath)).First<string>();
        }
      }
      catch
      {
      }
      // Last resort: walk up from the base directory for a bounded number of levels. A level is
      // searched only when it directly contains files matching a fixed pattern.
      DirectoryInfo directoryInfo1 = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      try
      {
        if (directoryInfo1 != null)
        {
          for (int index = rdlfrk.ifhtmb(1); index < rdlfrk.ifhtmb(6) && directoryInfo1 != null; index += rdlfrk.ifhtmb(0))
          {
            if (directoryInfo1.EnumerateFiles(rdlfrj.ifhtly(29866)).Count<FileInfo>() > rdlfrk.ifhtmb(1))
            {
              IEnumerable<string> values = DependencyFileLocator.FindFiles(directoryInfo1.FullName, fileName, rdlfrk.ifhtmb(0) != 0);
              if (values.Count<string>() > rdlfrk.ifhtmb(1))
              {
                // When copying is allowed, the match is copied into the base directory. LocateFile
                // is then called again, so the copy can be found through the base-directory root.
                if (copyIfFoundElsewhere)
                {
                  try
                  {
                    // File.Copy does not overwrite an existing file. If a file of that name
                    // already exists in the base directory, the copy throws, the empty catch
                    // swallows it, and the not-found error below is thrown.
                    File.Copy(values.First<string>(), Path.Combine(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory), fileName));
                    return DependencyFileLocator.LocateFile(path, rdlfrk.ifhtmb(1) != 0);
                  }
                  catch
                  {
                  }
                }
                throw new FileNotFoundException(rdlfrj.ifhtly(29843) + fileName + rdlfrj.ifhtly(29831), fileName);
              }
            }
            directoryInfo1 = directoryInfo1.Parent;
          }
        }
      }
      catch (FileNotFoundException ex)
      {
        // Only the not-found error for this file name is rethrown. Any other FileNotFoundException
        // raised during the walk is dropped, and the not-found error at the end is thrown instead.
        if (ex.FileName == fileName)
          throw ex;
      }
      throw new FileNotFoundException(rdlfrj.ifhtly(29843) + fileName + rdlfrj.ifhtly(30179), fileName);
    }

    /// <summary>
    /// Works depth first: it collects matches in this directory, then recurses into each
    /// subdirectory. With stopAtFirstMatch, it returns as soon as this directory's own matches pass
    /// the threshold, without descending. An UnauthorizedAccessException keeps whatever this call
    /// had gathered, so an unreadable folder is skipped instead of ending the search. Other
    /// exceptions propagate to the per-root catch in LocateFile.
    /// </summary>
    private static IEnumerable<string> FindFiles(string directory, string searchPattern, bool stopAtFirstMatch)
    {
      List<string> results = new List<string>();
      try
      {
        results.AddRange(Directory.GetFiles(directory, searchPattern, SearchOption.TopDirectoryOnly));
        if (stopAtFirstMatch && results.Count > rdlfrk.ifhtmb(1))
          return results;
        string[] subdirectories = Directory.GetDirectories(directory);
        for (int index = rdlfrk.ifhtmb(1); index < subdirectories.Length; index += rdlfrk.ifhtmb(0))
          results.AddRange(DependencyFileLocator.FindFiles(subdirectories[index], searchPattern, stopAtFirstMatch));
      }
      catch (UnauthorizedAccessException)
      {
      }
      return results;
    }

    public static bool ExtractResource(string resourceName, Assembly assembly, string destinationPath)
    {
      // GetResourceStream throws ResourceNotFoundException when no resource name matches, so that
      // case never reaches the null check. A write failure is wrapped in
      // ResourceExtractionException, with the resource name, the destination and the inner error
      // kept.
      using (Stream resourceStream = DependencyFileLocator.GetResourceStream(resourceName, assembly))
      {
        if (resourceStream != null)
        {
          try
          {
            rdlfmv.gjxlge(resourceStream, destinationPath);
          }
          catch (Exception ex)
          {
            throw new ResourceExtractionException(rdlfrj.ifhtly(29650) + resourceName + rdlfrj.ifhtly(28748) + destinationPath, ex);
          }
        }
        return rdlfrk.ifhtmb(0) != 0;
      }
    }

    public static Stream GetResourceStream(string resourceName, Assembly assembly)
    {
      string[] manifestResourceNames = assembly.GetManifestResourceNames();
      // Names match by suffix, so "a.dat" matches "Some.Namespace.a.dat". When several resource
      // names share the suffix, the first in the assembly's list is used.
      string name = manifestResourceNames.FirstOrDefault<string>(candidate => candidate.EndsWith(resourceName));
      if (string.IsNullOrWhiteSpace(name))
      {
        throw new ResourceNotFoundException(rdlfrj.ifhtly(28745) + resourceName + rdlfrj.ifhtly(28868));
      }
      EvtaLiaware.Logger.Log(rdlfrj.ifhtly(28870) + resourceName + rdlfrj.ifhtly(29022) + assembly.FullName, ConsoleColor.DarkYellow);
      // The caller owns the returned stream and must dispose it, as ExtractResource does with its
      // using block.
      return assembly.GetManifestResourceStream(name);
    }
  }
}
