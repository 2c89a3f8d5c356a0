/*
 * Drives a card reader through the native dcrf32.dll. The DllImport declarations map its
 * functions, and the ReadCardBase overrides call them with the handle kept in _icdev. Init opens
 * the device and beeps. ReadCardID and Wirte call Init first when no positive handle is held.
 * Authentication loads a key and authenticates mode 0, sector 0. Exit, Wirte and Authentication
 * treat a native return of 0 as success.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DeviceDriver
{
    /// <summary>
    /// 蓝华读卡器驱动
    /// </summary>
    public class ReadCardLR : ReadCardBase
    {
        /// <summary>
        /// dc_init returns the device handle that Init stores in _icdev and that the other calls
        /// take as icdev.
        /// </summary>
        [DllImport("dcrf32.dll", EntryPoint = "dc_init")]
        protected static extern int dc_init(Int16 port, int baud);

        [DllImport("dcrf32.dll", EntryPoint = "dc_exit")]
        protected static extern Int16 dc_exit(int icdev);

        [DllImport("dcrf32.dll", EntryPoint = "dc_reset")]
        protected static extern Int16 dc_reset(int icdev, uint sec);

        [DllImport("dcrf32.dll", EntryPoint = "dc_request")]
        protected static extern Int16 dc_request(int icdev, Char _Mode, ref UInt32 TagType);

        [DllImport("dcrf32.dll", EntryPoint = "dc_card")]
        protected static extern Int16 dc_card(int icdev, Char _Mode, ref UInt64 Snr);

        [DllImport("dcrf32.dll", EntryPoint = "dc_halt")]
        protected static extern Int16 dc_halt(int icdev);

        [DllImport("dcrf32.dll", EntryPoint = "dc_anticoll")]
        protected static extern Int16 dc_anticoll(int icdev, Char _Bcnt, ref UInt64 IcCardNo);

        [DllImport("dcrf32.dll", EntryPoint = "dc_beep")]
        protected static extern Int16 dc_beep(int icdev, uint _Msec);

        [DllImport("dcrf32.dll", EntryPoint = "dc_authentication")]
        protected static extern Int16 dc_authentication(int icdev, Int32 _Mode, Int32 _SecNr);

        [DllImport("dcrf32.dll", EntryPoint = "dc_load_key")]
        protected static extern Int16 dc_load_key(int icdev, Int32 mode, Int32 secnr, [In]byte[] nkey);

        [DllImport("dcrf32.dll", EntryPoint = "dc_load_key_hex")]
        protected static extern Int16 dc_load_key_hex(int icdev, Int32 mode, Int32 secnr, String nkey);

        /// <summary>
        /// Both dc_write declarations bind to the same native entry point and differ only in
        /// whether the data is marshalled as a byte array or as a string.
        /// </summary>
        [DllImport("dcrf32.dll", EntryPoint = "dc_write")]
        protected static extern Int16 dc_write(int icdev, Int32 adr, [In]byte[] sdata);

        [DllImport("dcrf32.dll", EntryPoint = "dc_write")]
        protected static extern Int16 dc_write(int icdev, Int32 adr, [In]string sdata);

        [DllImport("dcrf32.dll", EntryPoint = "dc_write_hex")]
        protected static extern Int16 dc_write_hex(int icdev, Int32 adr, [In]string sdata);

        [DllImport("dcrf32.dll", EntryPoint = "dc_read")]
        protected static extern Int16 dc_read(int icdev, Int32 adr, [Out]byte[] sdata);

        /// <summary>
        /// Like the byte-array form, this reads into a caller-sized StringBuilder that is
        /// marshalled as an ANSI string.
        /// </summary>
        [DllImport("dcrf32.dll", EntryPoint = "dc_read")]
        protected static extern Int16 dc_read(int icdev, Int32 adr, [MarshalAs(UnmanagedType.LPStr)]StringBuilder sdata);

        [DllImport("dcrf32.dll", EntryPoint = "dc_read_hex")]
        protected static extern Int16 dc_read_hex(int icdev, Int32 adr, [MarshalAs(UnmanagedType.LPStr)]StringBuilder sdata);

        [DllImport("dcrf32.dll", EntryPoint = "a_hex")]
        protected static extern int a_hex(string oldValue, ref string newValue, Int16 len);

        [DllImport("dcrf32.dll", EntryPoint = "hex_a")]
        protected static extern void hex_a(ref string oldValue, ref string newValue, Int32 len);

        
        public override bool Init()
        {
            // The device is opened only while _icdev is negative. A negative result from dc_init
            // is therefore retried on the next call, while a stored 0 is not and makes Init return
            // false.
            if (_icdev < 0)
            {
                _icdev = dc_init(100, 115200);
            }
            if (_icdev <= 0)
            { return false; }
            // A beep marks a successful open.
            Beep();
            return true;
        }

        public override bool Exit()
        {
            // The handle is narrowed to short for the call, and the result is true only when
            // dc_exit returns 0.
            return dc_exit((short)_icdev) == 0;
        }

        public override void Beep()
        {
            // Passes 50 as the _Msec argument of dc_beep.
            dc_beep((short)_icdev, 50);
        }

        public override string ReadCardID()
        {
            // Opens the reader on demand; if that fails, a message box is shown and the read still
            // proceeds.
            if (_icdev <= 0)
            {
                bool _res = Init();
                if (!_res) {
                    MessageBox.Show("连接读卡器失败！");
                }
            }
            // _snr starts at 0, and the return code of dc_card is ignored. The serial number comes
            // back as a decimal string; for example, a serial of 0x1A2B yields "6699".
            UInt64 _snr = 0;
            Char _Mode = '\0';
            dc_card((short)_icdev, _Mode, ref _snr);
            return _snr.ToString();
        }
        /// <summary>
        /// Same read as ReadCardID(), but an Init failure returns an empty string, and the message
        /// box appears only when ShowError is true.
        /// </summary>
        public string ReadCardID(bool ShowError)
        {
            if (_icdev <= 0)
            {
                bool _res = Init();
                if (!_res)
                {
                    if(ShowError)
                         MessageBox.Show("连接读卡器失败！");
                    return "";
                }
            }
            UInt64 _snr = 0;
            Char _Mode = '\0';
            dc_card((short)_icdev, _Mode, ref _snr);
            return _snr.ToString();
        }

        public override bool Wirte(string context)
        {
            if (_icdev <= 0)
                Init();
            // Writes the string at address 0 through the string overload of dc_write and succeeds
            // only on a return of 0.
            return dc_write(IcDev, 0, context) == 0;
        }

        public override bool Authentication(byte[] password)
        {
            // The key is loaded for mode 0, sector 0, its return code is ignored, and only the
            // authentication result decides the outcome.
            dc_load_key(IcDev, 0, 0, password);
            return dc_authentication(IcDev, 0, 0) == 0;
        }
    }
}
