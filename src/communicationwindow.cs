/*
 * Runs a device task in a modal window and shows each device's progress in a list view, with
 * device IDs in a side list box and a sync counter in the status strip. execute starts task1 and
 * then blocks in ShowDialog. task1 raises its events off the UI thread, and each handler
 * re-invokes itself on the UI thread before it touches the lists. A failed device clears
 * isCanClose, which stops the 2-second timer from closing the window on its own. On closing, a
 * running task is aborted only after the user confirms. Listener paths that name empty files are
 * then set to null, and listener.Message is reported only when task1.UseCnt is zero.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;

namespace LS2.Class
{
	public class communicationwindow : System.Windows.Forms.Form
	{

        private DataTable table1 = new DataTable();
        /// <summary>
        /// Does the device work whose events drive this window. Its handlers are attached once in
        /// the constructor, and it is disposed in FormClosed.
        /// </summary>
        private DevicesTaskManager task1 = new DevicesTaskManager();
        private devicesitem retry;
        /// <summary>
        /// Turns an ErrorId into display text for the Error column in UpdateListView.
        /// </summary>
        private ErrDefines errdefine1=new ErrDefines();
        /// <summary>
        /// Set back to true by each execute and set to false by any failed device. timer1_Tick
        /// closes the window only while it is true, so after one failure the user has to close the
        /// window.
        /// </summary>
        private bool isCanClose = true;
        /// <summary>
        /// Set by the caller. FormClosing clears its Message..Message32 paths that point at empty
        /// files and then reports Message through PerformStep.
        /// </summary>
        public ProcessStatusListener listener = null;

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel Status1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ToolStripStatusLabel syncstatus1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;

		/// <summary>
		/// Inserts at index 0, so the newest device is the top row. The seven subitems line up with
		/// the seven column headers: ID, label, status, progress, machine, mode and error. The
		/// progress cell starts blank and is filled later by UpdateListView.
		/// </summary>
		private void RefreshListView(devicesitem device1)
        {
            ListViewItem item =listView1.Items.Insert(0,device1.ID.ToString());
            // LabelIndex is shown one-based. For example, LabelIndex 0 with Caption "A" shows as
            // "1#A".
            item.SubItems.Add((device1.LabelIndex+1)+"#" + device1.Caption.ToString());
            item.SubItems.Add(device1.Status.ToString());
            item.SubItems.Add("");
            item.SubItems.Add(device1.MachineId.ToString());
            item.SubItems.Add(device1.Mode.ToString());
            item.SubItems.Add(device1.ErrorId.ToString());
        }

        /// <summary>
        /// Scans the rows for one whose text equals the device ID and updates only the first match.
        /// A null device or an ID with no row changes nothing.
        /// </summary>
        private void UpdateListView(devicesitem e)
        {
            for(int i=0;i<listView1.Items.Count;i++)
            {
                ListViewItem item = listView1.Items[i];
                if(e!=null)
                {
                    if(item.Text== e.ID.ToString())
                    {
                        // Only Fail and OK change the row colour and status text. Any other status
                        // leaves both as they were, but progress and error are still refreshed
                        // below.
                        switch (e.Status)
                        {
                            case devicestatusoption.dtoFail:
                                isCanClose = false;
                                timer1.Enabled = true;
                                item.ForeColor = Color.Red;
                                item.SubItems[2].Text = Pub.systemstringdefine1.IndexOf("Fail");
                                break;
                            case devicestatusoption.dtoOK:
                                // A later OK turns the timer off if an earlier failure cleared
                                // isCanClose. Without a failure, it turns the timer on.
                                timer1.Enabled = isCanClose;
                                item.ForeColor = Color.Green;
                                item.SubItems[2].Text = Pub.systemstringdefine1.IndexOf("OK");
                                break;
                        }
                        // Progress is written as Position/Max, for example 3/10.
                        item.SubItems[3].Text = e.Position.ToString()+ "/" + e.Max.ToString();
                        string err = errdefine1.IndexOf(e.ErrorId);
                        // Blank text leaves the Error cell as it was, which at first holds the
                        // numeric ErrorId written by RefreshListView.
                        if (err.Trim() != "")
                        {
                            item.SubItems[6].Text = err;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each task handler follows the same pattern. Off the UI thread it calls itself again
        /// through the list's Invoke, and on the UI thread it does the update. Invoke is
        /// synchronous, so the raising thread waits until the update is done.
        /// </summary>
        private void task1_Oncomplete(object sender, bool  flag)
        {
            if (listView1.InvokeRequired)
            {
                EventOncomplete _event = new EventOncomplete(this.task1_Oncomplete);
                this.listView1.Invoke(_event, new object[2] { sender,flag });
            }
            else
            {
                UpdateListView((devicesitem)sender);
                // The side list box is rebuilt from the task's full device list, not just the
                // sender.
                RefreshListBox(task1.Items);
            }
        }
        private void task1_Onprogress(object sender, int Position, int Max)
        {
            if (listView1.InvokeRequired)
            {
                EventOnprogress _event = new EventOnprogress(this.task1_Onprogress);
                this.listView1.Invoke(_event, new object[3] { sender,Position,Max });
            }
            else
            {
                UpdateListView((devicesitem)sender);
            }
        }
        private void task1_Onerror(object sender, int Errid)
        {
            if (listView1.InvokeRequired)
            {
                EventOnerror _event = new EventOnerror(this.task1_Onerror);
                this.listView1.Invoke(_event, new object[2] { sender,Errid });
            }
            else
            {
                UpdateListView((devicesitem)sender);
            }
        }
        /// <summary>
        /// Adds a new row for the sending device and rebuilds the ID list.
        /// </summary>
        private void task1_OnRefresh(object sender, EventArgs e)
        {
            if (listView1.InvokeRequired)
            {
                EventHandler _event = new EventHandler(this.task1_OnRefresh);
                this.listView1.Invoke(_event, new object[2] { sender,e });
            }
            else
            {
                RefreshListView((devicesitem)sender);
                RefreshListBox(task1.Items);
            }
            // The sleep runs on whichever thread runs this call. When the call is marshalled, it
            // runs once inside the UI-thread call and again on the raising thread after Invoke
            // returns.
            Thread.Sleep(1000);
        }
        /// <summary>
        /// The thread check uses listBox1. Both lists belong to this form's thread, so the result
        /// is the same as checking listView1.
        /// </summary>
        private void task1_OnUpDateProgress(object sender, int Position, int Max)
        {
            if (listBox1.InvokeRequired)
            {
                EventOnprogress _event = new EventOnprogress(this.task1_OnUpDateProgress);
                this.listBox1.Invoke(_event, new object[3] { sender, Position, Max });
            }
            else
            {
                // The label reads as the translated "Sync" prefix plus the counter, for example
                // prefix:4/20.
                syncstatus1.Text = Pub.systemstringdefine1.IndexOf("Sync") + ":" + Position.ToString() + "/" + Max.ToString();
            }
        }

        MyTabControl tabControl2 = new MyTabControl();
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The timer interval is set after InitializeComponent, so 2000 ms replaces the designer's
		/// 1000 ms. The timer stays off until a device reports Fail or OK.
		/// </summary>
		public communicationwindow()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
            InitializeComponent();
  
            timer1.Interval = 2000;
            timer1.Enabled = false;


            // Handlers are added once per form instance. Calling execute again on the same window
            // does not add them twice.
            task1.Oncomplete += new EventOncomplete(this.task1_Oncomplete);
            task1.Onerror += new EventOnerror(this.task1_Onerror);
            task1.Onprogress += new EventOnprogress(this.task1_Onprogress);
            task1.OnRefresh += new EventHandler(this.task1_OnRefresh);
            task1.OnUpDateProgress  += new EventOnprogress(this.task1_OnUpDateProgress);

        }

        /// <summary>
        /// Returns at once for an empty list. Otherwise it clears the rows, starts the task and
        /// blocks in ShowDialog until the window closes.
        /// </summary>
        public void execute(devices e)
        {
            if (e.Count == 0) return;
            // Resets the close flag and clears old rows, so a failure from an earlier run does not
            // block auto-closing.
            isCanClose = true;
            listView1.Items.Clear();
            // The lists' handles are made before the task starts, so that its events are marshalled
            // to this thread from the first one on.
            IntPtr handle1 = listView1.Handle;
            handle1 = listBox1.Handle;
            // The task starts before the dialog is shown. Events that arrive before the window is
            // visible are queued on the UI thread and handled once ShowDialog pumps messages.
            task1.execute(e);
            // Blocks until the window closes, whether the user or timer1_Tick closes it.
            ShowDialog();
            this.Refresh();
        }

        /// <summary>
        /// Clears the box and adds one entry per device ID in list order. An empty list leaves the
        /// box empty.
        /// </summary>
        private void RefreshListBox(devices e)
        {
            listBox1.Items.Clear();
            for (int i = 0; i < e.Count; i++)
            {
                listBox1.Items.Add(e[i].ID.ToString());
            }

        }
        private delegate void UpdateListenerStatus_delegate(ProcessStatusListener listener, string message);
        /// <summary>
        /// Runs for every close, including ones started by the timer. The task is checked first so
        /// a running task is either kept, by cancelling the close, or aborted before the listener
        /// is examined.
        /// </summary>
        private void communicationwindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(task1.UseCnt >0)
            {
                Status1.Text = "...";
                // Answering No cancels the close and returns early, so the listener paths are left
                // untouched and the task keeps running.
                if (MessageBox.Show(Pub.systemstringdefine1.IndexOf("exit") + "?", Pub.systemstringdefine1.IndexOf("tasking"), MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                task1.Abort();
            }
            // Each non-null listener path that names an empty file is set to null so a zero-length
            // result is not reported. A missing file is left as it is.
            if(listener!=null)
            {
                if(listener.Message!=null)
                {
                    // The FileInfo is created before the existence check, but Length is read only
                    // after File.Exists is true.
                    FileInfo f = new FileInfo(listener.Message);
                    if(File.Exists(listener.Message))
                    {
                        if(f.Length ==0)
                        {
                            listener.Message = null;
                        }
                    }

                }
                if (listener.Message01 != null)
                {
                    FileInfo f = new FileInfo(listener.Message01);
                    if (File.Exists(listener.Message01))
                    {
                        if (f.Length == 0)
                        {
                            listener.Message01 = null;
                        }
                    }
                }
                if (listener.Message02 != null)
                {
                    FileInfo f = new FileInfo(listener.Message02);
                    if (File.Exists(listener.Message02))
                    {
                        if (f.Length == 0)
                        {
                            listener.Message02 = null;
                        }
                    }
                }
                if (listener.Message03 != null)
                {
                    FileInfo f = new FileInfo(listener.Message03);
                    if (File.Exists(listener.Message03))
                    {
                        if (f.Length == 0)
                        {
                            listener.Message03 = null;
                        }
                    }
                }
                if (listener.Message04 != null)
                {
                    FileInfo f = new FileInfo(listener.Message04);
                    // From here on the two checks are joined with &&, so Length is read only for a
                    // file that exists. This matches the nested form above.
                    if (File.Exists(listener.Message04) && f.Length == 0)
                    {
                        listener.Message04 = null;
                    }
                }
                if (listener.Message05 != null)
                {
                    FileInfo f = new FileInfo(listener.Message05);
                    if (File.Exists(listener.Message05) && f.Length == 0)
                    {
                        listener.Message05 = null;
                    }
                }
                if (listener.Message06 != null)
                {
                    FileInfo f = new FileInfo(listener.Message06);
                    if (File.Exists(listener.Message06) && f.Length == 0)
                    {
                        listener.Message06 = null;
                    }
                }
                if (listener.Message07 != null)
                {
                    FileInfo f = new FileInfo(listener.Message07);
                    if (File.Exists(listener.Message07) && f.Length == 0)
                    {
                        listener.Message07 = null;
                    }
                }
                if (listener.Message08 != null)
                {
                    FileInfo f = new FileInfo(listener.Message08);
                    if (File.Exists(listener.Message08) && f.Length == 0)
                    {
                        listener.Message08 = null;
                    }
                }
                if (listener.Message09 != null)
                {
                    FileInfo f = new FileInfo(listener.Message09);
                    if (File.Exists(listener.Message09) && f.Length == 0)
                    {
                        listener.Message09 = null;
                    }
                }
                if (listener.Message10 != null)
                {
                    FileInfo f = new FileInfo(listener.Message10);
                    if (File.Exists(listener.Message10) && f.Length == 0)
                    {
                        listener.Message10 = null;
                    }
                }
                if (listener.Message11 != null)
                {
                    FileInfo f = new FileInfo(listener.Message11);
                    if (File.Exists(listener.Message11) && f.Length == 0)
                    {
                        listener.Message11 = null;
                    }
                }
                if (listener.Message12 != null)
                {
                    FileInfo f = new FileInfo(listener.Message12);
                    if (File.Exists(listener.Message12) && f.Length == 0)
                    {
                        listener.Message12 = null;
                    }
                }
                if (listener.Message13 != null)
                {
                    FileInfo f = new FileInfo(listener.Message13);
                    if (File.Exists(listener.Message13) && f.Length == 0)
                    {
                        listener.Message13 = null;
                    }
                }
                if (listener.Message14 != null)
                {
                    FileInfo f = new FileInfo(listener.Message14);
                    if (File.Exists(listener.Message14) && f.Length == 0)
                    {
                        listener.Message14 = null;
                    }
                }
                if (listener.Message15 != null)
                {
                    FileInfo f = new FileInfo(listener.Message15);
                    if (File.Exists(listener.Message15) && f.Length == 0)
                    {
                        listener.Message15 = null;
                    }
                }
                if (listener.Message16 != null)
                {
                    FileInfo f = new FileInfo(listener.Message16);
                    if (File.Exists(listener.Message16) && f.Length == 0)
                    {
                        listener.Message16 = null;
                    }
                }
                if (listener.Message17 != null)
                {
                    FileInfo f = new FileInfo(listener.Message17);
                    if (File.Exists(listener.Message17) && f.Length == 0)
                    {
                        listener.Message17 = null;
                    }
                }
                if (listener.Message18 != null)
                {
                    FileInfo f = new FileInfo(listener.Message18);
                    if (File.Exists(listener.Message18) && f.Length == 0)
                    {
                        listener.Message18 = null;
                    }
                }
                if (listener.Message19 != null)
                {
                    FileInfo f = new FileInfo(listener.Message19);
                    if (File.Exists(listener.Message19) && f.Length == 0)
                    {
                        listener.Message19 = null;
                    }
                }
                if (listener.Message20 != null)
                {
                    FileInfo f = new FileInfo(listener.Message20);
                    if (File.Exists(listener.Message20) && f.Length == 0)
                    {
                        listener.Message20 = null;
                    }
                }
                if (listener.Message21 != null)
                {
                    FileInfo f = new FileInfo(listener.Message21);
                    if (File.Exists(listener.Message21) && f.Length == 0)
                    {
                        listener.Message21 = null;
                    }
                }
                if (listener.Message22 != null)
                {
                    FileInfo f = new FileInfo(listener.Message22);
                    if (File.Exists(listener.Message22) && f.Length == 0)
                    {
                        listener.Message22 = null;
                    }
                }
                if (listener.Message23 != null)
                {
                    FileInfo f = new FileInfo(listener.Message23);
                    if (File.Exists(listener.Message23) && f.Length == 0)
                    {
                        listener.Message23 = null;
                    }
                }
                if (listener.Message24 != null)
                {
                    FileInfo f = new FileInfo(listener.Message24);
                    if (File.Exists(listener.Message24) && f.Length == 0)
                    {
                        listener.Message24 = null;
                    }
                }
                if (listener.Message25 != null)
                {
                    FileInfo f = new FileInfo(listener.Message25);
                    if (File.Exists(listener.Message25) && f.Length == 0)
                    {
                        listener.Message25 = null;
                    }
                }
                if (listener.Message26 != null)
                {
                    FileInfo f = new FileInfo(listener.Message26);
                    if (File.Exists(listener.Message26) && f.Length == 0)
                    {
                        listener.Message26 = null;
                    }
                }
                if (listener.Message27 != null)
                {
                    FileInfo f = new FileInfo(listener.Message27);
                    if (File.Exists(listener.Message27) && f.Length == 0)
                    {
                        listener.Message27 = null;
                    }
                }
                if (listener.Message28 != null)
                {
                    FileInfo f = new FileInfo(listener.Message28);
                    if (File.Exists(listener.Message28) && f.Length == 0)
                    {
                        listener.Message28 = null;
                    }
                }
                if (listener.Message29 != null)
                {
                    FileInfo f = new FileInfo(listener.Message29);
                    if (File.Exists(listener.Message29) && f.Length == 0)
                    {
                        listener.Message29 = null;
                    }
                }
                if (listener.Message30 != null)
                {
                    FileInfo f = new FileInfo(listener.Message30);
                    if (File.Exists(listener.Message30) && f.Length == 0)
                    {
                        listener.Message30 = null;
                    }
                }
                if (listener.Message31 != null)
                {
                    FileInfo f = new FileInfo(listener.Message31);
                    if (File.Exists(listener.Message31) && f.Length == 0)
                    {
                        listener.Message31 = null;
                    }
                }
                if (listener.Message32 != null)
                {
                    FileInfo f = new FileInfo(listener.Message32);
                    if (File.Exists(listener.Message32) && f.Length == 0)
                    {
                        listener.Message32 = null;
                    }
                }
            }
            // The report happens only when UseCnt reads zero at this point. The message passed is
            // Message after the clean-up above, so an empty-file path is reported as null.
            if(task1.UseCnt==0)
            {
                if (listener != null)
                {
                    UpdateListenerStatus(listener, listener.Message);
                }
            }
        }

        /// <summary>
        /// Releases task1 after the window has closed. FormClosing has already aborted it if it was
        /// still in use.
        /// </summary>
        private void communicationwindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            task1.Dispose();
        }

        /// <summary>
        /// Runs every 2 seconds once a status has enabled it. Both this form's flag and the task's
        /// own IsCanClose must allow closing. Close then goes through FormClosing, which does not
        /// prompt when UseCnt is zero.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!isCanClose) return;
            if (!task1.IsCanClose) { return; }
            this.Close();
        }
        /// <summary>
        /// A null listener is skipped, so callers need not check for it.
        /// </summary>
        private void UpdateListenerStatus(ProcessStatusListener listener,string message)
        { 
            if (listener != null) listener.PerformStep(message);
        }

        /// <summary>
        /// Widens the Mode and Error columns at load, which overrides the designer widths of 149
        /// and 120. It then clears the shared translator and runs it over this form's texts.
        /// </summary>
        private void communicationwindow_Load(object sender, EventArgs e)
        {
            listView1.Columns[6].Width = 300;
            listView1.Columns[5].Width = 200;
            Pub.translate1.Clear();
            Pub.translate1.Execute(this);
        }
        /// <summary>
        /// Shows the window without starting any task, and the dialog result is not used.
        /// </summary>
        public void execute1()
        {

            if (ShowDialog() == DialogResult.OK)
            {
            }

        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void communicationwindow_HelpButtonClicked(object sender, CancelEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container, including timer1. task1 is disposed separately in
        /// FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list box is docked left, the splitter sits beside it and the list
        /// view fills the rest. The Fill list view is added before the splitter and the left-docked
        /// list box, so those take their space first and the list view gets what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Status1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.syncstatus1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Status1,
            this.syncstatus1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 131);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(979, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Status1
            // 
            this.Status1.Name = "Status1";
            this.Status1.Size = new System.Drawing.Size(0, 17);
            // 
            // syncstatus1
            // 
            this.syncstatus1.Name = "syncstatus1";
            this.syncstatus1.Size = new System.Drawing.Size(0, 17);
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(103, 131);
            this.listBox1.TabIndex = 3;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(103, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 131);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(108, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(871, 131);
            this.listView1.TabIndex = 6;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Handle";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Status";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Progress";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Machine";
            this.columnHeader9.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Mode";
            this.columnHeader10.Width = 149;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Error";
            this.columnHeader11.Width = 120;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(819, 53);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // communicationwindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 153);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "communicationwindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "communicationwindow";
            this.TopMost = true;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.communicationwindow_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.communicationwindow_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.communicationwindow_FormClosed);
            this.Load += new System.EventHandler(this.communicationwindow_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
