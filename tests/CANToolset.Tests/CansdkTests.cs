/*
 * Calls CANSDK functions directly on a CAN2_FID handle that is opened for each test and closed in
 * Dispose. Transfer fills one reused block of up to 64 packets and points each packet's lpiResult
 * at its own int in unmanaged memory, so the driver's result for each packet can be read back
 * after CANTransfer. That memory is freed in Dispose.
 */
using System;
using System.Linq;
using CANSDK_managed;
using Xunit;

namespace CANToolset.Tests
{
    /// <summary>
    /// The CANSDK calls the programs do not use, as a caller uses them, on the cansdk stand-in.
    /// </summary>
    public unsafe class CansdkTests : IDisposable
    {
        readonly long start = Bus.Mark();
        readonly IntPtr can = CANSDK.CANOpenHandle(CANSDK.CAN2_FID);
        readonly int* results = (int*)System.Runtime.InteropServices.Marshal.AllocHGlobal(64 * sizeof(int));
        CANSDK.CAN_TRANSFER_BLOCK block = new CANSDK.CAN_TRANSFER_BLOCK { CANPackets = new CANSDK.CAN_PACKET[64] };

        public void Dispose()
        {
            CANSDK.CANCloseHandle(can);
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)results);
        }

        /// <summary>Transfers one packet a description: a write for an ID, or a read (null).</summary>
        int[] Transfer(params (uint? id, byte prio)[] packets)
        {
            // A packet with an ID writes from MB_SEND, and a null ID reads into MB_RECEIVE. More
            // than 64 packets would index past CANPackets and throw.
            block.iNumPackets = packets.Length;
            for (int i = 0; i < packets.Length; i++)
                block.CANPackets[i] = new CANSDK.CAN_PACKET
                {
                    ID = packets[i].id ?? 0, PRIO = packets[i].prio, lpiResult = results + i,
                    byIndex = packets[i].id.HasValue ? (byte)CANSDK.MB_SEND : CANSDK.MB_RECEIVE,
                    byRW = packets[i].id.HasValue ? CANSDK.CAN_RW_WRITE : CANSDK.CAN_RW_READ,
                };
            CANSDK.CANTransfer(can, ref block);
            return Enumerable.Range(0, packets.Length).Select(i => results[i]).ToArray();
        }

        [Fact]
        public void TheClockRateIsSetAndReadBack()
        {
            uint rate = 0;
            Assert.True(CANSDK.CANSetClockRate(can, 250000));
            // 300000 is refused, and the rate set before it stays.
            Assert.False(CANSDK.CANSetClockRate(can, 300000));
            Assert.True(CANSDK.CANGetClockRate(can, ref rate));
            Assert.Equal(250000u, rate);
        }

        [Fact]
        public void WithTlprioABlocksPacketsLeaveByPriority()
        {
            CANSDK.CANSetMode(can, CANSDK.MB_SEND, CANSDK.CAN_MODE.CAN_TX);
            Assert.True(CANSDK.CANEnableTLPRIO(can));
            // With TLPRIO on, the prio 5 packet leaves before the prio 1 packet (2, then 1); with
            // it off, packets leave in block order (3, then 4).
            Transfer((1, 1), (2, 5));
            Assert.True(CANSDK.CANDisableTLPRIO(can));
            Transfer((3, 1), (4, 5));
            Assert.Equal(new[] { "2", "1", "3", "4" }, Bus.Wait(start, 4).Select(l => l.Split(' ')[1]));
        }

        [Fact]
        public void TheStatusCountsWhatTheDeviceDid()
        {
            CANSDK.CANPrepareMB(can, CANSDK.MB_SEND, CANSDK.CAN_MODE.CAN_TX, CANSDK.CAN_FRAME_FORMAT.CAN_STANDARD, 0, 0);
            CANSDK.CANPrepareMB(can, CANSDK.MB_RECEIVE, CANSDK.CAN_MODE.CAN_RX, CANSDK.CAN_FRAME_FORMAT.CAN_STANDARD, 0, 0);
            var status = new CANSDK.CAN_STATUS();
            Bus.Put("125000 9 0 0 0 0 00 00 00 00 00 00 00 00");
            Ui.Pump(() => CANSDK.CANGetStatus(can, ref status) && status.ReceivedPackets == 1);
            // The write of ID 7 and the read that gets the buffered frame 9 both succeed; the
            // second read finds nothing and times out.
            Assert.Equal(new[] { CANSDK.CAN_NO_ERROR, CANSDK.CAN_NO_ERROR, CANSDK.CAN_ERR_TRANSFER_TIMEOUT }, Transfer((7, 0), (null, 0), (null, 0)));
            Assert.Equal(9u, block.CANPackets[1].ID);
            Assert.True(CANSDK.CANGetStatus(can, ref status));
            // LastControllerStatus holds the timeout code reinterpreted as uint, and one error is
            // counted.
            Assert.Equal(new uint[] { 1, 1, 1, 0, unchecked((uint)CANSDK.CAN_ERR_TRANSFER_TIMEOUT), 1 },
                new[] { status.ReceivedPackets, status.DeliveredPakets, status.GlobalMessageCount, status.MessagesDropped, status.LastControllerStatus, status.ErrorCounter });
        }

        [Fact]
        public void APacketListsItsEightBytesOrRemoteRequest()
        {
            var packet = new CANSDK.CAN_PACKET { count = 2, ID = 0x1a3, data_0 = 5, data_7 = 0xff };
            // After "Data:" and two spaces, the bytes print in hex without padding; a remote frame
            // prints Remote Request instead.
            Assert.Equal("Count: 2 ID: 0x1a3 Data:  0x5 0x0 0x0 0x0 0x0 0x0 0x0 0xff", packet.ToString());
            packet.frame = CANSDK.CAN_RTR_FORMAT.CAN_REMOTE;
            Assert.Equal("Count: 2 ID: 0x1a3 Remote Request", packet.ToString());
        }
    }
}
