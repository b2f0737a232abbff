/*
 * Splits a modem byte stream into frames that begin after CR LF and end at the next CR LF or at a
 * "> " prompt, and passes each frame to a callback. Buffer fill (m_off) and state (m_ps) live in
 * fields, so one frame may span several Parse calls. The callback's return value decides whether
 * the buffer is cleared and scanning restarts.
 */
namespace obvilor
{
    public class AtParser
    {
        /// <summary>
        /// The handler gets the shared buffer and its byte count. A result of 1 or more clears the
        /// buffer, 2 or more also returns to Search, and anything lower keeps accumulating. Later
        /// bytes overwrite the buffer, so a handler must copy what it keeps.
        /// </summary>
        public delegate int AtParseEvent(byte[] dat, int len);
        private enum AtParseState
        {
            Search,
            AtResOrURC
        }

        private AtParser.AtParseState m_ps;
        private readonly byte[] m_buf = new byte[1024];
        private ushort m_off;
        private ushort m_skip;

        public void Parse(byte[] bytes, ushort length, AtParser.AtParseEvent _delegate)
        {
            if (bytes == null || length == 0)
                return;
            int ready = 0;
            for (ushort index = 0; index < length; ++index)
            {
                // Each byte is stored before the state checks, which then test it in place.
                this.m_buf[this.m_off] = bytes[index];
                switch (this.m_ps)
                {
                    case AtParser.AtParseState.Search:
                        if (this.m_buf[this.m_off] == 13)
                        {
                            this.m_buf[0] = 13;
                            this.m_off = 1;
                        }
                        else if (this.m_off == 1)
                        {
                            if (this.m_buf[this.m_off] == 10)
                            {
                                ++this.m_off;
                                this.m_ps = AtParser.AtParseState.AtResOrURC;
                            }
                            else
                            {
                                this.m_off = 0;
                            }
                        }
                        break;
                    case AtParser.AtParseState.AtResOrURC:
                        // While m_skip is nonzero, bytes are taken without inspection and the
                        // frame is reported when the count reaches zero.
                        if (this.m_skip != 0)
                        {
                            ++this.m_off;
                            --this.m_skip;
                            if (this.m_skip == 0)
                                ready = this.m_off;
                        }
                        else if (this.m_off == 1 && this.m_buf[0] == 62 && this.m_buf[1] == 32)
                        {
                            ++this.m_off;
                            ready = this.m_off;
                        }
                        else if (this.m_off != 0 && this.m_buf[this.m_off] == 10 && this.m_buf[this.m_off - 1] == 13)
                        {
                            // Example: after the header (m_off 2), "OK\r\n" ends at m_off 6 and
                            // the handler gets those 6 bytes. After a reset to 0, a bare CR LF
                            // gives ready 0, so it is not reported and becomes the next header
                            // instead.
                            ++this.m_off;
                            ready = this.m_off - 2;
                        }
                        else
                        {
                            ++this.m_off;
                            if (this.m_off >= this.m_buf.Length - 1)
                            {
                                // Overflow drops the partial frame and waits for a fresh CR LF.
                                this.m_off = 0;
                                this.m_ps = AtParser.AtParseState.Search;
                            }
                        }

                        if (ready != 0)
                        {
                            int result = _delegate(this.m_buf, this.m_off);
                            if (result >= 1)
                                this.m_off = 0;
                            if (result >= 2)
                                this.m_ps = AtParser.AtParseState.Search;
                            ready = 0;
                        }
                        break;
                }
            }
        }
    }
}
