using System;
using System.Diagnostics;
using System.IO;
using DeviceDriver;
using DeviceDriver.CommModule;
using Xunit;

namespace Tests
{
    /// <summary>The device drivers; the gateways answer from the stand-in Gateway.exe that scripts/servers.sh starts.</summary>
    [Collection("Session")]
    public class DeviceDriverTests
    {
        /// <summary>Reaches CommMgr's own escaping and frame search, which the serial link uses.</summary>
        private class FrameReader : CommMgr
        {
            public byte[] Escape(byte[] frame) { return Transfer(frame); }

            public Package Receive(byte[] wire)
            {
                Array.Copy(wire, 0, Buffer, endBufPos, wire.Length);
                endBufPos += wire.Length;
                return FindFrame();
            }
        }

        [Fact]
        public void CombinedPackageReadsBackByItsTypeByte()
        {
            byte[] frame = new CommitExPack { bSource = 5, CZType = 2 }.Combin();
            Assert.Equal(new byte[] { 0x7D, 0x21, 5, 2, 0x7E }, frame);

            Package pack = Package.GetPackageByBuffer(frame);
            Assert.IsType<CommitExPack>(pack);
            Assert.Equal(EPackageType.提交操作指令, pack.PackType);
            Assert.Equal(5, pack.bSource);
            Assert.Equal(2, pack.CZType);

            byte[] scan = { 0x7D, 0x20, 1, 1, (byte)'6', (byte)'9', (byte)'0', 0, 0x7E };
            SaoMaPack saoMa = Assert.IsType<SaoMaPack>(Package.GetPackageByBuffer(scan));
            Assert.Equal("690", saoMa.sBarCode);
            Assert.Null(Package.GetPackageByBuffer(new byte[] { 0x7D, 0x55, 1, 1, 0x7E }));
        }

        [Fact]
        public void FrameBytesAreEscapedAndRestored()
        {
            var reader = new FrameReader();
            byte[] reply = new YingDaExPack { bSource = 0x7D, CZType = 1, YDResult = 0x7E, DataContent = "\u007F" }.Combin();
            byte[] wire = reader.Escape(reply);
            Assert.Equal(new byte[] { 0x7D, 0x30, 0x7F, 0xFD, 1, 0x7F, 0xFE, 0x7F, 0xFF, 0x7E }, wire);

            // Noise before the frame is skipped; the frame comes back unescaped.
            byte[] received = new byte[wire.Length + 2];
            received[0] = 0x11;
            received[1] = 0x22;
            wire.CopyTo(received, 2);
            Package pack = reader.Receive(received);
            Assert.IsType<YingDaExPack>(pack);
            Assert.Equal(0x7D, pack.bSource);
            Assert.Equal(EPackageType.操作应答, pack.PackType);

            // A frame split across two reads is kept until its tail arrives.
            Assert.Null(reader.Receive(new byte[] { 0x11, 0x7D, 0x21 }));
            Assert.IsType<CommitExPack>(reader.Receive(new byte[] { 5, 2, 0x7E }));
        }

        [Fact]
        public void ScannedCodePaymentRefusesAZeroAmount()
        {
            string error;
            Assert.False(new SwiftpassInterface().Pay(0m, "1", "130000000000000000", DateTime.Now, out error));
            Assert.Equal("金额不能为0！", error);

            string shown;
            Assert.False(new FuioupassInterface().Pay("POS1", 0, "1", "130000000000000000", "cashier", out error, out shown));
            Assert.Equal("金额不能为0,或者最小金额小于分！", shown);
        }

        /// <summary>Above the password-free limit the gateway first answers "waiting for the payer"; Pay queries the order and counts it paid.</summary>
        [Fact]
        public void SwiftpassPaymentConfirmedByItsFollowUpQuery()
        {
            string error;
            Assert.True(new SwiftpassInterface().Pay(1888m, DateTime.Now.ToString("yyyyMMddHHmmssfff"), "134567890123456789", DateTime.Now, out error), error);
        }

        [Fact]
        public void FuiouPaymentIsAccepted()
        {
            string error, shown;
            Assert.True(new FuioupassInterface().Pay("POS 0001", 25, "1", "284567890123456789", "1001", out error, out shown), error);
            Assert.Equal("", shown);
            // Above the password-free limit the order is pending at first; the query at 5 seconds finds it paid.
            Assert.True(new FuioupassInterface().Pay("POS 0001", 1888, "1", "284567890123456789", "1001", out error, out shown), error);
            Assert.Equal("", shown);
        }

        /// <summary>The handheld terminal (stand-in out/handheld on the pseudo-terminal COM2) scans a barcode; CommProcessor answers with the goods from the store database.</summary>
        [Fact]
        public void HandheldPriceQueryIsAnsweredThroughCommProcessor()
        {
            Session.LoginCashier();
            Process handheld = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "handheld"), "COM2 1 price 6900000000011")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            Assert.Equal("COM2 ready", handheld.StandardOutput.ReadLine());
            CommProcessor processor = new CommProcessor();
            processor.Exec();
            string answer = handheld.StandardOutput.ReadLine();
            handheld.WaitForExit();
            processor.Stop();
            Assert.Equal("answer 1 1 1 产品名称:圆领T恤|单位:件|库存数量:|采购价:40.00|零售价:99.00|", answer);
        }
    }
}
