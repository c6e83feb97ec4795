/*
 * Collects descriptive strings about the running process, such as host kind, OS version, bitness,
 * target framework, a hashed application id, platform kind, UI culture and debug state, and keeps
 * each in a static field after the first read. Most getters catch exceptions and fall back to a
 * fixed string from iodiio.agynar. GetHostAssembly feeds both TargetFramework and ApplicationId,
 * and ApplicationId hashes the path from GetProjectPath with uyxkbi. The static caches have no
 * locking, so concurrent first reads may compute a value more than once.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Web;

namespace IronOcr.Extensions
{
  internal static partial class EnvironmentInfo
  {
    /// <summary>
    /// An empty value means not yet computed, and the getter treats a whitespace-only value the
    /// same way.
    /// </summary>
    private static string applicationKind = "";

    internal static string ApplicationKind
    {
      get
      {
        if ( !string.IsNullOrWhiteSpace( applicationKind ) )
          return applicationKind;
        // The default is stored before the try, so if GetEntryAssembly throws, this value stays
        // and is cached.
        applicationKind = iodiio.agynar( "", 59230 );
        try 
        {
            if ( Assembly.GetEntryAssembly() != null )
                applicationKind = iodiio.agynar( "", 58306 );
            else
                applicationKind = iodiio.agynar( "", 57872 );
        }
        catch 
        {
        }
        return applicationKind;
      }
    }

    /// <summary>
    /// Throws if the name carries no version, because Version is then null.
    /// </summary>
    internal static string GetAssemblyVersion( Assembly assembly ) => assembly.GetName().Version.ToString();

    private static string osVersion = "";

    /// <summary>
    /// This value is not cached and is fetched again on every read.
    /// </summary>
    internal static string ProductTag => iodiio.agynar("", 58953);

    internal static string OsVersion
    {
      get
      {
        if ( !string.IsNullOrWhiteSpace( osVersion ) )
          return osVersion;
        osVersion = Environment.OSVersion.ToString();
        return osVersion;
      }
    }

    /// <summary>
    /// Tries the entry assembly first and then the current web application's assembly, and returns
    /// null if neither is found. Each lookup has its own try, so a failure in the first still lets
    /// the second run.
    /// </summary>
    internal static Assembly GetHostAssembly()
    {
      try
      {
        if ( Assembly.GetEntryAssembly() != null )
          return Assembly.GetEntryAssembly();
      }
      catch
      {
      }
      try
      {
        if ( EnvironmentInfo.GetWebApplicationAssembly() != null )
          return EnvironmentInfo.GetWebApplicationAssembly();
      }
      catch
      {
      }
      return null;
    }

    private static Assembly GetWebApplicationAssembly()
    {
      if ( HttpContext.Current != null && HttpContext.Current.ApplicationInstance != null )
      {
        Type type = HttpContext.Current.ApplicationInstance.GetType();
        // Walks up the base-type chain from the runtime type of the application instance and skips
        // types in the fixed namespace, so the first type outside it supplies the assembly.
        for ( ; type != null && type.Namespace == iodiio.agynar( "", 59846 ); type = type.BaseType )
          ;
        // If every type in the chain is in that namespace, the loop ends at null and null is
        // returned.
        if ( type != null )
          return type.Assembly;
      }
      return null;
    }

    private static string bitness = "";

    internal static string Bitness
    {
      get
      {
        if ( !string.IsNullOrWhiteSpace( bitness ) )
          return bitness;
        // Process bitness comes first and OS bitness second, each being one of two fixed strings,
        // joined by a separator string.
        string str1 = Environment.Is64BitProcess ? iodiio.agynar("", 58372) : iodiio.agynar("", 59541);
        string str2 = Environment.Is64BitOperatingSystem ? iodiio.agynar("", 58372) : iodiio.agynar("", 59541);
        bitness = str1 + iodiio.agynar("", 62516) + str2;
        return bitness;
      }
    }

    private static string targetFramework;

    internal static string TargetFramework
    {
      get
      {
        try
        {
          if ( !string.IsNullOrEmpty( targetFramework ) )
            return targetFramework;
          // Throws if GetHostAssembly returns null or if indexing the attribute array fails, and
          // either case sends control to the fallback.
          targetFramework = ( ( TargetFrameworkAttribute ) ( EnvironmentInfo.GetHostAssembly().GetCustomAttributes( typeof ( TargetFrameworkAttribute ), iodiil.agynah( 0 ) != 0) [ iodiil.agynah( 1 ) ] ) ).FrameworkName;
        }
        catch
        {
          targetFramework = iodiio.agynar( "", 60878 );
          try
          {
            // The fallback becomes a fixed prefix, then a separator, then the runtime version from
            // Environment.Version.
            targetFramework = targetFramework + iodiio.agynar( "", 58625 ) + Environment.Version.ToString();
          }
          catch
          {
          }
        }
        try
        {
          // Prepends a fixed prefix when the named type can be loaded. A cached value returns
          // earlier, so this runs only on a read that computes the value.
          if ( Type.GetType( iodiio.agynar( "", 60366 ) ) != null )
            targetFramework = iodiio.agynar( "", 60837 ) + targetFramework;
        }
        catch
        {
        }
        return targetFramework;
      }
    }

    private static string applicationId;

    internal static string ApplicationId
    {
      get
      {
        string result;
        if ( !string.IsNullOrWhiteSpace( applicationId ) )
          return applicationId;
        Assembly assembly = null;
        try
        {
          assembly = EnvironmentInfo.GetHostAssembly();
        }
        catch
        {
        }
        // Without a host assembly, a fixed fallback id is cached.
        if ( assembly == null )
        {
          applicationId = iodiio.agynar("", 57819);
          return applicationId;
        }
        try
        {
          string projectPath = EnvironmentInfo.GetProjectPath( assembly.Location );
          // Rewrites four fixed substrings in the project path before hashing.
          string str = projectPath.Replace(iodiio.agynar("", 59390), iodiio.agynar("", 58674)).Replace(iodiio.agynar("", 59674), iodiio.agynar("", 61044)).Replace(iodiio.agynar("", 59104), iodiio.agynar("", 58674)).Replace(iodiio.agynar("", 57876), iodiio.agynar("", 61044));
          // Hashes in two steps. The first hash is appended to the text after a separator, the
          // combined text is hashed again, and the result is formatted with a fixed format string
          // behind a fixed prefix.
          int checkSum = uyxkbi(str);
          int num1 = uyxkbi(str + iodiio.agynar("", 59858) + checkSum.ToString());
          result = iodiio.agynar("", 57867) + num1.ToString(iodiio.agynar("", 59557));
        }
        catch
        {
          try
          {
            // Used when the path step fails. Hashes the assembly's GuidAttribute value in the same
            // two-step way but behind a different prefix, and falls back to the fixed id if this
            // also fails.
            string s = ( ( GuidAttribute ) ( assembly.GetCustomAttributes( typeof ( GuidAttribute ), iodiil.agynah( 0 ) != 0) [ iodiil.agynah( 1 ) ] ) ).Value;
            if ( s != null )
            {
              int checkSum = uyxkbi(s);
              int num1 = uyxkbi(s + iodiio.agynar("", 59858) + checkSum.ToString());
              applicationId = iodiio.agynar("", 58829) + num1.ToString(iodiio.agynar("", 59557));
              return applicationId;
            }
          }
          catch
          {
          }
          applicationId = iodiio.agynar("", 57819);
          return applicationId;
        }
        return result;
      }
    }

    private static string projectPath = null;

    /// <summary>
    /// Once any call succeeds, the cached result is returned for every later call whatever path is
    /// passed.
    /// </summary>
    private static string GetProjectPath( string path )
    {
      if ( !string.IsNullOrWhiteSpace( projectPath ) )
        return projectPath;
      try
      {
        // Reads the assembly file as text, finds a fixed marker string, and takes the text from a
        // preceding character up to the marker, normalized by Path.GetFullPath.
        string str2 = File.ReadAllText( path );
        int num1 = str2.IndexOf( iodiio.agynar( "", 62918 ), (StringComparison) iodiil.agynah( 6 ) );
        // A missing marker throws, which moves control to the fallback below.
        if ( num1 == -1 )
          throw new Exception( iodiio.agynar( "", 60157 ) );
        int num2 = str2.Substring( iodiil.agynah( 1 ), num1 ).LastIndexOf( (char) iodiil.agynah( 1 ) );
        projectPath = Path.GetFullPath( str2.Substring( num2 + iodiil.agynah( 0 ), num1 - num2 + iodiil.agynah( 6 ) ) );
        return projectPath;
      }
      catch
      {
        try
        {
          // Swaps the last occurrence of a fixed string in the assembly path for the marker
          // string. This candidate is used only when a debugger is attached and the file exists.
          string path1 = EnvironmentInfo.ReplaceLast(path, iodiio.agynar("", 58820), iodiio.agynar("", 62918));
          if ( Debugger.IsAttached && File.Exists( path1 ) )
          {
            projectPath = Path.GetFullPath( path1 );
            return projectPath;
          }
        }
        catch
        {
        }
        // Otherwise applies the same swap plus a second last-occurrence swap, without checking
        // that the result exists.
        projectPath = EnvironmentInfo.ReplaceLast(EnvironmentInfo.ReplaceLast(path, iodiio.agynar("", 58820), iodiio.agynar("", 62918)), iodiio.agynar("", 61816), iodiio.agynar("", 62918));
        return projectPath;
      }
    }

    /// <summary>
    /// Replaces only the last match and returns the text unchanged when oldValue is absent. For
    /// example, ReplaceLast("a.b.b", "b", "c") gives "a.b.c".
    /// </summary>
    internal static string ReplaceLast( string text, string oldValue, string newValue )
    {
      int num = text.LastIndexOf( oldValue, (StringComparison) iodiil.agynah( 6 ) );
      if ( num == -1 )
        return text;
      return text.Remove( num, oldValue.Length ).Insert( num, newValue );
    }

    private static string platformKind;

    internal static string PlatformKind
    {
      get
      {
        if ( !string.IsNullOrWhiteSpace( platformKind ) )
          return platformKind;
        string str = iodiio.agynar("", 63431);
        // Probes two types by name, and each of the four combinations of found and not found
        // selects one of four fixed strings.
        bool flag1 = Type.GetType( iodiio.agynar( "", 62203 ) ) != null;
        bool flag2 = Type.GetType( iodiio.agynar( "", 58817 ) ) != null;
        if ( flag1 && flag2 )
          str = iodiio.agynar( "", 63121 );
        else if ( flag1 )
          str = iodiio.agynar( "", 62719 );
        else if ( flag2 )
          str = iodiio.agynar( "", 59758 );
        platformKind = str;
        return str;
      }
    }

    private static string uiCulture = "";

    internal static string UiCulture
    {
      get
      {
        if ( !string.IsNullOrWhiteSpace( uiCulture ) )
          return uiCulture;
        // InstalledUICulture is the culture of the installed OS, not the current thread's UI
        // culture.
        uiCulture = CultureInfo.InstalledUICulture.Name;
        return uiCulture;
      }
    }

    private static string debugState = "";

    internal static string DebugState
    {
      get
      {
        if ( !string.IsNullOrWhiteSpace( debugState ) )
          return debugState;
        try
        {
          // The first string is chosen only when no debugger is attached and no marker variable is
          // found, and an exception yields a third string.
          if ( !Debugger.IsAttached && !EnvironmentInfo.HasMarkerVariable() )
            debugState = iodiio.agynar("", 61668);
          else
            debugState = iodiio.agynar("", 60680);
        }
        catch
        {
          debugState = iodiio.agynar( "", 58418 );
        }
        return debugState;
      }
    }

    private static bool HasMarkerVariable()
    {
      try
      {
        foreach ( DictionaryEntry current in Environment.GetEnvironmentVariables() )
        {
          // && binds tighter than ||, so the value test applies only to the fourth name. Each of
          // the other three names matches on its key alone.
          if ( current.Key.ToString() == iodiio.agynar( "", 60142 ) || current.Key.ToString() == iodiio.agynar( "", 58268 ) || ( current.Key.ToString() == iodiio.agynar( "", 59185 ) || current.Key.ToString() == iodiio.agynar( "", 58867 ) && current.Value.ToString() == iodiio.agynar( "", 63167 ) ) )
            return iodiil.agynah( 0 ) != 0;
        }
        return iodiil.agynah( 1 ) != 0;
      }
      catch
      {
        return iodiil.agynah( 1 ) != 0;
      }
    }
  }
}
