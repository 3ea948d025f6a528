namespace LS2.Class
{
    /// <summary>
    /// The program's shared string lookup and caption translation.
    /// </summary>
    public class Pub
    {
        public static systemstringdefine systemstringdefine1 = new systemstringdefine();
        public static translate translate1 = new translate();
    }
}
