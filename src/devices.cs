/*
 * A plain list of devicesitem, the unit DevicesTaskManager works through.
 */
using System.Collections.Generic;

namespace LS2.Class
{
    public class devices : List<devicesitem>
    {
    }
}
