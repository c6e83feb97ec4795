/*
 * Reads key objects from a path or stream into a tlpyum, and adapts a LicenseContext to tlpyub and
 * tlpyur. Both public ReadKey overloads wrap the input in a StreamReader and hand it to the
 * private TextReader overload, which pulls objects from tlpyuv until it returns null. A tlpzcf
 * found while scanning takes priority over any tlpzce. LicenseContextService sends service lookups
 * and saved-key access to the wrapped context, with an optional parent for services and settings.
 */
using System;
using System.ComponentModel;
using System.IO;
namespace IronOcr.Assets.Extensions
{
    static class KeyFileReader
    {
        public static tlpyum ReadKey(string path)
        {
            // File.OpenRead throws if the file cannot be opened; disposing the reader also closes
            // the file.
            using (StreamReader streamReader = new StreamReader(File.OpenRead(path)))
            {
                return ReadKey(streamReader);
            }
        }
        public static tlpyum ReadKey(Stream stream)
        {
            // Disposing the StreamReader also closes the caller's stream, so it cannot be reused
            // afterwards.
            using (StreamReader streamReader = new StreamReader(stream))
            {
                return ReadKey(streamReader);
            }
        }
        static tlpyum ReadKey(TextReader reader)
        {
            tlpzce singleKey = null;
            tlpzcf keyPair = null;
            tlpyuv objectReader = new tlpyuv(reader);
            object current = objectReader.cmapfw();
            // Each later tlpzce overwrites an earlier one, so the last one read before the end or
            // a tlpzcf is kept.
            while (current != null)
            {
                if (current is tlpzce)
                {
                    singleKey = (tlpzce)current;
                }
                else if (current is tlpzcf)
                {
                    keyPair = (tlpzcf)current;
                    // The first tlpzcf ends the scan; objects after it are never read.
                    break;
                }
                current = objectReader.cmapfw();
            }
            if (keyPair != null)
            {
                // The combined result needs both halves: a tlpzdr public half and a tlpzds private
                // half, each encoded to text by tlpyyq.
                if ((object)keyPair.axtqqv is tlpzdr && (object)keyPair.axtqqu is tlpzds)
                {
                    var encoder = new tlpyyq();
                    var publicKey = (tlpzdr)(object)keyPair.axtqqv;
                    var publicText = encoder.vcuwjk(publicKey.oerawv.pojhqh());
                    var privateKey = (tlpzds)(object)keyPair.axtqqu;
                    return tlpyti.qsahad(encoder.vcuwjk(privateKey.mapysf.ubinmg()), publicText);
                }
                // Without that exact match, the public half is tried before the private half.
                if ((object)keyPair.axtqqv is tlpzdm)
                    return new tlpytl(new tlpytl.rtmcay((tlpzdm)(object)keyPair.axtqqv));
                if ((object)keyPair.axtqqu is tlpzdl)
                    return new tlpytl(new tlpytl.rtmcay((tlpzdl)(object)keyPair.axtqqu));
                throw new NotSupportedException(tlpziq.toyflg(tlqbmy.cxgscu("", 63430), tlqbmv.cxgscu(435)));
            }
            // Empty input, or input with no object of either kind, ends here.
            if (singleKey == null)
                throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 60908), tlqbmv.cxgscu(434)));
            if ((object)singleKey is tlpzds)
            {
                var encoder = new tlpyyq();
                var privateKey = (tlpzds)(object)singleKey;
                // With only a private key, the public text passed on is null.
                return tlpyti.qsahad(encoder.vcuwjk(privateKey.mapysf.ubinmg()), null);
            }
            if ((object)singleKey is tlpzdl)
                return new tlpytl(new tlpytl.rtmcay((tlpzdl)(object)singleKey));
            throw new NotSupportedException(tlpziq.toyflg(tlqbmy.cxgscu("", 63430), tlqbmv.cxgscu(435)));
        }
    }
    sealed class LicenseContextService : tlpyub, tlpyur
    {
        tlpyub parent;
        readonly LicenseContext licenseContext;
        tlpyua settings;
        public LicenseContextService(LicenseContext context)
        {
            if (context == null)
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 63257), tlqbmv.cxgscu(436)));
            licenseContext = context;
            settings = new tlpyua();
        }
        public string qacfov
        {
            get {
                if (licenseContext.UsageMode == LicenseUsageMode.Runtime)
                    return tlpziq.toyflg(tlqbmy.cxgscu("", 59406), tlqbmv.cxgscu(438));
                return tlpziq.toyflg(tlqbmy.cxgscu("", 59476), tlqbmv.cxgscu(437));
            }
        }
        public tlpyub qacfot
        {
            get {
                return parent;
            }
            set {
                parent = value;
            }
        }
        public tlpyua qacfou
        {
            get {
                // Once a parent is set, reads come from the parent, and a value set here is only
                // returned when the parent is null.
                if (parent != null)
                    return parent.qacfou;
                return settings;
            }
            set {
                settings = value;
            }
        }
        public object vgnsyo(Type serviceType)
        {
            // The context's own service wins; otherwise the lookup walks up the parent chain
            // recursively and yields null at the top.
            var service = licenseContext.GetService(serviceType);
            if (service != null)
                return service;
            tlpyub parentService = qacfot;
            if (parentService != null)
                return parentService.vgnsyo(serviceType);
            return null;
        }
        public string vtlwtb(Type type)
        {
            return licenseContext.GetSavedLicenseKey(type, null);
        }
        public void vtlwtc(Type type, string key)
        {
            licenseContext.SetSavedLicenseKey(type, key);
        }
    }
}
