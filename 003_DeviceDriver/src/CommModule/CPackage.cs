/*
 * Frames device messages as bytes: a head byte, a data-type byte, a source byte, an operation-type
 * byte, a payload that depends on the type, and a tail byte. Package holds the shared header and
 * tail fields and does the framing in Parse and Combin, calling the virtual ParseDataContext and
 * CombinData hooks between header and tail. GetPackageByBuffer picks the subclass from the
 * data-type byte of a received buffer and parses it. Each subclass reports its fixed type through
 * GetPackType, and Combin writes that type in place of whatever bDataType held.
 */
using System;
using System.Text;
using System.IO;

namespace DeviceDriver.CommModule
{
    /// <summary>
    /// 数据包类，所有有具体意义的数据包须从本类继承
    /// </summary>    
    public abstract class Package
    {
        /// <summary>
        /// These start as the frame markers from CommMgr; Parse overwrites them with the bytes
        /// actually received.
        /// </summary>
        public byte wHead=CommMgr.FrameHead;
        public byte wTail=CommMgr.FrameTail;

        /// <summary>
        /// bDataType is the second frame byte and chooses the subclass in GetPackageByBuffer.
        /// CZType is the operation code that CProcessSheet uses to pick its sheet configuration,
        /// and bSource is the device address it uses to pick field defaults.
        /// </summary>
        public byte bDataType;
        public byte bSource;
        public byte CZType;

        /// <summary>
        /// 获取包类型
        /// </summary>
        /// <returns>返回包类型</returns>
        public abstract EPackageType GetPackType();

        /// <summary>
        /// 获取本包含义的包类型
        /// </summary>
        public EPackageType PackType
        {
            // This gives the data-type byte as received or last combined, while GetPackType gives
            // the subclass's fixed type; the two can differ until Combin copies one into the
            // other.
            get { return (EPackageType)bDataType; }
        }

        /// <summary>
        /// 从字节序列解析信息体
        /// </summary>
        /// <param name="buf">要解析的字节序列</param>
        public void Parse(byte[] buf)
        {
            // The four header bytes sit at offsets 0 to 3, so the payload hook starts at pos 4 and
            // must leave pos on the tail byte.
            int pos = 0;
            this.wHead = buf[pos++];
            this.bDataType = buf[pos++];
            this.bSource = buf[pos++];
            this.CZType = buf[pos++];
            ParseDataContext(buf, ref pos);
            this.wTail = buf[pos++];
           
        }

        /// <summary>
        /// 将数据组装成字节序列
        /// </summary>
        /// <returns>返回组装的字节序列</returns>
        public byte[] Combin()
        {
            this.bDataType = (byte)GetPackType();

            MemoryStream meStm = new MemoryStream();
            // BitConverter yields two bytes for the short and only the first one is written, so
            // the head and the tail each take a single byte in the frame.
            byte[] temp = BitConverter.GetBytes((short)wHead);
            meStm.Write(temp, 0, 1);
            meStm.WriteByte(this.bDataType);
            meStm.WriteByte(this.bSource);
            meStm.WriteByte(this.CZType);
            // The subclass payload goes between the header and the tail; the base hook writes
            // nothing.
            CombinData(meStm);
            temp = BitConverter.GetBytes((short)wTail);
            meStm.Write(temp, 0, 1);
            return meStm.ToArray();
        }

        /// <summary>
        /// 从指定位置开始解析数据信息
        /// </summary>
        /// <param name="buf">要解析的字节数组</param>
        /// <param name="pos">解析点位置</param>
        public virtual void ParseDataContext(byte[] buf, ref int pos) { }

        /// <summary>
        /// 从指定的内存段写出数据
        /// </summary>
        /// <param name="meStm">要写出的内存段</param>
        public virtual void CombinData(MemoryStream meStm) { }

        /// <summary>
        /// 将指定的族节序列转化成数据包
        /// </summary>
        /// <param name="buf">要转换成数据包的字节序列</param>
        /// <returns>返回对应的数据包</returns>
        public static Package GetPackageByBuffer(byte[] buf)
        {
            if (buf.Length < 1) return null;
            Package pack = null;
            // The second byte is the data type. An unknown type leaves pack null, so null is
            // returned and nothing is parsed.
            switch (buf[1])
            {
                case (byte)EPackageType.扫码指令:
                    pack = new SaoMaPack();
                    Console.WriteLine("recv SaoMaPack");
                    break;
                case (byte)EPackageType.提交操作指令:
                    pack = new CommitExPack();
                    Console.WriteLine("recv CommitExPack");
                    break;
                case (byte)EPackageType.操作确认指令:
                    pack = new ConfirmPack();
                    Console.WriteLine("recv ConfirmPack");
                    break;
                case (byte)EPackageType.操作应答:
                    pack = new YingDaExPack();
                    break;
                default:
                    break;
            }
            if (pack != null)
                pack.Parse(buf);
            return pack;

        }
    }

    /// <summary>
    /// 扫码数据包
    /// </summary>	
    public class SaoMaPack : Package
    {
        /// <summary>
        /// 条码内容
        /// </summary>
        public string sBarCode;

        public override void ParseDataContext(byte[] buf, ref int pos)
        {
            base.ParseDataContext(buf, ref pos);
            // After the header, pos is 4, and everything up to the last two bytes is decoded with
            // the system's default code page; for example, a 12-byte buffer gives bytes 4 to 9.
            // pos then moves on by the decoded string's length, and Parse reads the tail from
            // there.
            sBarCode = Encoding.Default.GetString(buf, pos, buf.Length - pos - 2);
            pos = pos + sBarCode.Length;
        }

        public override EPackageType GetPackType()
        {
            return EPackageType.扫码指令;
        }
    }

    /// <summary>
    /// 提交操作数据包
    /// </summary>
    public class CommitExPack : Package
    {
        /// <summary>
        /// This package carries no payload, so only the header and the tail are read and written.
        /// </summary>
        public override void ParseDataContext(byte[] buf, ref int pos)
        {
            base.ParseDataContext(buf, ref pos);
        }

        public override EPackageType GetPackType()
        {
            return EPackageType.提交操作指令;
        }

        public override void CombinData(System.IO.MemoryStream meStm)
        {
            base.CombinData(meStm);
        }
    }

    /// <summary>
    /// 确认操作数据包
    /// </summary>
    public class ConfirmPack : Package
    {
        public override void ParseDataContext(byte[] buf, ref int pos)
        {
            base.ParseDataContext(buf, ref pos);
        }

        public override EPackageType GetPackType()
        {
            return EPackageType.操作确认指令;
        }
    }

    /// <summary>
    /// 反馈的数据包对象
    /// </summary>	
    public class YingDaExPack : Package
    {
        /// <summary>
        /// The result byte and the reply text are written after the header by CombinData;
        /// CProcessSheet sets both before sending.
        /// </summary>
        public byte YDResult;
        public string DataContent;



        /// <summary>
        /// No payload is parsed, so YDResult and DataContent stay unset on a received reply.
        /// </summary>
        public override void ParseDataContext(byte[] buf, ref int pos)
        {
            base.ParseDataContext(buf, ref pos);
        }

        public override EPackageType GetPackType()
        {
            return EPackageType.操作应答;
        }

        public override void CombinData(System.IO.MemoryStream meStm)
        {
            base.CombinData(meStm);
            meStm.WriteByte(this.YDResult);
            // DataContent must not be null, since Encoding.GetBytes throws on a null string. The
            // text has no length prefix and runs up to the tail byte.
            byte[] data =Encoding.Default.GetBytes(this.DataContent); 
            meStm.Write(data, 0, data.Length);          
        }
    }
}
