/*
 * Holds no state or behaviour; only a parameterless constructor is defined.
 */
using System.Windows.Forms;

namespace CalroRen.Util
{
    public class RTDValueRemapper
    {
        public RTDValueRemapper()
        {
        }
    }
}
