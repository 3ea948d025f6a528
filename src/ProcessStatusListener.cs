/*
 * Holds the result file paths that a dialog's caller hands in, one field a device, and the step
 * PerformStep takes with a path; each subclass decides what that step does.
 */
namespace LS2.Class
{
    /// <summary>
    /// Handed in by the dialog's caller: the result file paths, and the step it takes on close.
    /// </summary>
    public abstract class ProcessStatusListener
    {
        /// <summary>
        /// Message takes the first device's file and MessageNN the device at index NN, so the
        /// example fills them by name through reflection, up to Message32.
        /// </summary>
        public string Message;
        public string Message01;
        public string Message02;
        public string Message03;
        public string Message04;
        public string Message05;
        public string Message06;
        public string Message07;
        public string Message08;
        public string Message09;
        public string Message10;
        public string Message11;
        public string Message12;
        public string Message13;
        public string Message14;
        public string Message15;
        public string Message16;
        public string Message17;
        public string Message18;
        public string Message19;
        public string Message20;
        public string Message21;
        public string Message22;
        public string Message23;
        public string Message24;
        public string Message25;
        public string Message26;
        public string Message27;
        public string Message28;
        public string Message29;
        public string Message30;
        public string Message31;
        public string Message32;

        public abstract void PerformStep(string message);
    }
}
