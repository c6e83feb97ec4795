// Does the Octarine host program's part for the OctarinePro plug-in and no more: sends the hook the
// host's two events, then has each engine the plug-in added read the image named on the command line.
// usage: mono OctarineHost.exe IMAGE (settings in Octarine.cfg beside OctarineHost.exe)
using System;
using System.IO;
using Octarine;
using Octarine.OctarineHooks;

static class Program
{
    static void Main(string[] args)
    {
        var hook = new OctarineProHook();
        hook.TriggerEvent(OctarineEvent.OctarineMain);
        hook.TriggerEvent(OctarineEvent.OctarineReady);
        Console.WriteLine(OctarineEngines.Engines.Count + " engine(s) added");

        foreach (IEngine engine in OctarineEngines.Engines)
        {
            using (FileStream image = File.OpenRead(args[0]))
            {
                var (page, error, message) = engine.GetTextFromStreamAsync(image).Result;
                Console.WriteLine(engine.ID + " (" + engine.Name + "): " + error + (message == null ? "" : ": " + message));
                if (page != null)
                    foreach (OCRFragment fragment in page.Fragments)
                        Console.WriteLine("  " + fragment.Text + " " + fragment.Box);
            }
        }
    }
}
