/*
 * Listener base that funnels every Write and WriteLine overload into WriteLine(object). That
 * method emits only TMsgPack instances and hands formatting to NTraceUtils. Plain strings are
 * wrapped in a new pack, and Write is treated as WriteLine, so nothing is left on a partial line.
 * Subclasses override RequiresRecreate to ask NTraceBase for a replacement.
 */
using System.Diagnostics;
using System.IO;

namespace Dorlevel.Framework.Diagnostics.Tracing
{
    public abstract class NTraceCustomWriter<TMsgPack> : TextWriterTraceListener where TMsgPack : NTraceMsgPack, new()
    {

        #region Base Constructors

        public NTraceCustomWriter()
        { }

        public NTraceCustomWriter(Stream stream)
            : base(stream)
        { }

        public NTraceCustomWriter(TextWriter writer)
            : base(writer)
        { }

        #endregion

        #region Methods

        public override void Fail(string message)
        {
            base.Fail(message);
        }

        public override void Fail(string message, string detailMessage)
        {
            base.Fail(message, detailMessage);
        }

        /// <summary>
        /// By default a listener is never replaced. NTraceBase queries this only on
        /// NTraceFileWriter instances.
        /// </summary>
        public virtual bool RequiresRecreate()
        {
            return false;
        }

        #endregion

        #region Overrides
        public override void Write(object o)
        {
            WriteLine(o);
        }

        public override void Write(string message)
        {
            WriteLine(message);
        }

        public override void Write(object o, string category)
        {
            WriteLine(o);
        }

        public override void Write(string message, string category)
        {
            // The wrapper pack keeps NTraceMsgPack's default Level of Error, so it renders as
            // "[Error] - message", and the category argument is dropped.
            WriteLine(new TMsgPack() { Message = message });
        }

        public override void WriteLine(string message)
        {
            // Goes through the category overload so a bare string is also wrapped in a pack
            // instead of being written raw.
            WriteLine(message, string.Empty);
        }

        public override void WriteLine(string message, string category)
        {
            WriteLine(new TMsgPack() { Message = message });
        }

        public override void WriteLine(object o, string category)
        {
            WriteLine(o);
        }

        public override void WriteLine(object o)
        {
            // Anything that is not a TMsgPack is silently dropped, so Trace.WriteLine(42) writes
            // nothing through this listener.
            if (!(o is TMsgPack))
                return;

            TMsgPack content = (TMsgPack)o;

            NTraceUtils.NTraceWriteLine<TMsgPack>(
                //  Delegates to avoid overhead and write line logic duplication; the category line goes to the base
                //  WriteLine(string) too, as TraceListener's WriteLine(string, string) would call back into this writer
                new NTraceUtils.BaseWriteLineCtg((message, category) => base.WriteLine(category + ": " + message)), new NTraceUtils.BaseWriteLine(base.WriteLine), content);
        }
        #endregion

    }
}
