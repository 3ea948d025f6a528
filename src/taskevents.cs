/*
 * Handler shapes for DevicesTaskManager's completion, progress and error events, raised on worker
 * threads.
 */
namespace LS2.Class
{
    public delegate void EventOncomplete(object sender, bool flag);
    public delegate void EventOnprogress(object sender, int Position, int Max);
    public delegate void EventOnerror(object sender, int Errid);
}
