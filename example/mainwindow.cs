using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LS2.Class;

namespace LS2.Example
{
    /// <summary>
    /// The caller's part: a QuanotraTextBox of each type, and a button that runs the communication
    /// dialog over the devices named on the command line, host:port each.
    /// </summary>
    public class mainwindow : Form
    {
        private string[] hosts1;

        public mainwindow(string[] hosts)
        {
            hosts1 = hosts;
            Text = "LS2.Class example";
            ClientSize = new Size(320, 170);
            AddField(QuanotraTextType.attText, 0, 0);
            AddField(QuanotraTextType.attAsc, 0, 0);
            AddField(QuanotraTextType.attInt, 1, 100);
            AddField(QuanotraTextType.attDouble, 0.5, 50);
            Button button1 = new Button { Text = "Communicate", Location = new Point(10, 130), AutoSize = true };
            button1.Click += new EventHandler(this.button1_Click);
            Controls.Add(button1);
        }

        private void AddField(QuanotraTextType type, double min, double max)
        {
            int top = 10 + 30 * (Controls.Count / 2);
            Controls.Add(new Label { Text = type.ToString(), Location = new Point(10, top + 3), AutoSize = true });
            Controls.Add(new QuanotraTextBox { TextType = type, Min = min, Max = max, Location = new Point(100, top), Width = 200 });
        }

        private void button1_Click(object sender, EventArgs e)
        {
            devices list = new devices();
            consolelistener listener = new consolelistener();
            for (int i = 0; i < hosts1.Length; i++)
            {
                list.Add(new devicesitem { ID = i + 1, MachineId = i + 1, LabelIndex = i, Caption = "Device " + (i + 1),
                    Mode = "TCP", Host = hosts1[i], FileName = "device" + (i + 1) + ".txt" });
                // Message, Message01, Message02 ... take the files in order.
                typeof(ProcessStatusListener).GetField(i == 0 ? "Message" : "Message" + i.ToString("00")).SetValue(listener, list[i].FileName);
            }
            using (communicationwindow window = new communicationwindow())
            {
                window.listener = listener;
                window.execute(list);
            }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new mainwindow(args));
        }
    }

    /// <summary>
    /// Writes the message it gets, a result file, and that file's lines to the console.
    /// </summary>
    class consolelistener : ProcessStatusListener
    {
        public override void PerformStep(string message)
        {
            Console.WriteLine(message);
            if (message == null) return;
            foreach (string line in File.ReadAllLines(message))
            {
                Console.WriteLine(line);
            }
        }
    }
}
