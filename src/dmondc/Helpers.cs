using System.IO.Ports;
using System.Windows.Forms;

using Util;


#nullable enable
namespace dmondc
{
    /// <summary>
    /// Contains extended controls
    /// </summary>
    public static class Helpers
    {
    }
}
#nullable restore
