/*
 * Binds the generic trace base to the plain message pack, giving the default process-wide tracer.
 */
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Types;

namespace Dorlevel.Framework.Diagnostics.Tracing
{
    public class NTrace:NTraceBase<NTraceMsgPack, NTrace>
    {
    }
}
