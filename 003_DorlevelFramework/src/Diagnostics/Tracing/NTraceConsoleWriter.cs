/*
 * Trace listener that writes formatted message packs to the process's Console.Out.
 */
using System;

namespace Dorlevel.Framework.Diagnostics.Tracing
{
    public class NTraceConsoleWriter<TMsgPack> : NTraceCustomWriter<TMsgPack> where TMsgPack : NTraceMsgPack, new()
    {
        #region Constructors

        public NTraceConsoleWriter()
            : base(Console.Out)
        { }
        #endregion

    }
}
