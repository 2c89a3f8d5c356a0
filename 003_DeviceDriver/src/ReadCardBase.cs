/*
 * Base for card-reader drivers: every method returns false or an empty string or does nothing
 * until a subclass overrides it, and _icdev holds the device handle, starting at -1 for "not
 * opened".
 */
using System.Windows.Forms;

namespace DeviceDriver
{
    public class ReadCardBase
    {
        protected int _icdev = -1;
        
        public int IcDev
        {
            set { _icdev = value; }
            get { return _icdev; }
        }
        public virtual bool Init()
        { return false; }
        public virtual bool Exit()
        { return false; }
        public virtual void Beep()
        { }
        public virtual string ReadCardID()
        { return ""; }
        public virtual bool Wirte(string context)
        {
            return false;
        }
        public virtual bool Authentication(byte[] password)
        {
            return false;
        }
    }
}
