/*
 * Frames packages over a serial port. Outgoing packages are escaped so that head, tail and escape
 * bytes appear only at the frame edges. Incoming bytes accumulate in Buffer between startBufPos
 * and endBufPos until FindFrame cuts out one head-to-tail frame, unescapes it, raises
 * CommDataEvent and parses it into a Package. Init must open the port before ReadData or SendData
 * is called, and both events use lock-free add and remove.
 */
using System;
using System.IO.Ports;
using System.Threading;
namespace DeviceDriver.CommModule
{
    public class CommMgr
    {
        public const int MaxBuffer = 1024*100;
        public const byte FrameHead = 0x7D;   //125=‘}’
        public const byte FrameTail = 0x7E;
        public const byte FrameTran = 0x7F;
        private RecvPackageEventHandler recvPackageEvent;
        private CommDataEventHandler commDataEvent;

        public event RecvPackageEventHandler RecvPackageEvent
        {
            add
            {
                // Retries the combine until no other thread has replaced the delegate between the
                // read and the CompareExchange, so concurrent subscriptions are not lost.
                RecvPackageEventHandler current = recvPackageEvent;
                RecvPackageEventHandler expected;
                do
                {
                    expected = current;
                    RecvPackageEventHandler updated = (RecvPackageEventHandler)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<RecvPackageEventHandler>(ref recvPackageEvent, updated, expected);
                }
                while ((object)current != (object)expected);
            }
            remove
            {
                // Same retry loop as add, removing instead of combining.
                RecvPackageEventHandler current = recvPackageEvent;
                RecvPackageEventHandler expected;
                do
                {
                    expected = current;
                    RecvPackageEventHandler updated = (RecvPackageEventHandler)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<RecvPackageEventHandler>(ref recvPackageEvent, updated, expected);
                }
                while ((object)current != (object)expected);
            }
        }

        public event CommDataEventHandler CommDataEvent
        {
            add
            {
                CommDataEventHandler current = commDataEvent;
                CommDataEventHandler expected;
                do
                {
                    expected = current;
                    CommDataEventHandler updated = (CommDataEventHandler)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<CommDataEventHandler>(ref commDataEvent, updated, expected);
                }
                while ((object)current != (object)expected);
            }
            remove
            {
                CommDataEventHandler current = commDataEvent;
                CommDataEventHandler expected;
                do
                {
                    expected = current;
                    CommDataEventHandler updated = (CommDataEventHandler)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<CommDataEventHandler>(ref commDataEvent, updated, expected);
                }
                while ((object)current != (object)expected);
            }
        }

        public bool Init(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            // A ReadTimeout of 0x1F4 is 500 ms.
            serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits)
            {
                ReadTimeout = 0x1F4
            };
            serialPort.Open();
            return false;
        }

        /// <summary>
        /// Reads whatever is pending and tries to cut one frame from it. It returns null when
        /// no complete frame is available; a read exception ends this poll.
        /// </summary>
        public Package ReadData()
        {
            // The loop body always leaves on its first pass, so each call reads at most one chunk
            // of pending bytes.
            while (true)
            {
                try
                {
                    var tempBuffer = new byte[serialPort.BytesToRead];
                    // Mono's Read waits for data even when asked for none; nothing pending reads as 0.
                    int bytesRead = tempBuffer.Length == 0 ? 0 : serialPort.Read(tempBuffer, 0, tempBuffer.Length);
                    if (bytesRead == 0)
                    {
                        break;
                    }
                    if (bytesRead > 0)
                        return Server_RecvDataEvent(tempBuffer, bytesRead);
                }
                catch (Exception)
                {
                    break;
                }
            }
            // Even with nothing pending or after a read error, a complete frame may still sit in
            // Buffer from an earlier read.
            return FindFrame();
        }

        private Package Server_RecvDataEvent(byte[] buffer, int len)
        {
            if (len > buffer.Length) len = buffer.Length;
            // If the new bytes do not fit after endBufPos, everything already buffered is dropped,
            // including any partly received frame.
            if (len > Buffer.Length - endBufPos)
            {
                startBufPos = (endBufPos = 0);
            }
            // A chunk larger than the whole buffer keeps only its last Buffer.Length bytes. For
            // example, len 150000 against 102400 gives offset 47600.
            int offset = len > Buffer.Length ? len - Buffer.Length : 0;
            for (int i = offset; i < len; i++)
            {
                Buffer[endBufPos++] = buffer[i];
            }
            return FindFrame();
        }

        /// <summary>
        /// Takes the last head byte seen before the first tail byte. With no complete frame the
        /// buffer is kept for the next read unless it holds no head byte.
        /// </summary>
        protected Package FindFrame()
        {
            int headPos = -1;
            int beforeTailPos = -1;
            // The loop stops one byte short so that Buffer[i + 1] stays in range. The head test
            // runs before the tail test, so a two-byte head,tail frame is found at i = headPos.
            for (int i = startBufPos; i + 1 < endBufPos; i++)
            {
                if (Buffer[i] == FrameHead) headPos = i;
                // A tail seen before any head is skipped, and a later head replaces an earlier
                // one, so stray bytes before the last head are discarded. For example, 7D 01 7D 02
                // 03 7E gives headPos 2, beforeTailPos 4 and the frame 7D 02 03 7E.
                if (Buffer[i + 1] == FrameTail)
                {
                    if (headPos != -1)
                    {
                        beforeTailPos = i;
                        break;
                    }
                }
            }
            if (headPos == -1 || beforeTailPos == -1)
            {
                // The scan never tests the last byte as a head, so that case is checked here. The
                // buffer is kept when a head may begin an incomplete frame and cleared otherwise.
                if (headPos == -1 && (endBufPos == 0 || Buffer[endBufPos - 1] != FrameHead)) startBufPos = (endBufPos = 0);
                return null;
            }
            Console.WriteLine("find frame start:{0}, end:{1}", headPos, beforeTailPos);
            byte[] frame = new byte[beforeTailPos - headPos + 2];
            Array.Copy(Buffer, headPos, frame, 0, beforeTailPos - headPos + 2);
            // Bytes after the tail are moved to the front, so startBufPos is 0 again and the next
            // scan starts there.
            startBufPos = beforeTailPos + 2;
            Array.Copy(Buffer, startBufPos, Buffer, 0, endBufPos - startBufPos);
            endBufPos -= startBufPos;
            startBufPos = 0;
            // Only the frame's interior can hold escape pairs, because Transfer leaves the edge
            // bytes raw.
            byte[] data = ReTransfer(frame);
            Console.WriteLine("recv data");
            return DealData(data);
        }

        protected virtual Package DealData(byte[] data)
        {
            CommDataEventHandler commDataEventHandler = commDataEvent;
            if (commDataEventHandler != null)
                commDataEventHandler(false, data);
            return Package.GetPackageByBuffer(data);
        }

        protected byte[] ReTransfer(byte[] buf)
        {
            int escapeCount = 0;
            // The first pass counts escape pairs to size the output. An escape byte followed by
            // anything else, or sitting at the very end, is copied unchanged. For example, 7D 01
            // 7F FD 02 7E holds one pair and becomes 7D 01 7D 02 7E.
            for (int i = 0; i < buf.Length - 1; i++)
            {
                if (buf[i] == FrameTran && (buf[i + 1] == Tran[0] || buf[i + 1] == Tran[1] || buf[i + 1] == Tran[2])) escapeCount++;
            }
            byte[] result = new byte[buf.Length - escapeCount];
            int outPos = 0;
            byte b = 0;
            for (int i = 0; i < buf.Length; i++)
            {
                b = buf[i];
                bool hasNext = i + 1 < buf.Length;
                if (b == FrameTran && hasNext && buf[i + 1] == Tran[0])
                {
                    i++;
                    result[outPos++] = FrameHead;
                }
                else if (b == FrameTran && hasNext && buf[i + 1] == Tran[1])
                {
                    i++;
                    result[outPos++] = FrameTail;
                }
                else if (b == FrameTran && hasNext && buf[i + 1] == Tran[2])
                {
                    i++;
                    result[outPos++] = FrameTran;
                }
                else result[outPos++] = buf[i];
            }
            return result;
        }

        protected byte[] Transfer(byte[] buf)
        {
            int escapeCount = 0;
            // The first and last bytes are skipped because they are the frame's own head and tail
            // and must stay raw. Each special byte inside grows the output by one.
            for (int i = 1; i < buf.Length - 1; i++)
            {
                if (buf[i] == FrameHead || buf[i] == FrameTail || buf[i] == FrameTran)
                {
                    escapeCount++;
                }
            }
            byte[] result = new byte[buf.Length + escapeCount];
            int outPos = 0;
            int inPos = 0;
            result[outPos++] = buf[inPos++];
            for (; inPos < buf.Length - 1; inPos++)
            {
                if (buf[inPos] == FrameHead)
                {
                    result[outPos++] = FrameTran;
                    result[outPos++] = Tran[0];
                }
                else if (buf[inPos] == FrameTail)
                {
                    result[outPos++] = FrameTran;
                    result[outPos++] = Tran[1];
                }
                else if (buf[inPos] == FrameTran)
                {
                    result[outPos++] = FrameTran;
                    result[outPos++] = Tran[2];
                }
                else result[outPos++] = buf[inPos];
            }
            result[outPos++] = buf[inPos++];
            return result;
        }

        public void SendData(Package pack)
        {
            byte[] frame = pack.Combin();
            if (frame == null || frame.Length == 0) return;
            byte[] buffer = Transfer(frame);
            serialPort.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// These are the second bytes of the escape pairs: Tran[0] stands for FrameHead, Tran[1]
        /// for FrameTail and Tran[2] for FrameTran. None of them equals a frame byte, so an escaped
        /// interior never contains a head or tail.
        /// </summary>
        public byte[] Tran = new byte[]{0xFD, 0xFE, byte.MaxValue};
        protected SerialPort serialPort;
        /// <summary>
        /// Receive buffer; valid data lies between startBufPos and endBufPos.
        /// </summary>
        protected byte[] Buffer = new byte[MaxBuffer];
        protected int startBufPos = 0;

        protected int endBufPos = 0;
    }
}
