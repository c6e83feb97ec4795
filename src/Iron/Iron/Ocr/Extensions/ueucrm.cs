/*
 * Wraps a native object handle stored by the base class. Each setter casts the handle to a
 * ueucqa.kmttfz pointer and passes it, with a value, to an entry of ueucqo.itcpxx. The result goes
 * to ueucqv.lholyr with null as the second argument. A string is first turned into a temporary
 * ueucqp, whose pointer is what the native entry receives.
 */
namespace Iron.Ocr.Extensions
{
    using System;
    
    #nullable disable
    internal unsafe class ueucrm : ueucqh
    {
        public ueucrm(nint handle, bool ownsHandle = true) : base(handle, ownsHandle)
        {
        }

        /// <summary>
        /// Takes the typed native pointer directly and casts it to an IntPtr for the base
        /// constructor.
        /// </summary>
        public unsafe ueucrm(ueucqa.kmttfz* handle, bool ownsHandle = true) : base((System.IntPtr)(void*)handle, ownsHandle)
        {
        }

        public unsafe void dmaslx(ueucpz value)
        {
            ueucqv.lholyr(ueucqo.itcpxx.xxaozn( 
                (ueucqa.kmttfz*) (void*) this.iwjssc, 
                value), 
                null);
        }

        public unsafe void dmasly(float value)
        {
            ueucqv.lholyr(ueucqo.itcpxx.xxaozo( 
                (ueucqa.kmttfz*) (void*) this.iwjssc, 
                value), 
                null);
        }

        public unsafe void dmaslz(float value)
        {
            ueucqv.lholyr(ueucqo.itcpxx.xxaozp( 
                (ueucqa.kmttfz*) (void*) this.iwjssc, 
                value), 
                null);
        }

        /// <summary>
        /// The ueucqp is disposed when this method returns, so dmasmc's native call can rely on it
        /// only for the length of that call.
        /// </summary>
        public void dmasmb(string value)
        {
            using ueucqp text = new ueucqp(value);
            this.dmasmc(text);
        }

        public unsafe void dmasmc(ueucqp value)
        {
            ueucqv.lholyr(ueucqo.itcpxx.xxaozr( 
                (ueucqa.kmttfz*) (void*) this.iwjssc, 
                (ueucqa.kmttfo*) (void*) value.jdpevw()), 
                null);
        }

        /// <summary>
        /// Only the handle is passed; no value goes with it.
        /// </summary>
        public unsafe void dmasmd()
        {
            ueucqv.lholyr(ueucqo.itcpxx.xxaozs( 
                (ueucqa.kmttfz*) (void*) this.iwjssc), 
                null);
        }

        public unsafe void dmasme(ueucpv value)
        {
            ueucqv.lholyr(ueucqo.itcpxx.xxapai( 
                (ueucqa.kmttfz*) (void*) this.iwjssc, 
                value), 
                null);
        }

        public unsafe void dmasmf(ueucpy value)
        {
            ueucqv.lholyr(ueucqo.itcpxx.xxapaj( 
                (ueucqa.kmttfz*) (void*) this.iwjssc, 
                value), 
                null);
        }

        /// <summary>
        /// Calls jdpevv, then wraps the same handle again. The new wrapper owns it only when
        /// ueuctc.gpdtll(0) returns nonzero.
        /// </summary>
        public ueucrm dmasmg()
        {
            this.jdpevv();
            return new ueucrm( iwjssc, ueuctc.gpdtll( 0)
                 != 0);
        }
        
        /// <summary>
        /// Overrides the base's yngfaq by passing the stored handle to xxaozm.
        /// </summary>
        protected override unsafe void yngfaq()
        {
            ueucqo.itcpxx.xxaozm( 
                (ueucqa.kmttfz*) (void*) this.iwjssc);
        }
    }
}
