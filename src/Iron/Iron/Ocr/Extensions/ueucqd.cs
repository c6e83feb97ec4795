/*
 * Runs one fixed conversion pipeline: options build an input, the subclass's wpfrue turns it into
 * a model, fjedmv imports it, oxcuil exports it, and the input's gdioey builds the result. At each
 * stage the optional callback runs first and the matching virtual hook, empty by default, runs
 * second. Every intermediate object sits in a using block and is disposed when tdaoep returns,
 * while the result is handed back undisposed.
 */
using EvtaLiaware.Abstractions;
using EvtaLiaware.Drawing;
using System;

#nullable enable 

namespace Iron.Ocr.Extensions
{
    internal abstract class ueucqd
    {
        public abstract ueucqq wpfrue(ueucqg input);
        public virtual ueucqe tdaoep(
            ueucqj? options = null,
            Action<ueucqq>? onInputModel = null,
            Action<ueucqq, ueucrg>? onImported = null,
            Action<ueucqq>? onOutputModel = null,
            Action<ueucqe>? onResult = null)
        {
            // A null argument falls back to cxwtyp, a settable property, so assigning a new
            // default changes every later call that omits options.
            options = options ?? this.cxwtyp;
            using (ueucqg input = options.kyhgqj())
            using (ueucqq model = this.wpfrue(input))
            {
                if (onInputModel != null)
                {
                    onInputModel(model);
                }
                this.yjxkfc(model);
                using (ueucrg imported = model.fjedmv())
                {
                    if (onImported != null)
                    {
                        onImported(model, imported);
                    }
                    this.tdaoer(model, imported);
                    using (ueucqq exported = imported.oxcuil())
                    {
                        if (onOutputModel != null)
                        {
                            onOutputModel(exported);
                        }
                        this.tdaoes(exported);
                        // kyhgqc and kyhgqd are read from the same options instance that built the
                        // input.
                        ueucqe result = input.gdioey(exported, options.kyhgqc, options.kyhgqd);
                        if (onResult != null)
                        {
                            onResult(result);
                        }
                        this.tdaoet(exported, result);
                        return result;
                    }
                }
            }
        }

        public virtual void yjxkfc(ueucqq model)
        {
        }

        public virtual void tdaoer(ueucqq model, ueucrg imported)
        {
        }

        public virtual void tdaoes(ueucqq model)
        {
        }

        public virtual void tdaoet(ueucqq model, ueucqe result)
        {
        }

        public ueucqj cxwtyp
        {
            get
            {
                return this.yvovtz;
            }
            set
            {
                this.yvovtz = value;
            }
        }

        /// <summary>
        /// Default options, replaced by assigning cxwtyp.
        /// </summary>
        private ueucqj yvovtz = new(ueuctb.gpdtli(92211));
    }
}
