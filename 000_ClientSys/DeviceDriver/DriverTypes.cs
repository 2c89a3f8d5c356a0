namespace DeviceDriver
{
    /// <summary>
    /// The transactions of the Allinpay payment terminal (codes in AllinpayInterface.GetTransValus).
    /// </summary>
    public enum AllinpayTransType
    {
        签到,
        银联支付,
        银联支付撤销,
        银联支付退货,
        微信支付,
        微信支付撤销,
        微信支付退货,
        支付宝支付,
        支付宝支付撤销,
        支付宝支付退货,
        批结上送
    }
}

namespace DeviceDriver.CommModule
{
    /// <summary>
    /// The type byte of a handheld terminal's frame (the second byte, read by Package.GetPackageByBuffer).
    /// </summary>
    public enum EPackageType : byte
    {
        扫码指令 = 0x20,
        提交操作指令 = 0x21,
        操作确认指令 = 0x22,
        操作应答 = 0x30
    }

    /// <summary>A whole package received from the terminal.</summary>
    public delegate void RecvPackageEventHandler(Package pack);

    /// <summary>Raw frame bytes going out (isSend) or coming in, for tracing.</summary>
    public delegate void CommDataEventHandler(bool isSend, byte[] data);
}
