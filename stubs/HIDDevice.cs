// Stand-in for the HIDInterface library's USB HID device class. The only device it finds is the
// simulated Atlas Log-TH logger (SimulatedLogger) whose state file is named by LOGGER_FILE.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace HIDInterface
{
    public struct DeviceDetails
    {
        public ushort VID;
        public ushort PID;
    }

    public class HIDDevice
    {
        public delegate void dataReceivedEvent(byte[] message);

        /// <summary>Raised on one background thread per report: byte 0 is the report ID 0, then the frame.</summary>
        public event dataReceivedEvent dataReceived;

        private readonly SimulatedLogger logger;
        private readonly BlockingCollection<byte[]> queue = new BlockingCollection<byte[]>();
        private readonly byte[] leaving = SimulatedLogger.Frame(0xE5, new byte[0]);
        private volatile bool closed;

        public HIDDevice(ushort VID, ushort PID)
        {
            if (VID != SimulatedLogger.VID || PID != SimulatedLogger.PID || !SimulatedLogger.Connected)
            {
                queue.CompleteAdding();
                return;
            }
            logger = new SimulatedLogger(SimulatedLogger.FilePath);
            new Thread(Work) { IsBackground = true }.Start();
            new Thread(Watch) { IsBackground = true }.Start();
        }

        public static DeviceDetails[] getConnectedDevices()
        {
            if (!SimulatedLogger.Connected)
                return new DeviceDetails[0];
            return new DeviceDetails[] { new DeviceDetails { VID = SimulatedLogger.VID, PID = SimulatedLogger.PID } };
        }

        /// <summary>Queues one whole frame (no report ID); the answers come through dataReceived.</summary>
        public void write(byte[] data)
        {
            lock (queue)
            {
                if (!queue.IsAddingCompleted)
                    queue.Add(data);
            }
        }

        public void close()
        {
            closed = true;
            lock (queue)
            {
                if (!queue.IsAddingCompleted)
                    queue.CompleteAdding();
            }
        }

        private void Work()
        {
            foreach (byte[] frame in queue.GetConsumingEnumerable())
            {
                List<byte[]> replies = frame == leaving ? new List<byte[]> { leaving } : logger.Answer(frame);
                foreach (byte[] reply in replies)
                {
                    if (closed)
                        return;
                    byte[] report = new byte[reply.Length + 1];
                    reply.CopyTo(report, 1);
                    dataReceived?.Invoke(report);
                }
            }
        }

        private void Watch()
        {
            while (!queue.IsAddingCompleted)
            {
                Thread.Sleep(200);
                if (!File.Exists(logger.Path))
                {
                    lock (queue)
                    {
                        if (!queue.IsAddingCompleted)
                        {
                            queue.Add(leaving);
                            queue.CompleteAdding();
                        }
                    }
                    return;
                }
            }
        }
    }
}
