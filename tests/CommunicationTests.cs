using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LS2.Class;
using LS2.Stubs;
using Xunit;

// Mono's Windows Forms takes one window thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LS2.Tests
{
    public class CommunicationTests
    {
        class testlistener : ProcessStatusListener
        {
            public List<string> steps = new List<string>();

            public override void PerformStep(string message)
            {
                steps.Add(message);
            }
        }

        /// <summary>
        /// Binding port 0 lets the OS pick a free loopback port, which is then released; with
        /// nothing listening there, a connection to it fails.
        /// </summary>
        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Background threads keep the endless stub device and the test's own servers from holding
        /// the process open.
        /// </summary>
        static void Background(ThreadStart start)
        {
            new Thread(start) { IsBackground = true }.Start();
        }

        // A stand-in device serving the records; returns its port.
        static int Serve(params string[] records)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, records);
            int port = FreePort();
            Background(() => device.Main(new[] { port.ToString(), file }));
            return port;
        }

        static devicesitem Device(int id, int port)
        {
            // Mode differs per device, so the Mode column check shows that each row holds its own
            // device's values; the empty temp file receives the records.
            return new devicesitem { ID = id, LabelIndex = id - 1, MachineId = id, Caption = "Device " + id,
                Mode = "TCP" + id, Host = "127.0.0.1:" + port, FileName = Path.GetTempFileName() };
        }

        static string Cell(ListViewItem row, string header)
        {
            // Finds the column by its header text and reads the subitem at that index; Single
            // throws if no header, or more than one, matches.
            return row.SubItems[row.ListView.Columns.Cast<ColumnHeader>().Single(c => c.Text == header).Index].Text;
        }

        static ListViewItem Row(communicationwindow window, devicesitem device1)
        {
            ListView view = window.Controls.OfType<ListView>().Single();
            return view.Items.Cast<ListViewItem>().Single(r => Cell(r, "Handle") == device1.ID.ToString());
        }

        [Fact]
        public void DialogFetchesEveryDeviceAndClosesItselfWhenAllAreOK()
        {
            string[][] records = { new[] { "a1", "a2", "a3" }, new[] { "b1" } };
            devices list = new devices { Device(1, Serve(records[0])), Device(2, Serve(records[1])) };
            // Message01 and Message04 are set too, the latter to a file that does not exist, yet
            // the listener is expected to be called once, with Message only.
            testlistener listener = new testlistener { Message = list[0].FileName, Message01 = list[1].FileName,
                Message04 = Path.Combine(Path.GetTempPath(), "missing.txt") };
            communicationwindow window = new communicationwindow();
            window.listener = listener;
            window.execute(list);

            for (int i = 0; i < list.Count; i++)
            {
                devicesitem device1 = list[i];
                Assert.Equal(devicestatusoption.dtoOK, device1.Status);
                Assert.Equal(records[i], File.ReadAllLines(device1.FileName));
                Assert.Equal(records[i].Length, device1.Max);
                Assert.Equal(device1.Max, device1.Position);
                ListViewItem row = Row(window, device1);
                Assert.Equal("OK", Cell(row, "Status"));
                Assert.Equal(device1.Position + "/" + device1.Max, Cell(row, "Progress"));
                Assert.Equal(device1.Mode, Cell(row, "Mode"));
            }
            Assert.Equal(new[] { list[0].FileName }, listener.steps);
        }

        [Fact]
        public void AFailedDeviceShowsItsErrorAndKeepsTheDialogOpen()
        {
            // This connection gets the count 3 but only one record before closing, so ReadLine
            // hits the end and Transfer returns 2; device 1's port has no listener, so Connect
            // fails with 1.
            TcpListener early = new TcpListener(IPAddress.Loopback, 0);
            early.Start();
            Background(() =>
            {
                using (TcpClient client = early.AcceptTcpClient())
                {
                    byte[] data = Encoding.ASCII.GetBytes("3\nr1\n");
                    client.GetStream().Write(data, 0, data.Length);
                }
            });
            devices list = new devices { Device(1, FreePort()), Device(2, ((IPEndPoint)early.LocalEndpoint).Port) };
            communicationwindow window = new communicationwindow();
            bool open = false;
            Background(() =>
            {
                // Waits up to 20 seconds, 200 polls of 100 ms, until both devices are Fail.
                for (int i = 0; i < 200 && list.Any(d => d.Status != devicestatusoption.dtoFail); i++) Thread.Sleep(100);
                // Past timer1's two seconds, which close the window after an OK.
                Thread.Sleep(3000);
                // Runs on the window's thread; Visible shows whether the window stayed open, and
                // Close lets execute return.
                window.Invoke(new MethodInvoker(() => { open = window.Visible; window.Close(); }));
            });
            window.execute(list);

            Assert.True(open);
            Assert.Equal(new[] { 1, 2 }, list.Select(d => d.ErrorId));
            Assert.Equal(new[] { "No connection to the device", "Transfer broken off" }, list.Select(d => Cell(Row(window, d), "Error")));
            Assert.All(list, d => Assert.Equal("Fail", Cell(Row(window, d), "Status")));
        }

        [Fact]
        public void AbortStopsTheWorkAtOnceAndRaisesNoMoreEvents()
        {
            TcpListener held = new TcpListener(IPAddress.Loopback, 0);
            held.Start();
            devicesitem device1 = Device(1, ((IPEndPoint)held.LocalEndpoint).Port);
            DevicesTaskManager task1 = new DevicesTaskManager();
            int events = 0;
            task1.Oncomplete += (sender, flag) => events++;
            task1.Onerror += (sender, Errid) => events++;
            task1.execute(new devices { device1 });
            // The test acts as the device here, so it can stop after the first of two announced
            // records and leave the worker waiting for the second.
            TcpClient server = held.AcceptTcpClient();
            server.ReceiveTimeout = 5000;
            byte[] data = Encoding.ASCII.GetBytes("2\nr1\n");
            server.GetStream().Write(data, 0, data.Length);
            // Position leaving 0 shows the first record arrived and the worker is inside Transfer.
            for (int i = 0; i < 100 && device1.Position == 0; i++) Thread.Sleep(100);
            Assert.Equal(1, task1.UseCnt);

            task1.Abort();
            Assert.True(task1.IsCanClose);
            // A zero-byte read means Abort itself closed the worker's end of the connection,
            // without waiting for the worker.
            Assert.Equal(0, server.GetStream().Read(data, 0, 1));
            Thread.Sleep(500);
            // The worker's pending read fails after Abort, but every event it could raise checks
            // its run against run1, which Abort advanced.
            Assert.Equal(0, events);
        }
    }
}
