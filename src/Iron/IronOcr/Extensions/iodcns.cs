/*
 * Resolves a license for a type by trying two keys in turn: one the context already holds, then
 * one read from the type's assembly. Each key is checked by a validator that is built from the
 * first key seen and then cached. When a key yields a license, that key is stored back on the
 * context. Any failure that is not already an iodcks is wrapped in one.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class iodcns : iodcku
    {
        /// <summary>
        /// Built lazily from the first key validated and reused for every later key, including keys
        /// from other calls.
        /// </summary>
        private iodcri validator;

        public iodcns()
        {
        }

        public override iodcrr GetLicense(iodcmq context, Type type, object instance)
        {
            // Stays null when neither key yields a license, so the caller gets null rather than an
            // exception.
            iodcrr license = null;
            try
            {
                string text = context.xkpdtu(type);
                if (text != null)
                {
                    license = ValidateKey(text, context, type, instance);
                }
                // The assembly key is read only when the context had no key or its key did not
                // validate.
                if (license == null)
                {
                    text = ReadKeySafely(type, instance);
                    if (text != null)
                    {
                        license = ValidateKey(text, context, type, instance);
                    }
                }
                if (license != null)
                {
                    // text is whichever key produced the license, because it is overwritten only
                    // on the fallback path.
                    context.xkpdtv(type, text);
                }
            }
            catch (Exception ex)
            {
                // Rethrowing unchanged keeps iodcks, including the one from ReadKeySafely, from
                // being wrapped twice.
                if (ex is iodcks)
                {
                    throw;
                }
                throw new iodcks(type, instance, ex.Message, ex);
            }
            return license;
        }

        protected iodcrr ValidateKey(string key, iodcmq context, Type type, object instance)
        {
            return GetValidator(key).yqolnd(key, context, type, instance);
        }

        protected string ReadKey(Type type, object instance)
        {
            // Reads from the assembly that declares type; instance is not used.
            return new iodcry().vbqumm(type.Assembly);
        }

        private string ReadKeySafely(Type type, object instance)
        {
            try
            {
                return ReadKey(type, instance);
            }
            catch (Exception ex)
            {
                // Any read failure becomes an iodcks carrying the original as its inner exception.
                throw new iodcks(ioddbf.ucsqxp(iodiio.agynar("၇ၫၱၨၠဤၪၫၰဤၣၡၰဤၨၭၧၡၪၷၡဤၯၡၽ", 57801), iodiil.agynah(709)), ex);
            }
        }

        private iodcri GetValidator(string key)
        {
            if (this.validator == null)
            {
                this.validator = iodcri.yqolmv(key);
            }
            return this.validator;
        }

        internal static int ingdlf(int value)
        {
            // The switch tests value minus an offset built from iodiil.agynah results, so which
            // input reaches which case depends on those results; any unlisted difference falls to
            // default.
            switch (value - ~(~(iodiil.agynah(710) ^ iodiil.agynah(711)) - iodiil.agynah(712)))
            {
                case 0:
                    return (iodiil.agynah(713) >> iodiil.agynah(0)) - iodiil.agynah(714) ^ iodiil.agynah(715);
                case 1:
                    return ~(((iodiil.agynah(716) + iodiil.agynah(717) ^ iodiil.agynah(718)) >> iodiil.agynah(11)) - iodiil.agynah(719));
                case 3:
                    return (iodiil.agynah(720) + iodiil.agynah(721) ^ iodiil.agynah(722)) >> iodiil.agynah(6);
                case 15:
                    return iodiil.agynah(723) >> iodiil.agynah(6);
                case 12:
                    return iodiil.agynah(724) + iodiil.agynah(725) >> iodiil.agynah(6);
                case 10:
                    return ~-(iodiil.agynah(726) >> iodiil.agynah(18));
                case 7:
                    return ~iodiil.agynah(727) - iodiil.agynah(728) >> iodiil.agynah(11);
                case 4:
                    return iodiil.agynah(729) ^ iodiil.agynah(730);
                case 5:
                    return iodiil.agynah(731) + iodiil.agynah(732) - iodiil.agynah(733) + iodiil.agynah(734);
                default:
                    return iodiil.agynah(735) + iodiil.agynah(736) - iodiil.agynah(737);
            }
        }
    }
}
