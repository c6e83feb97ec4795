/*
 * Registers the .NET code-pages encoding provider once, through a lazily created singleton, so
 * that Encoding.GetEncoding can resolve legacy code pages by number or name.
 */
namespace Iron.Ocr.Extensions
{using System;
using System.Text;

internal sealed class CodePageEncodings
{private CodePageEncodings() => System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

private static readonly Lazy<CodePageEncodings> lazyInstance = new Lazy<CodePageEncodings>( ()=> new CodePageEncodings(), (System.Threading.LazyThreadSafetyMode)sdruhn.aaxlig(4));

public static Encoding GetEncoding(int codePage) => Encoding.GetEncoding(codePage);

public static Encoding GetEncoding(string name) => Encoding.GetEncoding(name);

/// <summary>
/// This field must stay below lazyInstance because static fields initialize in text order, and
/// reading Value here runs the constructor that registers the provider.
/// </summary>
private static readonly CodePageEncodings instance = lazyInstance.Value;

/// <summary>
/// The explicit static constructor makes the type initialize before any static member runs, so the
/// GetEncoding wrappers always call Encoding.GetEncoding after registration.
/// </summary>
static CodePageEncodings()
{
}

public static CodePageEncodings Instance
{
get { return instance; }
}}}
