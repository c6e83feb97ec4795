/*
 * These methods pass images, sources, masks and raw data to the engine held in lxpeny, using the
 * state object held in lxpeoc. The pixel paths first get a converted image from a disposable
 * converter at the given coordinates. They then swap the state's image and source fields for the
 * length of one wglmob call. Reading bytes or a stream installs a fresh state built from the
 * settings through obfbqm, which moves the flqlmc subscription to it, before handing data to the
 * engine and resetting xnwawe. Engine events from twdxwy are forwarded to lxpeob subscribers
 * through obfbqg.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed partial class bpetgs : IDisposable, bpettw<byte>, bpetts, IEquatable<bpettw<byte>>, IComparable<bpettw<byte>>, bpetgp
    {
        private void obfbpw(bpetpl<byte> image, int x, int y, bool option)
        {
            // The image is checked before the converter is created, so a rejected argument never
            // allocates one.
            bpetnu.rkrqxt(bpeuss.vskuhw("", 59780), image);
            bpetpl<byte> converted;
            bpetuc<byte> converter = rvdygh();
            // The converter is disposed in finally even if vyvihy or twbpcw throws; only the
            // twbpcw result survives past this block.
            try
            {
                converted = converter.vyvihy(x, y).twbpcw();
            }
            finally
            {
                if (converter != null)
                {
                    converter.Dispose();
                }
            }
            obfbpx(image, x, y, converted, option);
        }

        private void obfbpx(bpetpl<byte> image, int x, int y, bpetpl<byte> converted, bool option)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 57509), image);
            bpetnu.rkrqxt(bpeuss.vskuhw("", 58171), converted);
            // Both fields are saved before being overwritten, so the finally block restores the
            // caller's values even when wglmob throws, which keeps nested calls from leaking
            // context.
            bpethe state = lxpeoc.xnwauz;
            bpettw<byte> previousSource = state.ovxyvp;
            bpetpl<byte> previousImage = state.ovxyvo;
            try
            {
                // During the call only the image is set and the source is cleared; obfbpz does the
                // reverse.
                state.ovxyvo = image;
                state.ovxyvp = null;
                lxpeny.wglmob(state, x, y, converted, option);
            }
            finally
            {
                state.ovxyvo = previousImage;
                state.ovxyvp = previousSource;
            }
        }

        private void obfbpy(bpettw<byte> source, int x, int y, bool option)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 58755), source);
            bpetpl<byte> converted;
            bpetuc<byte> converter = rvdygh();
            try
            {
                converted = converter.vyvihy(x, y).twbpcw();
            }
            finally
            {
                if (converter != null)
                {
                    converter.Dispose();
                }
            }
            obfbpz(source, x, y, converted, option);
        }

        private void obfbpz(bpettw<byte> source, int x, int y, bpetpl<byte> converted, bool option)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 63213), source);
            bpetnu.rkrqxt(bpeuss.vskuhw("", 57509), converted);
            bpethe state = lxpeoc.xnwauz;
            bpettw<byte> previousSource = state.ovxyvp;
            bpetpl<byte> previousImage = state.ovxyvo;
            try
            {
                // This mirrors obfbpx: the source is set and the image is cleared.
                state.ovxyvo = null;
                state.ovxyvp = source;
                lxpeny.wglmob(state, x, y, converted, option);
            }
            finally
            {
                state.ovxyvo = previousImage;
                state.ovxyvp = previousSource;
            }
        }

        private void obfbqa(bpetpl<byte> image, bpetpl<byte> mask, bool option)
        {
            // The mode comes from bpeusp.vskuhm(18) cast to bpetpy; callers needing another mode
            // use obfbqb directly.
            obfbqb(image, mask, (bpetpy)bpeusp.vskuhm(18), option);
        }

        private void obfbqb(bpetpl<byte> image, bpetpl<byte> mask, bpetpy mode, bool option)
        {
            bpetnu.rkrqxt(bpeuss.vskuhw("", 63738), image);
            bpetnu.rkrqxt(bpeuss.vskuhw("", 63138), mask);
            lxpeny.wglmpf(image, mask, mode, option);
        }

        private bpetuk obfbqd(string name)
        {
            bpethv result = lxpeny.wglmor(name);
            // A null lookup result and a result with null xvdilz both yield null instead of a
            // bpetuk.
            if (result == null || result.xvdilz == null)
            {
                return null;
            }
            return new bpetuk(name, result.xvdilz);
        }

        private void obfbqe(object sender, bpetlq e)
        {
            // With no dlvhke, only dlvhkd is passed, to skottv; otherwise both values go to
            // skotvd.
            if (e.dlvhke == null)
            {
                skottv(e.dlvhkd);
                return;
            }
            skotvd(e.dlvhkd, e.dlvhke);
        }

        private bool obfbqf(IntPtr text, long start, ulong length, IntPtr context)
        {
            System.EventHandler<bpetrr> handler = lxpeoa;
            // With no subscribers, this returns before building the event arguments or reading the
            // text pointer.
            if (handler == null)
            {
                return bpeusp.vskuhm(0) != 0;
            }
            bpetrr args = new bpetrr(bpetmt.pfvicj(text), (int)start, (int)length);
            lxpeoa.Invoke(this, args);
            // The returned value depends on whether a subscriber set jluhnl on the shared args.
            if (!args.jluhnl)
            {
                return bpeusp.vskuhm(0) != 0;
            }
            return bpeusp.vskuhm(2) != 0;
        }

        private void obfbqg(object sender, bpetrs e)
        {
            System.EventHandler<bpetrs> handler = lxpeob;
            if (handler == null)
            {
                return;
            }
            handler.Invoke(this, e);
        }

        private void obfbqh(byte[] data, int offset, int count, bpetws<byte> settings, bool option)
        {
            // The new state must be installed before xnwavd is set, because xnwavd is written on
            // whatever lxpeoc holds after obfbqm.
            bpetnj state = obfbps(settings);
            obfbqm(state);
            lxpeoc.xnwavd = option;
            lxpeny.wglmqg(qiiiqb, data, offset, count);
            obfbqk();
        }

        private void obfbqi(Stream stream, bpetws<byte> settings, bool option)
        {
            bpetnu.rkrqxv(bpeuss.vskuhw("", 60993), stream);
            // When wkfdwu yields a buffered wrapper, the stream is read through the byte-array
            // path instead of callbacks.
            bpetns buffered = bpetns.wkfdwu(stream);
            if (buffered != null)
            {
                obfbqh(buffered.wkfdwv(), bpeusp.vskuhm(2), buffered.jenqsd, settings, option);
                return;
            }
            bpetnj state = obfbps(settings);
            obfbqm(state);
            lxpeoc.xnwavd = option;
            // Unlike the byte path, the stream path also clears xnwavb on the new state.
            lxpeoc.xnwavb = null;
            bpetmr reader = bpetmr.kmscve(stream);
            try
            {
                ksplhk readCallback = new ksplhk(reader.kmscvg);
                ksplhl seekCallback = null;
                ksplhm tellCallback = null;
                // Seek and tell callbacks are supplied only for seekable streams; otherwise the
                // engine receives null for both.
                if (stream.CanSeek)
                {
                    seekCallback = new ksplhl(reader.kmscvh);
                    tellCallback = new ksplhm(reader.kmscvi);
                }
                lxpeny.wglmqj(qiiiqb, readCallback, seekCallback, tellCallback);
            }
            finally
            {
                // The reader is disposed once wglmqj returns, so its callbacks are valid only
                // during that call.
                if (reader != null)
                {
                    ((IDisposable)reader).Dispose();
                }
            }
            obfbqk();
        }

        private void obfbqk()
        {
            lxpeoc.xnwawe = (ImageMagick.MagickFormat)bpeusp.vskuhm(2);
        }

        private void obfbql(ksplho engine)
        {
            // obfbpu runs before the engine reference changes, then the new engine's twdxwy is
            // subscribed.
            obfbpu();
            lxpeny = engine;
            lxpeny.twdxwy += new System.EventHandler<bpetrs>(obfbqg);
        }

        private void obfbqm(bpethf state)
        {
            // The null check covers the first install; unsubscribing stops a replaced state from
            // still raising obfbqe.
            if (lxpeoc != null)
            {
                lxpeoc.flqlmc -= new System.EventHandler<bpetlq>(obfbqe);
            }
            lxpeoc = state;
            lxpeoc.flqlmc += new System.EventHandler<bpetlq>(obfbqe);
        }
    }
}
