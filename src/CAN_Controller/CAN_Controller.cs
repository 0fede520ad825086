/*
 * Gives managed code one entry point to a CAN controller driver that is present either as a
 * single-device native library or as a dual-device one. The static constructor of CAN checks the
 * Windows directory once and records which library it found in singleCanExist. Every CAN method
 * except CanSetMonitorMode reads that flag and forwards its arguments unchanged to the matching
 * P/Invoke declaration in SingleCan or DualCan. Most operations come in two overloads: one without
 * a device number, which targets device 0 of the dual library, and one taking UseDevno, which the
 * single-device path ignores. Messages cross the native boundary either as the _CAN_MESSAGE_EXT
 * struct or field by field through the Evb2 variants.
 */
using System.Runtime.InteropServices;

namespace CAN_Controller {
    /// <summary>
    /// Static facade with no instance state. The only shared data is the flag chosen in the static
    /// constructor, so the choice of driver is made once per AppDomain and cannot change
    /// afterwards.
    /// </summary>
    public class CAN {
        /// <summary>
        /// Has no StructLayout attribute, so it gets the default sequential layout, and the field
        /// order here is the layout the native side reads and writes. Reordering, adding or
        /// retyping a field changes what every by-ref read, transmit and init-place call exchanges
        /// with the driver.
        /// </summary>
        public struct _CAN_MESSAGE_EXT {
            [MarshalAs(UnmanagedType.I4)] public int frametype;
            [MarshalAs(UnmanagedType.U4)] public uint id;
            /// <summary>
            /// Declared as int but marshalled as a 4-byte unsigned value. ToString treats 0 as a
            /// data frame and any other value as a remote request.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)] public int rtr;
            /// <summary>
            /// ToString uses this as the number of bytes to print from data, so it must not exceed
            /// the length of the data array.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)] public ushort length;
            public ushort place;
            [MarshalAs(UnmanagedType.U4)] public uint time_stamp;
            public uint ErrorStatus;
            /// <summary>
            /// Marshalled as an inline block of exactly 8 bytes inside the native struct, rather
            /// than as a pointer to a separate buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] data;
            public int count;

            /// <summary>
            /// Builds a one-line text form: count, id in lowercase hex without leading zeros, and
            /// the time stamp, followed by either the payload or a remote-request marker. For
            /// example, count 5, id 0x123, time_stamp 100, rtr 0, length 2 and data {0x01, 0xAB}
            /// give "Count: 5 ID: 0x123 Time Stamp: 100 Data:  0x1 0xab". The double space appears
            /// because " Data: " ends with a space and each byte adds its own leading space.
            /// </summary>
            public override string ToString() {
                string s = "Count: " + count + " ID: 0x" + id.ToString("x") + " Time Stamp: " + time_stamp;
                // A remote frame carries no payload, so the data bytes are printed only when rtr
                // is zero. With rtr set, length is never read here.
                if (rtr == 0) {
                    s += " Data: ";
                    // Indexes data directly for each i below length. If data is null, or length is
                    // greater than its size, this throws instead of truncating. A length of 0
                    // leaves just the " Data: " label.
                    for (int i = 0; i < length; i++)
                        s += " 0x" + data[i].ToString("x");
                }
                else s += " Remote Request";
                return s;
            }
        }

        /// <summary>
        /// The native library calls this with a raw pointer, not a marshalled struct, so the
        /// handler has to read the pointed-to memory itself. The caller must keep its own reference
        /// to the delegate it registers. Otherwise the garbage collector can reclaim it while the
        /// native side still holds the function pointer, because the marshaller keeps the delegate
        /// alive only for the duration of the registration call.
        /// </summary>
        public delegate void CallbackDelegate(System.IntPtr msg);

        /// <summary>
        /// True selects SingleCan and false selects DualCan. It is set once in the static
        /// constructor and only read after that.
        /// </summary>
        private static bool singleCanExist;

        /// <summary>
        /// Runs before the first use of CAN. If neither library file exists, the
        /// DllNotFoundException surfaces wrapped in a TypeInitializationException, and every later
        /// use of CAN in that AppDomain fails the same way.
        /// </summary>
        static CAN() {
            const string PathSDrv = @"\Windows\SingleCan.dll";
            const string PathDDrv = @"\Windows\DualCan.dll";

            // The single-device library is checked first, so when both files are present,
            // SingleCan wins and DualCan is used only by CanSetMonitorMode. The check looks at
            // fixed paths under \Windows, while the DllImport declarations name their libraries
            // without a path and rely on the loader's normal search.
            if (System.IO.File.Exists(PathSDrv)) singleCanExist = true;
            else if (System.IO.File.Exists(PathDDrv)) singleCanExist = false;
            else throw (new System.DllNotFoundException("No CAN Drv dll found"));
        }

        /// <summary>
        /// Shows the pattern every paired wrapper below follows. The overload without a device
        /// number passes device 0 to the dual library. The data argument is passed by ref, so the
        /// native side receives its address and may write to it.
        /// </summary>
        public static bool CanReset(ref int data) {
            if (singleCanExist) return SingleCan.CanReset(ref data);
            return DualCan.DCanReset(0, ref data);
        }

        /// <summary>
        /// On the single-device path, UseDevno is dropped without any check. A call with UseDevno 1
        /// then acts on the one device that library serves, and no error is reported.
        /// </summary>
        public static bool CanReset(int UseDevno, ref int data) {
            if (singleCanExist) return SingleCan.CanReset(ref data);
            return DualCan.DCanReset(UseDevno, ref data);
        }

        /// <summary>
        /// Registers the handler for incoming messages. Keep a reference to pFn for as long as it
        /// stays registered, because the native side keeps only a function pointer.
        /// </summary>
        public static bool CanRegisterCallback(CAN.CallbackDelegate pFn) {
            if (singleCanExist) return SingleCan.CanRegisterCallback(pFn);
            return DualCan.DCanRegisterCallback(0, pFn);
        }

        public static bool CanRegisterCallback(int UseDevno, CAN.CallbackDelegate pFn) {
            if (singleCanExist) return SingleCan.CanRegisterCallback(pFn);
            return DualCan.DCanRegisterCallback(UseDevno, pFn);
        }

        /// <summary>
        /// Uses the same delegate type as the message callback, so the handler again receives only
        /// an IntPtr and must interpret it on its own.
        /// </summary>
        public static bool CanRegisterErrorCallback(CAN.CallbackDelegate pFn) {
            if (singleCanExist) return SingleCan.CanRegisterErrorCallback(pFn);
            return DualCan.DCanRegisterErrorCallback(0, pFn);
        }

        public static bool CanRegisterErrorCallback(int UseDevno, CAN.CallbackDelegate pFn) {
            if (singleCanExist) return SingleCan.CanRegisterErrorCallback(pFn);
            return DualCan.DCanRegisterErrorCallback(UseDevno, pFn);
        }

        /// <summary>
        /// The result is the native call's return value. A Win32 BOOL is converted to bool, so any
        /// nonzero value becomes true.
        /// </summary>
        public static bool CanStartReceiveQueue() {
            if (singleCanExist) return SingleCan.CanStartReceiveQueue();
            return DualCan.DCanStartReceiveQueue(0);
        }

        public static bool CanStartReceiveQueue(int UseDevno) {
            if (singleCanExist) return SingleCan.CanStartReceiveQueue();
            return DualCan.DCanStartReceiveQueue(UseDevno);
        }

        /// <summary>
        /// The device number follows the same rule as the start call. Both calls have to target the
        /// same device in the dual case, or the intended device's queue stays running.
        /// </summary>
        public static bool CanStopReceiveQueue() {
            if (singleCanExist) return SingleCan.CanStopReceiveQueue();
            return DualCan.DCanStopReceiveQueue(0);
        }

        public static bool CanStopReceiveQueue(int UseDevno) {
            if (singleCanExist) return SingleCan.CanStopReceiveQueue();
            return DualCan.DCanStopReceiveQueue(UseDevno);
        }

        /// <summary>
        /// The struct is passed by ref, so the driver writes directly into the caller's copy. Its
        /// 8-byte data block is marshalled in and out together with the scalar fields.
        /// </summary>
        public static bool CanReadMessage(ref CAN._CAN_MESSAGE_EXT msg) {
            if (singleCanExist) return SingleCan.CanReadMessage(ref msg);
            return DualCan.DCanReadMessage(0, ref msg);
        }

        public static bool CanReadMessage(int UseDevno, ref CAN._CAN_MESSAGE_EXT msg) {
            if (singleCanExist) return SingleCan.CanReadMessage(ref msg);
            return DualCan.DCanReadMessage(UseDevno, ref msg);
        }

        /// <summary>
        /// place, descr and mask reach the native side unchanged. Their ranges and meaning are
        /// enforced there, not here.
        /// </summary>
        public static bool CanWriteDescriptor(int place, int descr, int mask) {
            if (singleCanExist) return SingleCan.CanWriteDescriptor(place, descr, mask);
            return DualCan.DCanWriteDescriptor(0, place, descr, mask);
        }

        public static bool CanWriteDescriptor(int UseDevno, int place, int descr, int mask) {
            if (singleCanExist) return SingleCan.CanWriteDescriptor(place, descr, mask);
            return DualCan.DCanWriteDescriptor(UseDevno, place, descr, mask);
        }

        /// <summary>
        /// descr is passed by ref so that the native side can write the value it read into the
        /// caller's variable.
        /// </summary>
        public static bool CanReadDescriptor(int place, ref int descr) {
            if (singleCanExist) return SingleCan.CanReadDescriptor(place, ref descr);
            return DualCan.DCanReadDescriptor(0, place, ref descr);
        }

        public static bool CanReadDescriptor(int UseDevno, int place, ref int descr) {
            if (singleCanExist) return SingleCan.CanReadDescriptor(place, ref descr);
            return DualCan.DCanReadDescriptor(UseDevno, place, ref descr);
        }

        /// <summary>
        /// baud is passed by ref, so the native side can write back to it as well as read from it.
        /// The caller should look at the variable after the call, not only at the bool result.
        /// </summary>
        public static bool CanSetBaudrate(ref int baud) {
            if (singleCanExist) return SingleCan.CanSetBaudrate(ref baud);
            return DualCan.DCanSetBaudrate(0, ref baud);
        }

        public static bool CanSetBaudrate(int UseDevno, ref int baud) {
            if (singleCanExist) return SingleCan.CanSetBaudrate(ref baud);
            return DualCan.DCanSetBaudrate(UseDevno, ref baud);
        }

        public static bool CanGetBaudrate(ref int baud) {
            if (singleCanExist) return SingleCan.CanGetBaudrate(ref baud);
            return DualCan.DCanGetBaudrate(0, ref baud);
        }

        public static bool CanGetBaudrate(int UseDevno, ref int baud) {
            if (singleCanExist) return SingleCan.CanGetBaudrate(ref baud);
            return DualCan.DCanGetBaudrate(UseDevno, ref baud);
        }

        /// <summary>
        /// Passes the address of status. Its value after the call is whatever the native side
        /// stored there.
        /// </summary>
        public static bool CanGetStatus(ref int status) {
            if (singleCanExist) return SingleCan.CanGetStatus(ref status);
            return DualCan.DCanGetStatus(0, ref status);
        }

        public static bool CanGetStatus(int UseDevno, ref int status) {
            if (singleCanExist) return SingleCan.CanGetStatus(ref status);
            return DualCan.DCanGetStatus(UseDevno, ref status);
        }

        /// <summary>
        /// Unlike most wrappers, this one returns the native int directly rather than a bool. In
        /// the dual case, it reports on device 0 only.
        /// </summary>
        public static int CanGetLastError() {
            if (singleCanExist) return SingleCan.CanGetLastError();
            return DualCan.DCanGetLastError(0);
        }

        public static int CanGetLastError(int UseDevno) {
            if (singleCanExist) return SingleCan.CanGetLastError();
            return DualCan.DCanGetLastError(UseDevno);
        }

        /// <summary>
        /// RegAdr and RegVal reach the native side unchanged.
        /// </summary>
        public static bool CanWriteRegister(int RegAdr, int RegVal) {
            if (singleCanExist) return SingleCan.CanWriteRegister(RegAdr, RegVal);
            return DualCan.DCanWriteRegister(0, RegAdr, RegVal);
        }

        public static bool CanWriteRegister(int UseDevno, int RegAdr, int RegVal) {
            if (singleCanExist) return SingleCan.CanWriteRegister(RegAdr, RegVal);
            return DualCan.DCanWriteRegister(UseDevno, RegAdr, RegVal);
        }

        /// <summary>
        /// RegVal is passed by ref so that the native side can return the register contents through
        /// it.
        /// </summary>
        public static bool CanReadRegister(int RegAdr, ref int RegVal) {
            if (singleCanExist) return SingleCan.CanReadRegister(RegAdr, ref RegVal);
            return DualCan.DCanReadRegister(0, RegAdr, ref RegVal);
        }

        public static bool CanReadRegister(int UseDevno, int RegAdr, ref int RegVal) {
            if (singleCanExist) return SingleCan.CanReadRegister(RegAdr, ref RegVal);
            return DualCan.DCanReadRegister(UseDevno, RegAdr, ref RegVal);
        }

        /// <summary>
        /// Takes the same struct as read and transmit, passed by ref, so any change the driver
        /// makes is visible in the caller's copy afterwards.
        /// </summary>
        public static bool CanInitMessagePlace(ref CAN._CAN_MESSAGE_EXT msg) {
            if (singleCanExist) return SingleCan.CanInitMessagePlace(ref msg);
            return DualCan.DCanInitMessagePlace(0, ref msg);
        }

        public static bool CanInitMessagePlace(int UseDevno, ref CAN._CAN_MESSAGE_EXT msg) {
            if (singleCanExist) return SingleCan.CanInitMessagePlace(ref msg);
            return DualCan.DCanInitMessagePlace(UseDevno, ref msg);
        }

        /// <summary>
        /// The whole struct, including its 8-byte data block, is marshalled to the driver by ref.
        /// </summary>
        public static bool CanTransmittMessage(ref CAN._CAN_MESSAGE_EXT msg) {
            if (singleCanExist) return SingleCan.CanTransmittMessage(ref msg);
            return DualCan.DCanTransmittMessage(0, ref msg);
        }

        public static bool CanTransmittMessage(int UseDevno, ref CAN._CAN_MESSAGE_EXT msg) {
            if (singleCanExist) return SingleCan.CanTransmittMessage(ref msg);
            return DualCan.DCanTransmittMessage(UseDevno, ref msg);
        }

        /// <summary>
        /// ulong is 64 bits in C#, so each timeout is passed to the native side as a 64-bit value.
        /// </summary>
        public static bool CanSetRxTxTimeouts(ulong rxtimeout, ulong txtimeout) {
            if (singleCanExist) return SingleCan.CanSetRxTxTimeouts(rxtimeout, txtimeout);
            return DualCan.DCanSetRxTxTimeouts(0, rxtimeout, txtimeout);
        }

        public static bool CanSetRxTxTimeouts(int UseDevno, ulong rxtimeout, ulong txtimeout) {
            if (singleCanExist) return SingleCan.CanSetRxTxTimeouts(rxtimeout, txtimeout);
            return DualCan.DCanSetRxTxTimeouts(UseDevno, rxtimeout, txtimeout);
        }

        /// <summary>
        /// Takes no arguments apart from the optional device number, and simply returns the native
        /// result.
        /// </summary>
        public static bool CanTriggerRWEvent() {
            if (singleCanExist) return SingleCan.CanTriggerRWEvent();
            return DualCan.DCanTriggerRWEvent(0);
        }

        public static bool CanTriggerRWEvent(int UseDevno) {
            if (singleCanExist) return SingleCan.CanTriggerRWEvent();
            return DualCan.DCanTriggerRWEvent(UseDevno);
        }

        /// <summary>
        /// Flat counterpart of CanReadMessage. Each header field and each of the eight payload
        /// bytes is a separate ref argument rather than a field of one struct, and the native int
        /// result is returned unchanged. Here time_stamp and ErrorStatus are signed ints, whereas
        /// the struct declares them as uint.
        /// </summary>
        public static int Evb2CanReadMessageEx(ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8) {
            if (singleCanExist) return SingleCan.Evb2CanReadMessageEx(ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
            return DualCan.Evb2DCanReadMessageEx(0, ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
        }

        public static int Evb2CanReadMessageEx(int UseDevno, ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8) {
            if (singleCanExist) return SingleCan.Evb2CanReadMessageEx(ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
            return DualCan.Evb2DCanReadMessageEx(UseDevno, ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
        }

        /// <summary>
        /// Takes the same flat argument list as Evb2CanReadMessageEx. Every field is passed by ref,
        /// including the ones the caller fills in for sending.
        /// </summary>
        public static int Evb2CanTransmittMessageEx(ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8) {
            if (singleCanExist) return SingleCan.Evb2CanTransmittMessageEx(ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
            return DualCan.Evb2DCanTransmittMessageEx(0, ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
        }

        public static int Evb2CanTransmittMessageEx(int UseDevno, ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8) {
            if (singleCanExist) return SingleCan.Evb2CanTransmittMessageEx(ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
            return DualCan.Evb2DCanTransmittMessageEx(UseDevno, ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
        }

        /// <summary>
        /// Flat-argument form of CanInitMessagePlace, routed the same way, with device 0 used on
        /// the dual path.
        /// </summary>
        public static int Evb2CanInitMessagePlaceEx(ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8) {
            if (singleCanExist) return SingleCan.Evb2CanInitMessagePlaceEx(ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
            return DualCan.Evb2DCanInitMessagePlaceEx(0, ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
        }

        public static int Evb2CanInitMessagePlaceEx(int UseDevno, ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8) {
            if (singleCanExist) return SingleCan.Evb2CanInitMessagePlaceEx(ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
            return DualCan.Evb2DCanInitMessagePlaceEx(UseDevno, ref frametype, ref Id, ref rtr, ref Length, ref time_stamp, ref ErrorStatus, ref B1, ref B2, ref B3, ref B4, ref B5, ref B6, ref B7, ref B8);
        }

        /// <summary>
        /// rx and tx are forwarded as plain ints. Which buffers get emptied is decided on the
        /// native side.
        /// </summary>
        public static bool CanEmptyBuffers(int rx, int tx) {
            if (singleCanExist) return SingleCan.CanEmptyBuffers(rx, tx);
            return DualCan.DCanEmptyBuffers(0, rx, tx);
        }

        public static bool CanEmptyBuffers(int UseDevno, int rx, int tx) {
            if (singleCanExist) return SingleCan.CanEmptyBuffers(rx, tx);
            return DualCan.DCanEmptyBuffers(UseDevno, rx, tx);
        }

        /// <summary>
        /// Prio256 reaches the native side unchanged. No range is checked here.
        /// </summary>
        public static bool CanSetCallbackPriority(int Prio256) {
            if (singleCanExist) return SingleCan.CanSetCallbackPriority(Prio256);
            return DualCan.DCanSetCallbackPriority(0, Prio256);
        }

        public static bool CanSetCallbackPriority(int UseDevno, int Prio256) {
            if (singleCanExist) return SingleCan.CanSetCallbackPriority(Prio256);
            return DualCan.DCanSetCallbackPriority(UseDevno, Prio256);
        }

        /// <summary>
        /// The only wrapper that does not check singleCanExist. It always goes to DualCan.dll with
        /// the given devno, so calling it loads that library even when the single-device path was
        /// chosen.
        /// </summary>
        public static bool CanSetMonitorMode(int devno, int mode) {
            return DualCan.DCanSetMonitorMode(devno, mode);
        }
    }

    /// <summary>
    /// P/Invoke declarations for the single-device library. P/Invoke resolves a library on the
    /// first call into it, so this DLL is needed only if the single path is actually taken. Each
    /// bool result is marshalled as a 4-byte Win32 BOOL.
    /// </summary>
    class SingleCan {
        [DllImport("SingleCan.dll", EntryPoint = "CanReset")] public static extern bool CanReset(ref int data);
        [DllImport("SingleCan.dll", EntryPoint = "CanSetBaudrate")] public static extern bool CanSetBaudrate(ref int baud);
        [DllImport("SingleCan.dll", EntryPoint = "CanGetBaudrate")] public static extern bool CanGetBaudrate(ref int baud);
        [DllImport("SingleCan.dll", EntryPoint = "CanWriteDescriptor")] public static extern bool CanWriteDescriptor(int place, int descr, int mask);
        [DllImport("SingleCan.dll", EntryPoint = "CanReadDescriptor")] public static extern bool CanReadDescriptor(int place, ref int descr);
        [DllImport("SingleCan.dll", EntryPoint = "CanSetRxTxTimeouts")] public static extern bool CanSetRxTxTimeouts(ulong rxtimeout, ulong txtimeout);
        /// <summary>
        /// A managed delegate passed here is marshalled as a native function pointer that stays
        /// valid only as long as the delegate is reachable.
        /// </summary>
        [DllImport("SingleCan.dll", EntryPoint = "CanRegisterCallback")] public static extern bool CanRegisterCallback(CAN.CallbackDelegate pFn);
        [DllImport("SingleCan.dll", EntryPoint = "CanRegisterErrorCallback")] public static extern bool CanRegisterErrorCallback(CAN.CallbackDelegate pFn);
        [DllImport("SingleCan.dll", EntryPoint = "CanStartReceiveQueue")] public static extern bool CanStartReceiveQueue();
        [DllImport("SingleCan.dll", EntryPoint = "CanStopReceiveQueue")] public static extern bool CanStopReceiveQueue();
        [DllImport("SingleCan.dll", EntryPoint = "CanReadMessage")] public static extern bool CanReadMessage(ref CAN._CAN_MESSAGE_EXT msg);
        [DllImport("SingleCan.dll", EntryPoint = "CanTransmittMessage")] public static extern bool CanTransmittMessage(ref CAN._CAN_MESSAGE_EXT msg);
        [DllImport("SingleCan.dll", EntryPoint = "CanGetStatus")] public static extern bool CanGetStatus(ref int status);
        [DllImport("SingleCan.dll", EntryPoint = "CanGetLastError")] public static extern int CanGetLastError();
        /// <summary>
        /// Returns int rather than bool, and takes each field and each of the eight data bytes by
        /// ref in the order the native export expects.
        /// </summary>
        [DllImport("SingleCan.dll", EntryPoint = "Evb2CanReadMessageEx")]
        public static extern int Evb2CanReadMessageEx(ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8);
        [DllImport("SingleCan.dll", EntryPoint = "Evb2CanTransmittMessageEx")]
        public static extern int Evb2CanTransmittMessageEx(ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8);
        [DllImport("SingleCan.dll", EntryPoint = "Evb2CanInitMessagePlaceEx")]
        public static extern int Evb2CanInitMessagePlaceEx(ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8);
        [DllImport("SingleCan.dll", EntryPoint = "CanReadRegister")] public static extern bool CanReadRegister(int RegAdr, ref int RegVal);
        [DllImport("SingleCan.dll", EntryPoint = "CanWriteRegister")] public static extern bool CanWriteRegister(int RegAdr, int RegVal);
        [DllImport("SingleCan.dll", EntryPoint = "CanInitMessagePlace")] public static extern bool CanInitMessagePlace(ref CAN._CAN_MESSAGE_EXT msg);
        [DllImport("SingleCan.dll", EntryPoint = "CanTriggerRWEvent")] public static extern bool CanTriggerRWEvent();
        [DllImport("SingleCan.dll", EntryPoint = "CanEmptyBuffers")] public static extern bool CanEmptyBuffers(int rx, int tx);
        [DllImport("SingleCan.dll", EntryPoint = "CanSetCallbackPriority")] public static extern bool CanSetCallbackPriority(int Prio256);
    }

    /// <summary>
    /// Mirrors SingleCan for the dual-device library, with a leading devno argument added to every
    /// export. Like SingleCan, this DLL is loaded only on the first call that goes to it.
    /// </summary>
    class DualCan {
        [DllImport("DualCan.dll", EntryPoint = "DCanReset")] public static extern bool DCanReset(int devno, ref int data);
        [DllImport("DualCan.dll", EntryPoint = "DCanSetBaudrate")] public static extern bool DCanSetBaudrate(int devno, ref int baud);
        [DllImport("DualCan.dll", EntryPoint = "DCanGetBaudrate")] public static extern bool DCanGetBaudrate(int devno, ref int baud);
        [DllImport("DualCan.dll", EntryPoint = "DCanWriteDescriptor")] public static extern bool DCanWriteDescriptor(int devno, int place, int descr, int mask);
        [DllImport("DualCan.dll", EntryPoint = "DCanReadDescriptor")] public static extern bool DCanReadDescriptor(int devno, int place, ref int descr);
        [DllImport("DualCan.dll", EntryPoint = "DCanSetRxTxTimeouts")] public static extern bool DCanSetRxTxTimeouts(int devno, ulong rxtimeout, ulong txtimeout);
        [DllImport("DualCan.dll", EntryPoint = "DCanRegisterCallback")] public static extern bool DCanRegisterCallback(int devno, CAN.CallbackDelegate pFn);
        [DllImport("DualCan.dll", EntryPoint = "DCanRegisterErrorCallback")] public static extern bool DCanRegisterErrorCallback(int devno, CAN.CallbackDelegate pFn);
        [DllImport("DualCan.dll", EntryPoint = "DCanStartReceiveQueue")] public static extern bool DCanStartReceiveQueue(int devno);
        [DllImport("DualCan.dll", EntryPoint = "DCanStopReceiveQueue")] public static extern bool DCanStopReceiveQueue(int devno);
        [DllImport("DualCan.dll", EntryPoint = "DCanReadMessage")] public static extern bool DCanReadMessage(int devno, ref CAN._CAN_MESSAGE_EXT msg);
        [DllImport("DualCan.dll", EntryPoint = "DCanTransmittMessage")] public static extern bool DCanTransmittMessage(int devno, ref CAN._CAN_MESSAGE_EXT msg);
        [DllImport("DualCan.dll", EntryPoint = "DCanGetStatus")] public static extern bool DCanGetStatus(int devno, ref int status);
        [DllImport("DualCan.dll", EntryPoint = "DCanGetLastError")] public static extern int DCanGetLastError(int devno);
        /// <summary>
        /// Same flat argument order as the single-device export, with devno placed first.
        /// </summary>
        [DllImport("DualCan.dll", EntryPoint = "Evb2DCanReadMessageEx")]
        public static extern int Evb2DCanReadMessageEx(int devno, ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8);
        [DllImport("DualCan.dll", EntryPoint = "Evb2DCanTransmittMessageEx")]
        public static extern int Evb2DCanTransmittMessageEx(int devno, ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8);
        [DllImport("DualCan.dll", EntryPoint = "Evb2DCanInitMessagePlaceEx")]
        public static extern int Evb2DCanInitMessagePlaceEx(int devno, ref int frametype, ref int Id, ref int rtr, ref int Length, ref int time_stamp, ref int ErrorStatus, ref byte B1, ref byte B2, ref byte B3, ref byte B4, ref byte B5, ref byte B6, ref byte B7, ref byte B8);
        [DllImport("DualCan.dll", EntryPoint = "DCanReadRegister")] public static extern bool DCanReadRegister(int devno, int RegAdr, ref int RegVal);
        [DllImport("DualCan.dll", EntryPoint = "DCanWriteRegister")] public static extern bool DCanWriteRegister(int devno, int RegAdr, int RegVal);
        [DllImport("DualCan.dll", EntryPoint = "DCanInitMessagePlace")] public static extern bool DCanInitMessagePlace(int devno, ref CAN._CAN_MESSAGE_EXT msg);
        [DllImport("DualCan.dll", EntryPoint = "DCanTriggerRWEvent")] public static extern bool DCanTriggerRWEvent(int devno);
        [DllImport("DualCan.dll", EntryPoint = "DCanEmptyBuffers")] public static extern bool DCanEmptyBuffers(int devno, int rx, int tx);
        [DllImport("DualCan.dll", EntryPoint = "DCanSetCallbackPriority")] public static extern bool DCanSetCallbackPriority(int devno, int Prio256);

        /// <summary>
        /// Has no counterpart in SingleCan. CAN.CanSetMonitorMode is therefore the only wrapper
        /// with no single-device branch.
        /// </summary>
        [DllImport("DualCan.dll", EntryPoint = "DCanSetMonitorMode")] public static extern bool DCanSetMonitorMode(int devno, int mode);
    }
}
