/*
 * Pairs a GeneXus context with a GXInterop and exposes both through internal properties. The
 * parameterless constructor creates a GXInterop and takes its context, while the other passes the
 * given context to a new GXInterop and keeps that same context.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Udm.Framework;

namespace PelnoDor.API
{
    public class GXBase
    {
        private GeneXus.Application.IGxContext _gxcontext;
        private GXInterop _gxinterop;
        internal GXBase()
        {
            _gxinterop = new GXInterop();
            _gxcontext = _gxinterop.context;
        }
        internal GXBase(GeneXus.Application.IGxContext context)
        {
            _gxinterop = new GXInterop(context);
            _gxcontext = context;
        }

        internal GXInterop GXInterop
        {
            get { return _gxinterop; }

        }
        internal GeneXus.Application.IGxContext GXContext
        {
            get { return _gxcontext; }
        }
    }
}
