// Prints the text that Extract.FromStream takes from the file named on the command line, the parser
// chosen by the file name's extension.
using System;
using System.IO;

using Talrarel.ContentExtractor;

using (FileStream stream = File.OpenRead(args[0]))
{
    Console.Write(Extract.FromStream(stream, Path.GetExtension(args[0]), false));
}
