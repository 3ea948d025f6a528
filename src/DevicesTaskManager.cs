using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace LS2.Class
{
    /// <summary>
    /// Works on every device of a list at once, one worker thread a device. A device, at its Host
    /// (host:port), sends the number of its records, then the records, one a line; they are written
    /// to its FileName.
    /// </summary>
    public class DevicesTaskManager
    {
        public event EventOncomplete Oncomplete;
        public event EventOnprogress Onprogress;
        public event EventOnerror Onerror;
        public event EventHandler OnRefresh;
        public event EventOnprogress OnUpDateProgress;

        private devices items1 = new devices();
        private List<TcpClient> clients1 = new List<TcpClient>();
        // Abort moves on to a new run: workers of an older run raise no more events.
        private volatile int run1 = 0;
        private int finished1 = 0;
        private int total1 = 0;

        /// <summary>
        /// The devices still being worked on.
        /// </summary>
        public devices Items
        {
            get
            {
                lock (items1)
                {
                    devices list = new devices();
                    list.AddRange(items1);
                    return list;
                }
            }
        }

        public int UseCnt
        {
            get { lock (items1) { return items1.Count; } }
        }

        public bool IsCanClose
        {
            get { return UseCnt == 0; }
        }

        /// <summary>
        /// Starts a worker for each device and returns at once.
        /// </summary>
        public void execute(devices e)
        {
            finished1 = 0;
            total1 = e.Count;
            int run = run1;
            for (int i = 0; i < e.Count; i++)
            {
                devicesitem device1 = e[i];
                Thread thread1 = new Thread(delegate () { Work(device1, run); });
                thread1.IsBackground = true;
                thread1.Start();
            }
        }

        /// <summary>
        /// Stops every device's work at once and empties Items; no event is raised after it.
        /// Waits for no worker, as they may be inside an Invoke on the caller's thread.
        /// </summary>
        public void Abort()
        {
            lock (items1)
            {
                run1++;
                items1.Clear();
                foreach (TcpClient client in clients1)
                {
                    client.Close();
                }
                clients1.Clear();
            }
        }

        public void Dispose()
        {
            Abort();
        }

        private void Work(devicesitem device1, int run)
        {
            TcpClient client = new TcpClient();
            try
            {
                device1.Status = devicestatusoption.dtoRun;
                device1.Position = 0;
                device1.Max = 0;
                device1.ErrorId = 0;
                lock (items1)
                {
                    if (run != run1) return;
                    items1.Add(device1);
                    clients1.Add(client);
                }
                if (OnRefresh != null && run == run1) OnRefresh(device1, EventArgs.Empty);
                device1.ErrorId = Transfer(device1, client, run);
                device1.Status = device1.ErrorId == 0 ? devicestatusoption.dtoOK : devicestatusoption.dtoFail;
                if (device1.ErrorId != 0 && Onerror != null && run == run1) Onerror(device1, device1.ErrorId);
                lock (items1)
                {
                    items1.Remove(device1);
                }
                if (Oncomplete != null && run == run1) Oncomplete(device1, device1.Status == devicestatusoption.dtoOK);
                int finished = Interlocked.Increment(ref finished1);
                if (OnUpDateProgress != null && run == run1) OnUpDateProgress(this, finished, total1);
            }
            catch (Exception)
            {
                // Nothing on a worker may end the program: an Invoke on a window closed after Abort,
                // or a read from a connection that Abort closed.
            }
            finally
            {
                lock (items1)
                {
                    clients1.Remove(client);
                }
                client.Close();
            }
        }

        /// <summary>
        /// Returns the ErrorId: 0 when all records came, 1 when the connection can't be made, 2 when
        /// the count is missing or the connection ends before it.
        /// </summary>
        private int Transfer(devicesitem device1, TcpClient client, int run)
        {
            using (StreamWriter writer = File.CreateText(device1.FileName))
            {
                try
                {
                    int i = device1.Host.LastIndexOf(':');
                    client.Connect(device1.Host.Substring(0, i), int.Parse(device1.Host.Substring(i + 1)));
                }
                catch (Exception)
                {
                    return 1;
                }
                try
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    int max;
                    if (!int.TryParse(reader.ReadLine(), out max)) return 2;
                    device1.Max = max;
                    while (device1.Position < device1.Max)
                    {
                        string line = reader.ReadLine();
                        if (line == null) return 2;
                        writer.WriteLine(line);
                        device1.Position++;
                        if (Onprogress != null && run == run1) Onprogress(device1, device1.Position, device1.Max);
                    }
                }
                catch (IOException)
                {
                    return 2;
                }
                return 0;
            }
        }
    }
}
