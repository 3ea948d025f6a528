namespace LS2.Class
{
    /// <summary>
    /// One device. Host is written host:port; FileName is the file its records are written to.
    /// </summary>
    public class devicesitem
    {
        public int ID;
        public int LabelIndex;
        public int MachineId;
        public int ErrorId;
        public int Position;
        public int Max;
        public string Caption;
        public string Host;
        public string Mode;
        public string FileName;
        public devicestatusoption Status;
    }
}
