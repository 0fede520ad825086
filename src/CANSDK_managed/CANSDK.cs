using System;


using System.Linq;







using System.Runtime.InteropServices;




namespace CANSDK_managed

{
    /// <summary>

    /// Class which encapsulates calls to the NativeAPI

    /// </summary>

    public class CANSDK

    {

        public const int CAN_NO_ERROR = 0;       // no error

        public const int CAN_ERR_MOPS_CREATE = -1;    // driver failed to create MOPS overlap buffer

        public const int CAN_ERR_PA_VA_MISSING = -2;    // cannot create VA<->PA mappings

        public const int CAN_ERR_EOPS_CREATE = -3;    // driver failed to create EOPS buffers

        public const int CAN_ERR_IRQ_SYSINTR_MISSING = -4;    // no valid IRQ and SYSINTR values specified

        public const int CAN_ERR_INT_INIT = -5;   // driver failed to initialize interrupts

        public const int CAN_ERR_WORKER_THREAD = -6;     // driver failed to create worker thread                  

        public const int CAN_ERR_NO_ACK_ISSUED = -7;     // transfer received no ack from another CAN node     

        public const int CAN_ERR_NULL_BUF = -8;      // null buffer passed in to API functions

        public const int CAN_ERR_INVALID_BUFSIZE = -9;       // invalid buffer

        public const int CAN_ERR_NULL_LPIRESULT = -10;          // null lpiResult parameter

        public const int CAN_ERR_CLOCK_FAILURE = -11;        // clock frequency too low

        public const int CAN_ERR_TRANSFER_TIMEOUT = -12;      // transfer timeout expired

        public const int CAN_ERR_ARBITRATION_LOST = -13;      // lost out in arbitration bid

        /// <summary>
        /// The note 2 = TX, 3 = RX describes detail values reported with this error, not values of
        /// this constant.
        /// </summary>
        public const int CAN_ERR_TRANSFER_ERR = -14;     // other transfer errors (2 = TX, 3 = RX)

        public const int CAN_ERR_BIT0 = -15;     // recessive bit when expecting dominate bit  

        public const int CAN_ERR_BIT1 = -16;     // dominate bit when expecting recessive bit  

        public const int CAN_ERR_ACK = -17;      // missing expected ACK from receiver

        public const int CAN_ERR_CRC = -18;      // CRC error

        public const int CAN_ERR_FRM = -19;      // format error

        public const int CAN_ERR_STF = -20;      // stuffing error

        /// <summary>
        /// Values for CAN_PACKET.byRW.
        /// </summary>
        public const byte CAN_RW_WRITE = 0;

        public const byte CAN_RW_READ = 1;



        public enum CAN_FRAME_FORMAT

        {

            CAN_STANDARD = 0,

            CAN_EXTENDED

        }



        public enum CAN_MODE

        {

            CAN_TX = 0,

            CAN_RX

        }



        public enum CAN_RTR_FORMAT

        {

            CAN_DATA = 0,

            CAN_REMOTE

        }



        /// <summary>
        /// MB_SEND is uint while MB_RECEIVE is byte, so the two are not interchangeable at call
        /// sites that expect one exact type.
        /// </summary>
        public const uint MB_SEND = 2;

        public const byte MB_RECEIVE = 1;



        /// <summary>
        /// Device names passed to CANOpenHandle; the trailing colon is part of the name.
        /// </summary>
        public const string CAN1_FID = "CAN1:";         // Device handle for CAN1 (FID)

        public const string CAN2_FID = "CAN2:";         // Device handle for CAN2 (FID)



        // Event Names

        public const string READ_EVENTNAME = "CanMessageReceived";

        public const string TRANMSMIT_EVENTNAME = "CanMessageTransmitted";

        public const string STATUS_EVENTNAME = "CanStatus";



        /// <summary>
        /// The names ending in 2 are the counterparts of the event names above for the second
        /// device.
        /// </summary>
        public const string READ_EVENTNAME2 = "CanMessageReceived2";

        public const string TRANMSMIT_EVENTNAME2 = "CanMessageTransmitted2";

        public const string STATUS_EVENTNAME2 = "CanStatus2";



        // Packet Type

        public struct PACKETTYPE

        {

            /// <summary>
            /// Without a StructLayout attribute a C# struct defaults to sequential layout, so
            /// fields marshal in declaration order.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]

            public uint packets;

            public uint id;



            [MarshalAs(UnmanagedType.I4)]

            public int len;

            /// <summary>
            /// data must hold exactly 8 bytes when marshalled; a null or shorter array fails at the
            /// call.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]

            public byte[] data;

        }



        /// <summary>
        /// Unicode marshalling sends the device name as a wide string, e.g. CAN1_FID "CAN1:". The
        /// returned handle is used by every other call and is released with CANCloseHandle.
        /// </summary>
        [DllImport("cansdk.dll", CharSet = CharSet.Unicode)]

        public static extern IntPtr CANOpenHandle(string lpDevName);



        /// <summary>

        /// API function to set the specified CAN clock rate

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <param name="wClkRate">clock rate</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANSetClockRate(IntPtr hCAN, uint wClkRate);



        /// <summary>

        /// API function to get the current CAN clock rate

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <param name="pwClkRate">pointer to clock rate to be retrieved</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANGetClockRate(IntPtr hCAN, ref uint pwClkRate);



        /// <summary>

        /// API function to set the specificed message box mode

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <param name="index">message box index to be changed</param>

        /// <param name="mode">mode to be set</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANSetMode(IntPtr hCAN, uint index, CAN_MODE mode);



        /// <summary>

        /// API function to send a CAN packet

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <param name="pCANTransferBlock">pointer to transfer structure containing packet to send</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANTransfer(IntPtr hCAN, ref CAN_TRANSFER_BLOCK pCANTransferBlock);



        /// <summary>

        /// API function to set the specefic message box mask

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <param name="index">message box index to be changed</param>

        /// <param name="format">frame format - standard or extended</param>

        /// <param name="mask">mask for receiving CAN packets</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANSetMask(IntPtr hCAN, uint index, CAN_FRAME_FORMAT format, uint mask);



        /// <summary>

        /// API function to set the specific message box ID<br></br>

        /// This value is placed in every outgoing CAN packet implicitly<br></br>

        /// The value will also fall into this message box's receive window

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <param name="index">message box index to be changed</param>

        /// <param name="format">frame format - standard or extended</param>

        /// <param name="id">message id to be set</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANSetID(IntPtr hCAN, uint index, CAN_FRAME_FORMAT format, uint id);



        /// <summary>

        /// Frees a CAN device handle

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANCloseHandle(IntPtr hCAN);



        /// <summary>

        /// API function to reset all message box states

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANReset(IntPtr hCAN);



        /// <summary>

        /// API function to enable message box priority mechanism

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANEnableTLPRIO(IntPtr hCAN);



        /// <summary>

        /// API function to disable the message box priority mechanism

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANDisableTLPRIO(IntPtr hCAN);



        /// <summary>

        /// API function to set a single message box state

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <param name="index">message box index to be changed</param>

        /// <param name="mode">mode to be set</param>

        /// <param name="frameformat">frame format - standard or extended</param>

        /// <param name="id">message id to be set</param>

        /// <param name="AcceptMask">mask for receiving CAN packets</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANPrepareMB(IntPtr hCAN, uint index, CAN_MODE mode, CAN_FRAME_FORMAT frameformat, uint id, uint AcceptMask);



        /// <summary>

        /// API function to read state and statistics of a CAN device

        /// </summary>

        /// <param name="hCAN">CAN device handle</param>

        /// <param name="pwCanStatus">CAN status structure to be set</param>

        /// <returns>True if successfull</returns>

        [DllImport("cansdk.dll")]

        public static extern bool CANGetStatus(IntPtr hCAN, ref CAN_STATUS pwCanStatus);



        /// <summary>
        /// Explicit offsets mirror the native packet layout byte for byte; moving or resizing a
        /// field shifts every later field the driver reads. With count at 44 the struct spans 48
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]

        public struct CAN_PACKET

        {

            [FieldOffset(0)]            // 32 bit identifier for CAN packet

            [MarshalAs(UnmanagedType.U4)]

            public uint ID;



            [FieldOffset(4)]            // Length of the packet data

            [MarshalAs(UnmanagedType.U2)]

            public ushort wLen;



            [FieldOffset(6)]            // Message box index

            [MarshalAs(UnmanagedType.U1)]

            public byte byIndex;



            [FieldOffset(7)]            // Read or write flag (CAN_RW_WRITE / CAN_RW_READ)

            public byte byRW;



            /// <summary>
            /// Enum marshalled as a 4-byte int, so it fills offsets 8 to 11 and frame starts at 12.
            /// </summary>
            [FieldOffset(8)]            // Frame format - standard or extended

            [MarshalAs(UnmanagedType.I4)]

            public CAN_FRAME_FORMAT fromat;



            [FieldOffset(12)]

            public CAN_RTR_FORMAT frame;



            /// <summary>
            /// Two bytes at 16 to 17, then PRIO at 18; offset 19 is padding before the 4-byte
            /// AcceptMask at 20.
            /// </summary>
            [FieldOffset(16)]               // Timestamp used for hardware timing synch

            [MarshalAs(UnmanagedType.U2)]

            public ushort timestamp;



            [FieldOffset(18)]             // Storage of priority level

            [MarshalAs(UnmanagedType.U1)]

            public byte PRIO;



            [FieldOffset(20)]             // Acceptance mask info

            [MarshalAs(UnmanagedType.U4)]

            public uint AcceptMask;



            /// <summary>
            /// Pointer field: the struct can only be built in an unsafe context, and the int it
            /// points to must stay pinned until the native call has written the result. On a 32-bit
            /// process the pointer fills offsets 24 to 27; a 64-bit pointer would overlap iTimeout
            /// at 28.
            /// </summary>
            [FieldOffset(24)]             // Result of last transmissions

            [MarshalAs(UnmanagedType.I4)]

            unsafe public int* lpiResult;



            [FieldOffset(28)]             // Bus timeout value if bus hogged by higher priority messages

            [MarshalAs(UnmanagedType.U4)]

            public uint iTimeout;



            [FieldOffset(32)]             // Status of CAN Interface Controller

            [MarshalAs(UnmanagedType.U4)]

            public uint status;



            /// <summary>
            /// The eight payload bytes are separate fields at 36 to 43 rather than an array, which
            /// keeps the struct blittable inside the explicit layout.
            /// </summary>
            [FieldOffset(36)]             // Up to 8 bytes of data

            [MarshalAs(UnmanagedType.U1)]

            public byte data_0;



            [FieldOffset(37)]

            public byte data_1;



            [FieldOffset(38)]

            public byte data_2;



            [FieldOffset(39)]

            public byte data_3;



            [FieldOffset(40)]

            public byte data_4;



            [FieldOffset(41)]

            public byte data_5;



            [FieldOffset(42)]

            public byte data_6;



            [FieldOffset(43)]

            public byte data_7;



            [FieldOffset(44)]            // Global ID

            [MarshalAs(UnmanagedType.I4)]

            public int count;



            /// <summary>



            /// Overridden to string method providing a custom string representation of the

            /// CAN packet data.



            /// </summary>



            /// <returns>Human readable string representation of the packet</returns>

            public override string ToString()

            {



                // ID is printed in lowercase hex without padding, e.g. 0x1a3.
                string tString = "Count: " + count.ToString() + " ID: 0x" + ID.ToString("x");



                // Remote frames carry no payload, so data bytes are listed only for data frames.
                if (frame == CAN_RTR_FORMAT.CAN_DATA)

                {

                    tString += " Data: ";

                    // Every one of the eight bytes is printed whatever the packet length, and
                    // without zero padding, so 0x5 and 0x0 appear as single digits.
                    tString += " 0x" + data_0.ToString("x");

                    tString += " 0x" + data_1.ToString("x");

                    tString += " 0x" + data_2.ToString("x");

                    tString += " 0x" + data_3.ToString("x");

                    tString += " 0x" + data_4.ToString("x");

                    tString += " 0x" + data_5.ToString("x");

                    tString += " 0x" + data_6.ToString("x");

                    tString += " 0x" + data_7.ToString("x");

                }

                else

                {

                    tString += " Remote Request";

                }



                return tString;

            }

        }



        /// <summary>

        /// Structure which specifies the status of the can device

        /// </summary>

        [StructLayout(LayoutKind.Explicit)]

        public struct CAN_STATUS

        {

            [FieldOffset(0)]

            [MarshalAs(UnmanagedType.U4)]

            public uint ReceivedPackets;



            [FieldOffset(4)]

            [MarshalAs(UnmanagedType.U4)]

            public uint DeliveredPakets;



            [FieldOffset(8)]

            [MarshalAs(UnmanagedType.U4)]

            public uint GlobalMessageCount;



            [FieldOffset(12)]

            [MarshalAs(UnmanagedType.U4)]

            public uint MessagesDropped;



            [FieldOffset(16)]

            [MarshalAs(UnmanagedType.U4)]

            public uint LastControllerStatus;



            [FieldOffset(20)]

            [MarshalAs(UnmanagedType.U4)]

            public uint ErrorCounter;

        }



        /// <summary>

        /// Structure containing CAN packet information to send to the CAN device

        /// </summary>
        /// <remarks>
        /// Sequential, as the native block is laid out: the packets follow the count at the packet
        /// alignment, offset 4 in a 32-bit process and 8 in a 64-bit one, where an explicit offset
        /// of 4 for the array would not load.
        /// </remarks>
        [StructLayout(LayoutKind.Sequential)]

        public struct CAN_TRANSFER_BLOCK

        {

            /// <summary>
            /// Count of valid entries in CANPackets, so it should stay between 0 and 64; the array
            /// always carries 64 slots whatever this holds.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]            // Number of CAN Packets to send

            public int iNumPackets;



            /// <summary>
            /// Inline array of exactly 64 packets; a managed array of any other length fails to
            /// marshal, so allocate new CAN_PACKET[64] even when iNumPackets is smaller. Only the
            /// first iNumPackets entries are meant to be sent.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]            // CAN Packets to transfer

            public CAN_PACKET[] CANPackets;

        }

    }

}
