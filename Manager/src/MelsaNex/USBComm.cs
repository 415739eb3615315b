/*
 * Talks to an LPG injection ECU through a CAN-to-USB converter. P/Invoke declarations reach the
 * ZCAN4USB and FTD2XX native libraries. The static MimerelKernel builds 8-byte command frames,
 * sends them on interface 0, device 0, and reads replies into a 16-byte buffer whose bytes 5 to 14
 * appear as PAGE0 to PAGE9. Most commands go out on CAN ID 1539 with two command bytes at
 * tx_buffer[6] and [7], and each reply is accepted only after its tag bytes and echoed index are
 * checked. Map and set parameter transfers open with 200,101 or 200,102, and reads close with
 * 200,103. Kernel state is static and shared: buffers, parameter tables, live sensor readings and
 * the ECU version. ReadConfiguration sets the version, and later set reads and status checksums
 * depend on it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelsaNex
{
    /// <summary>
    /// Cnn bus probe usb converter unit delete,reset,sending and reading functions.
    /// </summary>
    public class USBComm
    {
        #region FTD2XX Import Functions
        /// <summary>
        /// Reports which converter the ZCAN4USB library currently has. Each read of currentDevice
        /// calls the native get_CurrentConverter entry and casts its Int16 to CanUSBDevices. A code
        /// outside 0 to 2 therefore comes back as an unnamed enum value rather than as an error.
        /// </summary>
        internal sealed class CAN4USB
        {
            public enum CanUSBDevices
            {
                NoCanDevice = 0,
                Mbe = 1,
                Mimerel = 2
            }
            public static CanUSBDevices currentDevice
            {
                get
                {
                    return (CanUSBDevices)ZCANUSB.GetCurrentConverter();
                }
            }
        }
        /// <summary>
        /// Holds constants and native entry points of the FTD2XX USB driver library. Every import
        /// after the open calls takes the device handle as a UInt32. FT_Open and FT_OpenEx hand
        /// that handle back through their ref parameter.
        /// </summary>
        internal class FTD2XX
        {
            #region Baud Rates
            public const UInt32 FT_BAUD_300     = 300;
            public const UInt32 FT_BAUD_600     = 600;
            public const UInt32 FT_BAUD_1200    = 1200;
            public const UInt32 FT_BAUD_2400    = 2400;
            public const UInt32 FT_BAUD_4800    = 4800;
            public const UInt32 FT_BAUD_9600    = 9600;
            public const UInt32 FT_BAUD_14400   = 14400;
            public const UInt32 FT_BAUD_19200   = 19200;
            public const UInt32 FT_BAUD_38400   = 38400;
            public const UInt32 FT_BAUD_57600   = 57600;
            public const UInt32 FT_BAUD_115200  = 115200;
            public const UInt32 FT_BAUD_230400  = 230400;
            public const UInt32 FT_BAUD_460800  = 460800;
            public const UInt32 FT_BAUD_921600  = 921600;
            #endregion Baud Rates
            #region Open Flags
            /// <summary>
            /// The three list flags occupy bits 31, 30 and 29 and do not overlap, so any of them
            /// can be OR-ed together or with a small numeric value in the same word.
            /// </summary>
            public const UInt32 FT_LIST_NUMBER_ONLY  = 0x80000000;
            public const UInt32 FT_LIST_BY_INDEX     = 0x40000000;
            public const UInt32 FT_LIST_ALL          = 0x20000000;
            #endregion Open Flags
            #region FT Function Flags
            public const UInt32 FT_OPEN_BY_SERIAL_NUMBER    = 1;
            public const UInt32 FT_OPEN_BY_DESCRIPTION      = 2;
            public const byte FT_BITS_8      = 8;
            public const byte FT_BITS_7      = 7;
            public const byte FT_BITS_6      = 6;
            public const byte FT_BITS_5      = 5;
            public const byte FT_STOP_BITS_1 = 0;
            public const byte FT_STOP_BITS_1_5 = 1;
            public const byte FT_STOP_BITS_2 = 2;
            public const byte FT_PARITY_NONE = 0;
            public const byte FT_PARITY_ODD = 1;
            public const byte FT_PARITY_EVEN = 2;
            public const byte FT_PARITY_MARK = 3;
            public const byte FT_PARITY_SPACE = 4;
            /// <summary>
            /// Each flow-control option is a separate bit in the upper byte of a 16-bit word, and
            /// FT_FLOW_NONE clears them all.
            /// </summary>
            public const UInt16 FT_FLOW_NONE = 0x0000;
            public const UInt16 FT_FLOW_RTS_CTS = 0x0100;
            public const UInt16 FT_FLOW_DTR_DSR = 0x0200;
            public const UInt16 FT_FLOW_XON_XOFF = 0x0400;
            public const byte FT_PURGE_RX = 1;
            public const byte FT_PURGE_TX = 2;
            public const UInt32 FT_EVENT_RXCHAR = 1;
            public const UInt32 FT_EVENT_MODEM_STATUS = 2;
            #endregion FT Function Flags
            #region FT Function Status Code
            /// <summary>
            /// Members are numbered from 0 in declaration order, so FT_OK is 0 and FT_OTHER_ERROR
            /// is 17. The imports below return this enum directly as the native status.
            /// </summary>
            enum FT_STATUS
            {
                FT_OK,
                FT_INVALID_HANDLE,
                FT_DEVICE_NOT_FOUND,
                FT_DEVICE_NOT_OPENED,
                FT_IO_ERROR,
                FT_INSUFFICIENT_RESOURCES,
                FT_INVALID_PARAMETER,
                FT_INVALID_BAUD_RATE,
                FT_DEVICE_NOT_OPENED_FOR_ERASE,
                FT_DEVICE_NOT_OPENED_FOR_WRITE,
                FT_FAILED_TO_WRITE_DEVICE,
                FT_EEPROM_READ_FAILED,
                FT_EEPROM_WRITE_FAILED,
                FT_EEPROM_ERASE_FAILED,
                FT_EEPROM_NOT_PRESENT,
                FT_EEPROM_NOT_PROGRAMMED,
                FT_INVALID_ARGS,
                FT_OTHER_ERROR
            }
            #endregion FT Function Status Code
            /// <summary>
            /// The two FT_ListDevices overloads differ only in the first argument. A caller can
            /// pass either a pointer or a plain 32-bit number in that slot, and the flags word says
            /// how it is used.
            /// </summary>
            [DllImport("FTD2XX.dll")]
            static extern unsafe FT_STATUS FT_ListDevices(
                                    void* pvArg1,
                                    void* pvArg2,
                                    UInt32 dwFlags
            );
            [DllImport("FTD2XX.dll")]
            static extern unsafe FT_STATUS FT_ListDevices(
                                    UInt32 pvArg1,
                                    void* pvArg2,
                                    UInt32 dwFlags
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_Open(
                                    UInt32 uiPort,
                                    ref UInt32 ftHandle
            );
            [DllImport("FTD2XX.dll")]
            static extern unsafe FT_STATUS FT_OpenEx(
                                    void* pvArg1,
                                    UInt32 dwFlags,
                                    ref UInt32 ftHandle
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_Close(
                                    UInt32 ftHandle
            );
            [DllImport("FTD2XX.dll")]
            static extern unsafe FT_STATUS FT_Read(
                                    UInt32 ftHandle,
                                    void* lpBuffer,
                                    UInt32 dwBytesToRead,
                                    ref UInt32 lpdwBytesReturned
            );
            [DllImport("FTD2XX.dll")]
            static extern unsafe FT_STATUS FT_Write(
                                    UInt32 ftHandle,
                                    void* lpBuffer,
                                    UInt32 dwBytesToRead,
                                    ref UInt32   lpdwBytesWritten
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetBaudRate(
                                    UInt32 ftHandle,
                                    UInt32 dwBaudRate
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetDataCharacteristics(
                                    UInt32 ftHandle,
                                    byte uWordLength,
                                    byte uStopBits,
                                    byte uParity
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetFlowControl(
                                    UInt32 ftHandle,
                                    char usFlowControl,
                                    byte uXon,
                                    byte uXoff
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetDtr(
                                    UInt32 ftHandle
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_ClrDtr(
                                    UInt32 ftHandle
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetRts(
                                    UInt32 ftHandle
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_ClrRts(
                                    UInt32 ftHandle
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_GetModemStatus(
                                    UInt32 ftHandle,
                                    ref UInt32 lpdwModemStatus
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetChars(
                                    UInt32 ftHandle,
                                    byte uEventCh,
                                    byte uEventChEn,
                                    byte uErrorCh,
                                    byte uErrorChEn
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_Purge(
                                    UInt32 ftHandle,
                                    UInt32 dwMask
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetTimeouts(
                                    UInt32 ftHandle,
                                    UInt32 dwReadTimeout,
                                    UInt32 dwWriteTimeout
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_GetQueueStatus(
                                    UInt32 ftHandle,
                                    ref UInt32 lpdwAmountInRxQueue
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetBreakOn(
                                    UInt32 ftHandle
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetBreakOff(
                                    UInt32 ftHandle
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_GetStatus(
                                    UInt32 ftHandle,
                                    ref UInt32 lpdwAmountInRxQueue,
                                    ref UInt32 lpdwAmountInTxQueue,
                                    ref UInt32 lpdwEventStatus
            );
            [DllImport("FTD2XX.dll")]
            static extern unsafe FT_STATUS FT_SetEventNotification(
                                    UInt32 ftHandle,
                                    UInt32 dwEventMask,
                                    void* pvArg
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_ResetDevice(
                                    UInt32 ftHandle
            );

            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetDivisor(
                                    UInt32 ftHandle,
                                    char usDivisor
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_GetLatencyTimer(
                                    UInt32 ftHandle,
                                    ref byte pucTimer
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetLatencyTimer(
                                    UInt32 ftHandle,
                                    byte ucTimer
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_GetBitMode(
                                    UInt32 ftHandle,
                                    ref byte pucMode
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetBitMode(
                                    UInt32 ftHandle,
                                    byte ucMask,
                                    byte ucEnable
            );
            [DllImport("FTD2XX.dll")]
            static extern FT_STATUS FT_SetUSBParameters(
                                    UInt32 ftHandle,
                                    UInt32 dwInTransferSize,
                                    UInt32 dwOutTransferSize
            );
        }
        internal class FCANUSB
        {
            public static Int16 InterfaceInit(Byte InterfaceNum, Byte BaudRate, Byte InterruptNum, UInt16 BaseAddress)
            {
                return 0;
            }
            public static int SetCANBaud(Byte InterfaceNum, Byte DeviceNum, Int16 BAUD)
            {
                return 0;
            }
            public static Int16 Reset(Byte InterfaceNum, Byte DeviceNum)
            {
                return 0;
            }
            public static Int16 SendCANMess(Byte InterfaceNum, Byte DeviceNum, Int32 ID, Byte CB1, Byte CB2, Byte[] databytes)
            {
                return 0;
            }
            public static Int16 RecCANMess(Byte InterfaceNum, Byte DeviceNum, Int32 ID, Byte CB1)
            {
                return 0;
            }
            public static Int16 GetCANMess(Byte InterfaceNum, Byte DeviceNum, ref Byte[] buffer)
            {
                return 0;
            }
            public static Int16 GetNumCANMess(Byte InterfaceNum, Byte DeviceNum)
            {
                return 0;
            }
            public static Int16 ClearCANMess(Byte InterfaceNum, Byte DeviceNum)
            {
                return 0;
            }
        }
        /// <summary>
        /// Imports of the converter library. Every call the kernel makes passes interface 0 and
        /// device 0. Most results are compared with 1 for success, while GetNumCANMess returns a
        /// count of waiting messages instead. SendCANMess and GetCANMess are imported privately
        /// with raw pointers and reached through the array wrappers further down.
        /// </summary>
        internal class ZCANUSB
        {
            #region ZCAN4USB Dll Import Functions
            [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet=CharSet.Unicode, ExactSpelling = true)]
            public static extern Int16 InterfaceInit(Byte InterfaceNum, Byte BaudRate, Byte InterruptNum, UInt16 BaseAddress);
            [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
            public static extern int SetCANBaud(Byte InterfaceNum, Byte DeviceNum, Int16 BAUD);
            [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
            public static extern Int16 Reset(Byte InterfaceNum, Byte DeviceNum);
            /// <summary>
            /// EntryPoint maps this method to the native get_CurrentConverter export.
            /// CAN4USB.currentDevice reads it to name the active converter.
            /// </summary>
            [DllImport("ZCAN4USB.dll", EntryPoint = "get_CurrentConverter", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
            public static extern Int16 GetCurrentConverter();
            [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
            unsafe private static extern Int16 SendCANMess(Byte InterfaceNum, Byte DeviceNum, Int32 ID, Byte CB1, Byte CB2, byte* databytes);
            [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
            public static extern Int16 RecCANMess(Byte InterfaceNum, Byte DeviceNum, Int32 ID, Byte CB1);
            [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
            unsafe private static extern Int16 GetCANMess(Byte InterfaceNum, Byte DeviceNum, byte* buffer);
            [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
            public static extern Int16 GetNumCANMess(Byte InterfaceNum, Byte DeviceNum);
            [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true)]
            public static extern Int16 ClearCANMess(Byte InterfaceNum, Byte DeviceNum);
            /// <summary>
            /// Pins databytes for the length of the native call so the garbage collector cannot
            /// move it. No length is passed, and the kernel's own frames are 8 bytes. A null or
            /// empty array reaches the native side as a null pointer.
            /// </summary>
            public static unsafe Int16 SendCANMess(Byte InterfaceNum, Byte DeviceNum, Int32 ID, Byte CB1, Byte CB2,Byte[] databytes)
            {
                fixed (byte* bPtr = databytes)
                {
                    return SendCANMess(InterfaceNum, DeviceNum, ID, CB1, CB2, bPtr);
                }
            }
            /// <summary>
            /// The native side writes the received frame straight into the pinned array. The ref
            /// only lets the kernel pass its static rx_buffer and is never reassigned. The array
            /// therefore has to be long enough for a frame; the kernel reads up to index 14 of its
            /// 16-byte buffer.
            /// </summary>
            public static unsafe Int16 GetCANMess(Byte InterfaceNum, Byte DeviceNum, ref Byte[] buffer)
            {
                fixed (byte* bPtr = buffer)
                {
                    return GetCANMess(InterfaceNum, DeviceNum, bPtr);
                }
            }
            #endregion
            #region Mimerel Dll Import functions 2002 productible full electronical lpg system equipment dll files.
            /// <summary>
            /// Further entry points of the same library, exported under numbered names such as
            /// SendCommandECU1_1 and mapped to overloads here. The wrappers below pin managed
            /// arrays before calling the pointer-taking imports.
            /// </summary>
            public class Mimerel
            {
                #region Dll Import functions
                [DllImport("ZCAN4USB.dll", EntryPoint = "SendCommandECU1_1", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Unicode,SetLastError = true)]
                unsafe private static extern bool SendCommandECU(Int32 CanID, byte* buffer);
                [DllImport("ZCAN4USB.dll", EntryPoint = "SendCommandECU1_2", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
                public static extern bool SendCommandECU(Int32 CanID, Byte kom1, Byte kom2);
                [DllImport("ZCAN4USB.dll", EntryPoint = "SendCommandECU1_3", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
                public static extern bool SendCommandECU(Byte kom1, Byte kom2);
                [DllImport("ZCAN4USB.dll", EntryPoint = "SendCommandECU2_1", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
                unsafe private static extern bool SendCommandECU2(Byte kom1, Byte kom2, byte* rx_buffer);
                [DllImport("ZCAN4USB.dll", EntryPoint = "SendCommandECU2_2", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
                unsafe private static extern bool SendCommandECU2(Int32 CanID, byte* tx_buffer, byte* rx_buffer);                
                [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
                public static extern bool ClearCANBuffer();
                [DllImport("ZCAN4USB.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
                unsafe private static extern Byte RefreshSystemStatus(byte* rx_buffer);
                #endregion
                #region DLL Import method wrappers
                /// <summary>
                /// Unlike its siblings this wrapper is an instance method, so it needs a Mimerel
                /// object. It pins buffer and forwards to the SendCommandECU1_1 export.
                /// </summary>
                public unsafe bool SendCommandECU(Int32 CanID, Byte[] buffer)
                {
                    fixed (byte* bytePointer = buffer)
                    {
                        return SendCommandECU(CanID, bytePointer);
                    }
                }
                public static unsafe bool SendCommandECU2(Byte kom1, Byte kom2, ref Byte[] rx_buffer)
                {
                    fixed (byte* bytePointer = rx_buffer)
                    {
                        return SendCommandECU2(kom1, kom2, bytePointer);
                    }
                }
                /// <summary>
                /// Both arrays stay pinned together through the nested fixed blocks until the
                /// native call returns. The native side may read tx_buffer and write rx_buffer in
                /// the same call.
                /// </summary>
                public static unsafe bool SendCommandECU2(Int32 CanID,  Byte[] tx_buffer, ref Byte[] rx_buffer)
                {
                    fixed (byte* rx_Pointer = rx_buffer)
                    {
                        fixed (byte* tx_Pointer = tx_buffer)
                        {
                            return SendCommandECU2(CanID, tx_Pointer, rx_Pointer);
                        }
                    }
                }
                /// <summary>
                /// Fills rx_buffer in place and passes the native byte result through. The kernel's
                /// RefreshSystemStatus compares that result with 6, the value of
                /// Information_Type.None.
                /// </summary>
                public static unsafe Byte RefreshSystemStatus(ref Byte[] rx_buffer)
                {
                    fixed (byte* bytePointer = rx_buffer)
                    {
                        return RefreshSystemStatus(bytePointer);
                    }
                }
                #endregion
            }
            #endregion
        }
        #endregion
        #region MimerelKernel Class. Suitable for 2002 productibles for know systems 
        /// <summary>
        /// Static protocol layer for the ECU, so all callers share one set of buffers, parameter
        /// tables and readings. Command methods fill tx_buffer or a local 8-byte frame and send it.
        /// Reply methods read into rx_buffer and pick fields through the PAGE properties.
        /// RefreshSystemStatus updates the sensor, injector and mode fields that the read-only
        /// properties expose.
        /// </summary>
        public class MimerelKernel
        {
            #region SetParameters Class
            /// <summary>
            /// Karbüratörlü Sistem LPG donanımlı benzin motorumuzda SET(2-3-4) parametrelerini gösterir.
            /// </summary>
            public class setParameters : Shared.GlobalizedObject
            {
                #region cylinderCount enumarator
                /// <summary>
                /// Cihazın takılacağı araçtaki mevcut silindir sayısı.
                /// </summary>
                public enum cylinderCount{
                    /// <summary>
                    /// Araçta 4 silindir mevcuttur.
                    /// </summary>
                    Cyl4,
                    /// <summary>
                    /// Araçta 5 silindir mevcuttur.
                    /// </summary>
                    Cyl5,
                    /// <summary>
                    /// Araçta 6 silindir mevcuttur.
                    /// </summary>
                    Cyl6,
                    /// <summary>
                    /// Araçta 8 silindir mevcuttur.
                    /// </summary>
                    Cyl8
                };
                #endregion
                #region Properties

                /// <summary>
                /// Backed by SetInfo[1,3], the only property that uses row 1 of the set table. The
                /// enum runs from Cyl4 = 0 to Cyl8 = 3, so a raw byte of 2 reads as Cyl6, and a
                /// byte above 3 reads back as an unnamed value.
                /// </summary>
                [System.ComponentModel.Description("Araçtaki mevcut silindir sayısı\nBu parametre 5-6-8 silindirli araçlar için doğru girilmelidir...")]
                [System.ComponentModel.Category("Silindir Sayısı")]
                public cylinderCount CylinderCount
                {
                    get { return (cylinderCount)SetInfo[1, 3]; }
                    set { SetInfo[1, 3] = (byte)value; }
                }
                /// <summary>
                /// Like every property here, Set1 has no field of its own and reads and writes the
                /// static SetInfo table. All setParameters instances therefore see the same values,
                /// and a ReadSetParameters call changes what they show. Row 0, columns 0 to 5,
                /// comes from the first set frame.
                /// </summary>
                [System.ComponentModel.Description("Aracın LPG moduna geçmesi için gereken minimum sıcaklık seviyesini gösterir")]
                [System.ComponentModel.Category("Set Parametreleri")]
                public byte Set1
                {
                    get { return SetInfo[0, 0]; }
                    set { SetInfo[0, 0] = value; }
                }
                [System.ComponentModel.Category("Set Parametreleri")]
                [System.ComponentModel.Description("Harita parametrelerinin hepsini arttırmak ya da azaltmak için kullanılan ana çarpandır...")]
                public byte Set2
                {
                    get { return SetInfo[0, 1]; }
                    set { SetInfo[0, 1] = value; }
                }
                /// <summary>
                /// Stored at SetInfo[0,2] and sent as byte 2 of the first set save frame.
                /// </summary>
                [System.ComponentModel.Description("LPG enjeksiyon sinyalleri ile benzin enjeksiyon sinyalleri arasındaki faz gecikmesidir...\n Not:Bu parametre normal kosullarda '6' olmalıdır.6'dan dusuk ise sistem hatalı çalışabilir... ")]
                [System.ComponentModel.Category("Set Parametreleri")]
                public byte Set3
                {
                    get { return SetInfo[0, 2]; }
                    set { SetInfo[0, 2] = value; }
                }
                [System.ComponentModel.Category("Set Parametreleri")]
                [Shared.GlobalizedProperty("NSet4")]
                public byte Set4
                {
                    get { return SetInfo[0, 3]; }
                    set { SetInfo[0, 3] = value; }
                }
                [System.ComponentModel.Category("Set Parametreleri")]
                public byte Set5
                {
                    get { return SetInfo[2, 0]; }
                    set { SetInfo[2, 0] = value; }
                }

                /// <summary>
                /// Araç LPG moduna geçerken LPG enjektorlerinin açılması ile benzin enjektorlerinin kapanması arasındaki (ms) cinsinden bekleme süresidir.
                /// </summary>
                [System.ComponentModel.Category("Lag Parametreleri")]
                [System.ComponentModel.Description("Araç LPG moduna geçerken LPG enjektorlerinin açılması ile benzin enjektorlerinin kapanması arasındaki (ms) cinsinden bekleme süresi\nBu değer 200 ms den yukari ise negatif olarak kabul edilir...Örneğin 201 ms -54 ms'ye 254 ms ise -1 ms'ye denk gelir...")]
                public byte MapCompansationConstant
                {
                    // Stored at SetInfo[0,4] and sent as byte 4 of the first save frame. The
                    // property itself returns the raw byte with no negative conversion applied.
                    get { return SetInfo[0, 4]; }
                    set { SetInfo[0, 4] = value; }
                }

                [System.ComponentModel.Category("Lag Parametreleri")]
                [System.ComponentModel.Description("30-40 derece arası Araç LPG moduna geçerken bekleme süresi")]
                public byte Lag2
                {
                    // Lag2 to Lag4 use row 2, columns 0 to 2, which ReadSetParameters fills only
                    // when the ECU version is above 6.
                    get { return SetInfo[2, 0]; }
                    set { SetInfo[2, 0] = value; }
                }
                [System.ComponentModel.Category("Lag Parametreleri")]
                [System.ComponentModel.Description("40-50 derece arası Araç LPG moduna geçerken bekleme süresi")]
                public byte Lag3
                {
                    get { return SetInfo[2, 1]; }
                    set { SetInfo[2, 1] = value; }
                }
                /// <summary>
                /// Araç LPG moduna geçerken LPG enjektorlerinin açılması ile benzin enjektorlerinin kapanması arasındaki (ms) cinsinden bekleme süresidir.
                /// </summary>
                [System.ComponentModel.Description("50-60 derece arası Araç LPG moduna geçerken bekleme süresi")]
                [System.ComponentModel.Category("Lag Parametreleri")]
                public byte Lag4
                {
                    get { return SetInfo[2, 2]; }
                    set { SetInfo[2, 2] = value; }
                }
                /// <summary>
                /// Stored at SetInfo[2,3] and sent as byte 3 of the third set save frame.
                /// </summary>
                public byte centerDiffPress
                {
                    get { return SetInfo[2, 3]; }
                    set { SetInfo[2, 3] = value; }
                }
                [System.ComponentModel.Description("Tank Seviye Sensor tipi\n 0 ise 90 ohm'luk sensor kullanıldığını ifade eder...")]
                public byte Lev
                {
                    // Stored at SetInfo[0,5] and sent as byte 5 of the first set save frame.
                    get { return SetInfo[0, 5]; }
                    set { SetInfo[0, 5] = value; }
                }
               
                #endregion
            }
            #endregion 
            #region Delegates and events
            public delegate void MapInfoChanged();
            public delegate void MapInfoSent(Int32 percent);
            public delegate void ConfParametersChanged();
            public delegate void FuelModeChanged();
            public delegate void Set4Changed();
            /// <summary>
            /// Harita bilgileri okunduktan sonra tetiklenen olay
            /// </summary>
            public static event MapInfoChanged OnMapInfoChanged;
            /// <summary>
            /// Shares the MapInfoChanged signature. RefreshSystemStatus raises it only when a
            /// status frame carries a fuel mode different from the stored one.
            /// </summary>
            public static event MapInfoChanged OnFuelModeChanged;
            /// <summary>
            /// Both the map save loop and the map read loop raise this event, each with the
            /// percentage of the 34 map lines done.
            /// </summary>
            public static event MapInfoSent OnMapInfoSent;
            /// <summary>
            /// Raised by ReadConfiguration only after a production date has been built from the
            /// reply.
            /// </summary>
            public static event ConfParametersChanged OnConfParametersChanged;
            #endregion
            #region Global variables
            #region SetParameters
            /// <summary>
            /// Araç LPG moduna geçmesi için gereken minimum sıcaklık seviyesi
            /// </summary>
            public static setParameters SetParameters = new setParameters();
            #endregion
            #region byte status parameters
            /// <summary>
            /// Bıyık ve Regulator Pressure Valuelerinin Mutlak farkı alınmış halde.
            /// </summary>
            static byte differantialPressure;
            /// <summary>
            /// Holds what the last accepted FuelLast4 frame produced. For ECU versions below 8 it
            /// is computed locally from the stored vacuum and regulator readings. From version 8 on
            /// it is the ECU's own PAGE6 value.
            /// </summary>
            public static byte DifferantialPressure
            {
                get
                {
                    return differantialPressure;
                }
            }
            
            /// <summary>
            /// Computed on each read from the two latest sensor readings. Ordering the subtraction
            /// keeps the byte result non-negative: vacuum 80 and regulator 130 give 50, and so do
            /// 130 and 80.
            /// </summary>
            public static byte RealDifferantialPressure
            {
                get
                {
                    return (byte)(ManifoldVacuumValue > RegulatorPressureValue ? (ManifoldVacuumValue - RegulatorPressureValue) : (RegulatorPressureValue - ManifoldVacuumValue));
                }
            }
            /// <summary>
            /// Written only from PAGE7 of a FuelLast4 frame when the version is 8 or more. It stays
            /// 0 otherwise.
            /// </summary>
            static byte ecmd_result;
            /// <summary>
            /// Compansation Result 0 10' ar aralığında değer bu değer sıfır değil ise düzeltme işlemleri devam ediyor demektir.
            /// Düzeltme bittikten sonra sıfır olması beklenir.
            /// </summary>
            public static byte ECMD_Result
            {
                get { return ecmd_result; }
            }
            /// <summary>
            /// For sensor instant voltage value
            /// </summary>
            static byte vacuumvalue;
            /// <summary>
            /// Manifold Vacuum Pressure Byte Value
            /// </summary>
            public static byte ManifoldVacuumValue
            {
                get
                {
                    return vacuumvalue;
                }
            }
            /// <summary>
            /// For sensor instant voltage value
            /// </summary>
            static byte regulatorPressureValue;
            /// <summary>
            /// Regulator Pressure Byte Value
            /// </summary>
            public static byte RegulatorPressureValue
            {
                get
                {
                    return regulatorPressureValue;
                }
            }
            /// <summary>
            /// For sensor instant voltage value
            /// </summary>
            static byte regulatorTermometerValue;
            /// <summary>
            /// Regulator Termometer Byte Value
            /// </summary>
            public static byte RegulatorTermometerValue
            {
                get
                {
                    return regulatorTermometerValue;
                }
            }
            /// <summary>
            /// For sensor instant voltage value
            /// </summary>
            static byte tankLevel;
            /// <summary>
            /// LPG Tank Level Byte Value
            /// </summary>
            public static byte TankLevel
            {
                get { return tankLevel; }
            }
            /// <summary>
            /// High and low bytes of the injector period, taken from PAGE7 and PAGE8 of a status
            /// frame.
            /// </summary>
            static byte injperust;
            static byte injperalt;
            /// <summary>
            /// The last accepted RPM. It starts at 500 and is returned whenever a new value cannot
            /// be computed or is rejected.
            /// </summary>
            static int rpm = 500;
            /// <summary>
            /// 1 periyotta enjektorün kaç ms açık kaldığı bilgisi
            /// </summary>
            public static double InjectorPeriod
            {
                get
                {
                    // Joins the two bytes and scales by 0.256. A high byte of 1 and a low byte of
                    // 0 give 256 × 0.256 = 65.536, which rounds to 66. Math.Round here rounds
                    // exact halves to the even neighbour.
                    return Math.Round((injperust * 256 + injperalt) * 0.256F);
                }
            }
            /// <summary>
            /// ECU dan alınan bilgilerden RPM hesabı yapar
            /// </summary>
            public static int RPM
            {
                get
                {
                    double enjPer = InjectorPeriod;
                    if (enjPer == 0) return rpm;
                    // Divides 120000 by the period: a period of 66 gives 1818. A result above 6000
                    // is discarded and the stored rpm is returned, so a period of 10, which would
                    // give 12000, leaves the value unchanged. A zero period also returns the
                    // stored value.
                    int dev = (int)Math.Round((120000) / enjPer);
                    if (dev <= 6000) rpm = dev;
                    return rpm;
                }

            }
            public float DutyCycle
            {
                get
                {
                    // 0 while no period is known, like before the first status frame. It is an
                    // instance member, although everything it reads is static.
                    if (InjectorPeriod == 0) return 0;
                    // Divides the scaled time of gasoline injector 0 by the period. A raw 100
                    // becomes 25.6, and over a period of 66 that is about 0.39.
                    return GasolineInjector[0] / (float)InjectorPeriod;
                }
            }
            #endregion
            #region Version and Production date
            /// <summary>
            /// Gets the ecu production date
            /// </summary>
            internal static DateTime productionDate;
            /// <summary>
            /// Set only by ReadConfiguration, so it holds the default DateTime until a
            /// configuration reply has been parsed.
            /// </summary>
            public static DateTime ProductionDate
            {
                get { return productionDate; }
            }
            /// <summary>
            /// ECU nun yazılımsal versiyon numarasıdır.
            /// </summary>
            internal static byte version;
            /// <summary>
            /// Stays 0 until ReadConfiguration stores PAGE9 of the configuration reply. Above 6 a
            /// third set row is read, and from 8 on status frames are checksum-checked.
            /// </summary>
            public static byte ECUVersion
            {
                get{ return version; }
            }
            #endregion
            #region State4 and bit control variable and method declerations
            /// <summary>
            /// Updated only from PAGE6 of an accepted LPGFirst4 status frame. The SetState4 methods
            /// send new values to the ECU but do not write here, so a change shows only after the
            /// ECU reports it.
            /// </summary>
            static byte ecuState4 = 0;
            public static byte EcuState4
            {
                get
                {
                    return ecuState4;
                }
            }

            /// <summary>
            /// ORs in the chosen bit: value 0x05 with index 1 becomes 0x07. For an index of 8 or
            /// more the shifted bit falls outside the byte and the cast drops it, leaving value
            /// unchanged.
            /// </summary>
            public static void SetBit(ref byte value, byte index)
            {
                value = (byte)(value | (1 << index));
            }
            public static void ClrBit(ref byte value, byte index)
            {
                // The mask is the chosen bit XOR 0xFF: index 2 gives 0xFB, so 0x0F becomes 0x0B.
                // For an index of 8 or more the mask keeps all low eight bits, so value is
                // unchanged.
                value = (byte)(value & ((1 << index) ^ 0xFF));
            }
            public static bool ValBit(byte value, byte index)
            {
                // True when the bit at index is set. An index of 8 or more always tests false for
                // a byte.
                return ((value & (1 << index))!=0);
            }
            #endregion
            #region Vakum_Bol and Inje_Bol map variables
            /// <summary>
            /// Taken from PAGE3 of a MapInfo status frame and capped at 9.
            /// </summary>
            static byte vakum_bol;
            /// <summary>
            /// Map Compansation Constant variable. Vakum Bıyık özellikleri katakteristik olarak =3,4,5,6.Bu sıraya göre değişmektedir Kodun İçinde.
            /// </summary>
            public static byte Vakum_Bol
            {
                get
                {
                    return vakum_bol;
                }
            }
            /// <summary>
            /// Sistemin kompanzasyon kullanıp kullanmadığı bilgisini taşır. 
            /// </summary>
            public static bool UseCompensation
            {
                get
                {
                    // Reads bit 1 of the last state byte the ECU reported. SetState4_ECU(1)
                    // toggles that bit on the ECU.
                    return ValBit(ecuState4, 1);
                }
            }
            /// <summary>
            /// Taken from PAGE6 of a MapInfo status frame and capped at 16.
            /// </summary>
            static byte injtime_bol;
            /// <summary>
            /// Vanna Position bias value. Injector Modifiaction Offset.Vanna pozisyonu kalibrasyonu için. 2002 serisi>1010 setli kartlarda görülüyor.
            /// </summary>
            public static byte Injtime_Bol
            {
                get
                {
                    return injtime_bol;
                }
            }
            #endregion
            #region Fuel_Mode informations
            /// <summary>
            /// Starts as LpgEmpty (44) and changes only when a status frame carries one of the five
            /// accepted mode codes.
            /// </summary>
            static Fuel_Mode fuelmode = Fuel_Mode.LpgEmpty;
            public static Fuel_Mode FuelMode
            {
                get
                {
                    return fuelmode;
                }
            }
            #endregion
            #region Injector Values arrays
            /// <summary>
            /// Raw injector bytes exactly as received. Indexes 0 to 3 come from the FuelFirst4
            /// frame and 4 to 7 from FuelLast4; the LPG array below is filled the same way from the
            /// LPG frames.
            /// </summary>
            static int[] gasolineInjectorFromEQU = new int[8];
            public static int[] GasolineInjectorFromEQU
            {
                get { return gasolineInjectorFromEQU; }
            }
            /// <summary>
            /// Each entry is the raw byte times 0.256, so a raw 100 becomes 25.6. The property
            /// hands out the live array, not a copy.
            /// </summary>
            static float[] gasolineInjector = new float[8];
            public static float[] GasolineInjector
            {
                get { return gasolineInjector; }
            }
            static int[] lpgInjectorFromEQU = new int[8];
            public static int[] LPGInjectorFromEQU
            {
                get { return lpgInjectorFromEQU; }
            }
            static float[] lpgInjector = new float[8];
            public static float[] LPGInjector
            {
                get { return lpgInjector; }
            }
            #endregion
            #region Page Identifiers
            /// <summary>
            /// PAGE0 to PAGE9 read rx_buffer[5] to rx_buffer[14] of whatever frame was received
            /// last. They are live views, so read them right after the call that filled the buffer;
            /// a later receive replaces every value.
            /// </summary>
            public static Byte PAGE0
            {
                get
                {
                    return rx_buffer[5];
                }
            }
            public static Byte PAGE1
            {
                get
                {
                    return rx_buffer[6];
                }
            }
            public static Byte PAGE2
            {
                get
                {
                    return rx_buffer[7];
                }
            }
            public static Byte PAGE3   
            {
                get
                {
                    return rx_buffer[8];
                }
            }
            public static Byte PAGE4
            {
                get
                {
                    return rx_buffer[9];
                }
            }

            public static Byte PAGE5 
            {
                get
                {
                    return rx_buffer[10];
                }
            }
            public static Byte PAGE6 
            {
                get
                {
                    return rx_buffer[11];
                }
            }
            public static Byte PAGE7 
            {
                get
                {
                    return rx_buffer[12];
                }
            }
            public static Byte PAGE8 
            {
                get
                {
                    return rx_buffer[13];
                }
            }
            public static Byte PAGE9 
            {
                get
                {
                    return rx_buffer[14];
                }
            }
            #endregion Page Identifiers
            #endregion
            /// <summary>
            /// The map table has 17 rows of 10 bytes, holding 34 lines of 5 bytes. Line n lives in
            /// row n / 2, starting at column (n % 2) × 5. Both the save and read loops use this
            /// layout.
            /// </summary>
            private static Byte[,] mapInfo = new Byte[17, 10];
            /// <summary>
            /// The set table has one row of 8 bytes for each set frame index 0 to 2. getSetNum
            /// fills a row from reply bytes PAGE2 to PAGE9.
            /// </summary>
            private static Byte[,] setInfo = new Byte[3, 8];
            /// <summary>
            /// Returns the table itself, so writes through it, or through the setParameters
            /// properties, change what SaveSetParameters() sends.
            /// </summary>
            public static Byte[,] SetInfo
            {
                get { return setInfo; }
            }
            public static Byte[,] MapInfo
            {
                get { return mapInfo; }
            }
            /// <summary>
            /// Shared outgoing frame. SendCommandECU(CanID, kom1, kom2) overwrites all eight bytes.
            /// getMapNum and getSetNum fill it just before SendCommandECU2(1539) sends it
            /// unchanged.
            /// </summary>
            private static byte[] tx_buffer = new Byte[8];
            /// <summary>
            /// Shared incoming frame of 16 bytes, written in place by GetCANMess and by the native
            /// status refresh.
            /// </summary>
            private static byte[] rx_buffer = new Byte[16];
            private static byte[] confInfo = new byte[4];
            #region Code sections
            #region New Getters
            /// <summary>
            /// A configuration reply is tagged with PAGE0 0 and PAGE1 132. Set replies carry 130
            /// and map replies 131, as the next two checks show.
            /// </summary>
            private static bool Is_Rx_Config_ID
            {
                get
                {
                    return (PAGE0 == 0 && PAGE1 == 132);
                }
            }
            private static bool Is_Tx_SetPar_ID
            {
                get
                {
                    return (PAGE0 == 0 && PAGE1 == 130);
                }
            }
            private static bool Is_Tx_MapPar_ID
            {
                get
                {
                    return (PAGE0 == 0 && PAGE1 == 131);
                }
            }
            #endregion 
            #region Save parameter and command methods
            #region Map parameters
            /// <summary>
            /// Kayıtlı Tüm Harita Parametrelerini Model._slaves cihazına kaydeder
            /// </summary>
            /// <returns>İşlemin Başarılı olup olmadığı bilgisi</returns>
            public static bool SaveMapParameters()
            {
                // Sends the shared map table, holding whatever the last read or direct edits
                // through MapInfo left there.
                return SaveMapParameters(mapInfo);
            }
            /// <summary>
            /// Model._slaves cihazına,Kaydedilmek istenen parametreyi kaydeder.Başarı ile kaydedilirse True değer döndürür.
            /// </summary>
            /// <param name="mapParameter">Harita Parametre Numarası</param>
            /// <param name="parameterIndex">Harita Parametresi İndex Numarası</param>
            /// <returns>İşlemin Başarılı olup olmadığı bilgisi</returns>
            public static bool SaveSingleMapParameter(Byte mapParameter, Byte parameterIndex)
            {
                // Opens with 200,101, which goes to CAN ID 1539 through the two-byte overload. It
                // then sends one frame on ID 1540 whose bytes 2 to 4 are the index, the value and
                // their sum cut to a byte. Index 16 with value 250 gives 266, stored as 10. The
                // value comes from column 1 of row parameterIndex, so an index above 16 throws.
                byte[] localData = new byte[8];
                ClearCANBuffer();
                if (SendCommandECU(200, 101) == false) return false;
                ClearCANBuffer();
                byte value = MapInfo[parameterIndex, 1];
                localData[0] = 0;
                localData[1] = 0;
                localData[2] = parameterIndex;
                localData[3] = value;
                localData[4] = (byte)(parameterIndex + value);
                if (SendCommandECU(1540, localData) == false) return false;
                // DoEvents lets pending window messages run, which can call back into this class,
                // and the 10 ms pause spaces the frame before the buffer is cleared.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
                ClearCANBuffer();
                return true;
            }
            /// <summary>
            /// Model._slaves cihazına Parametre Dizisindeki parametreleri kaydeder.Başarı ile kaydedilirse True değer döndürür.
            /// </summary>
            /// <param name="mapInfo">Kaydedilecek değerlerinin bulunduğu dizi</param>
            /// <returns>İşlemin Başarılı olup olmadığı bilgisi</returns>
            public static bool SaveMapParameters(Byte[,] mapInfo)
            {
                // Opens the transfer with 200,101 and clears the receive buffer before and after,
                // so stale replies are not mistaken for fresh ones.
                byte[] localData = new byte[8];
                ClearCANBuffer();
                if (SendCommandECU(200, 101) == false) return false;
                ClearCANBuffer();
                localData[0] = 0;//Message ID
                localData[1] = 0;//Reserve
                byte mapLineIndex = 0;
                for (; mapLineIndex < 34; mapLineIndex++)
                {
                    int mapIndex = mapLineIndex / 2;
                    int firstByteIndex = (mapLineIndex - mapLineIndex / 2 * 2) * 5;
                    localData[2] = mapInfo[mapIndex, firstByteIndex];//Xs.Minimum singleridge noktası
                    localData[3] = mapInfo[mapIndex, firstByteIndex + 1];//Xs.Maksimum singleridge noktası
                    localData[4] = mapInfo[mapIndex, firstByteIndex + 2];//Ys.Minimum singleridge noktası
                    localData[5] = mapInfo[mapIndex, firstByteIndex + 3];//Ys.Maksimum singleridge noktası
                    localData[6] = mapInfo[mapIndex, firstByteIndex + 4];
                    localData[7] = mapLineIndex;//line index
                    if (SendCommandECU(1538, localData) == false) return false;
                    if(OnMapInfoSent!=null) OnMapInfoSent.Invoke((int)((float)(mapLineIndex+1)/34*100));
                    // With a 10 ms sleep after each of the 34 frames, a full save takes at least
                    // 340 ms. DoEvents keeps the window responsive, but handlers may run while the
                    // transfer is half done.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                ClearCANBuffer();
                int trial = 0;
                // The closing 0x96,0x03 command is retried up to 10 times, and the save succeeds
                // when one of them was sent.
                bool closed;
                do
                {
                    trial++;
                }
                while (!(closed = SendCommandECU(0x96, 0x03)) && trial < 10);
                return closed;
            }
            #endregion Map parameters
            #region Set Parameters
            /// <summary>
            /// Kayıtlı Tüm Set Parametrelerini Model._slaves cihazına kaydeder
            /// </summary>
            /// <returns>İşlemin Başarılı olup olmadığı bilgisi</returns>
            public static bool SaveSetParameters()
            {
                return SaveSetParameters(SetParameters);
            }
            /// <summary>
            /// Model._slaves cihazına setParameters Dizisindeki parametreleri kaydeder.Başarı ile kaydedilirse True değer döndürür.
            /// </summary>
            /// <param name="setParameters">Kaydedilecek değerlerinin bulunduğu nesne</param>
            /// <returns>İşlemin Başarılı olup olmadığı bilgisi</returns>
            public static bool SaveSetParameters(setParameters setParameters)
            {
                // Set saving opens with 200,102 instead of the 200,101 used for maps. It then
                // sends three frames on ID 1537, with byte 7 naming the frame index 0, 1 or 2.
                byte[] localData = new byte[8];
                ClearCANBuffer();
                if (SendCommandECU(200, 102) == false) return false;
                ClearCANBuffer();

                // Frame 0 carries Set1 to Set4, the compensation constant and Lev in bytes 0 to 5.
                // Byte 6 is never written and stays 0 in all three frames.
                localData[0] = setParameters.Set1;
                localData[1] = setParameters.Set2;
                localData[2] = setParameters.Set3;
                localData[3] = setParameters.Set4;
                localData[4] = setParameters.MapCompansationConstant;
                localData[5] = setParameters.Lev;
                localData[7] = 0;
                if (SendCommandECU(1537, localData) == false) return false;
                ClearCANBuffer();
                // Frame 1 reuses the same array and changes only byte 3 and the index. Bytes 0 to
                // 2, 4 and 5 therefore repeat frame 0's values.
                localData[3] = (byte)setParameters.CylinderCount;
                localData[7] = 1;
                if (SendCommandECU(1537, localData) == false) return false;
                ClearCANBuffer();
                // Frame 2 replaces bytes 0 to 3, so bytes 4 and 5 still carry the compensation
                // constant and Lev. All three frames are sent whatever the ECU version, while
                // reading fetches row 2 only above version 6.
                localData[0] = setParameters.Lag2;
                localData[1] = setParameters.Lag3;
                localData[2] = setParameters.Lag4;
                localData[3] = setParameters.centerDiffPress;
                localData[7] = 2;
                if (SendCommandECU(1537, localData) == false) return false;
                // Returns after the third frame with no closing command or buffer clear. A failure
                // partway returns false with the earlier frames already sent.
                return true;
            }
 
            #endregion Set Parameters
            #endregion
            #region Low level data manipulation
            /// <summary>
            /// CAN haberleşmesini başlatır.
            /// </summary>
            /// <returns>INIT Complete</returns>
            public static bool InitCanCommunication()
            {
                // Each setup step has to return 1. A failing step returns false at once and leaves
                // any earlier steps in place.
                Int16 nRet = ZCANUSB.Reset(0, 0);
                if (nRet != 1) return false;
                if ((nRet = (Int16)ZCANUSB.SetCANBaud(0, 0, 100)) != 1) return false;
                {
                    byte nInByte = 0x06;
                    byte nInByte1 = 0x00;
                    // Both receive setups, with 0x06 and then 0x16, must succeed.
                    if ((nRet = ZCANUSB.RecCANMess(0, 0, nInByte1, nInByte)) != 1) return false;
                    nInByte = 0x16;
                    return (ZCANUSB.RecCANMess(0, 0, nInByte1, nInByte) == 1);
                }
            }
            /// <summary>
            /// Send a clear command to USB BUS for empty out CAN buffer for receive next messages
            /// </summary>
            /// <returns></returns>
            public static bool ClearCANBuffer()
            {
                // Calls ClearCANMess up to ten times and checks the waiting count after each call.
                // Success is judged only by that count reaching 0; the clear call's own result is
                // stored but not tested. Callers in this class do not check its return value.
                Int16 nRet;
                int tryCount = 0;
                Int16 left;
                do
                {
                    nRet = ZCANUSB.ClearCANMess(0, 0);
                    System.Windows.Forms.Application.DoEvents();
                    tryCount++;
                }
                while ((left = ZCANUSB.GetNumCANMess(0, 0)) != 0 && (tryCount < 10));
                return (left == 0);
            }
            /// <summary>
            /// ECU'ya 3 ve 8 Komutu gönderir.Bu Fonksiyonla komut göndermek BüyükGüvenlik Zafiyeti doğurur halk arasında,CAN protokolüne uygun cihaz ise anlamlı cevap vermek zorundadır.
            /// </summary>
            /// <param name="CanID">Gönderilecek CanID</param>
            /// <param name="buffer">Gönderilecek Data Bytları.</param>
            /// <returns>Gönderim Başarı Durumu</returns>
            public static bool SendCommandECU(UInt16 CanID, Byte[] buffer)
            {
                // Every frame the kernel sends passes control bytes 0x03 and 0x08. A send counts
                // as done only when the native call returns 1; no reply is read.
                Byte CB1 = 0x03;
                Byte CB2 = 0x08;
                return (ZCANUSB.SendCANMess(0, 0, CanID, CB1, CB2, buffer) == 1);
            }
            /// <summary>
            /// ECU'ya önceden hizalanmış Tx_Buffer'ı gönderir.Bu Fonskiceiyonla komut göndermek BüyükGüvenlik Zafiyeti doğurur halk arasında,CAN protokolüne uygun cihaz ise anlamlı cevap vermek zorundadır.
            /// </summary>
            /// <param name="CanID">Hangi CanID'ye gönderilecek</param>
            /// <returns>Gönderim Başarı Durumu.</returns>
            public static bool SendCommandECU(UInt16 CanID)
            {
                // Sends tx_buffer exactly as it stands, so the caller has to fill all eight bytes
                // first.
                Byte CB1 = 0x03;
                Byte CB2 = 0x08;
                return (ZCANUSB.SendCANMess(0, 0, CanID, CB1, CB2, tx_buffer) == 1);
            }
            /// <summary>
            /// ECU'ya istenmiş komutu gönderir.Genel kullanımı  (1539)SendCommandECU(benzin,lpg) şekilde
            /// Enjektörler Kapalı normal çalışma.(0,1)
            /// Enjektörler Kapalı LPG uygulama.(0,2)
            /// Enjektörler Kapalı Benzin uygulama.(0,3)
            /// Enjektörler Kapalı => Kapat.(0,4)
            /// Kontrol Modu veri moduna geçirir.(255,255)
            /// </summary>
            /// <param name="CanID">Hangi CanID'ye gönderilecek</param>
            /// <param name="kom1">CB_0x03_D5 Benzin İnjectör Datası</param>
            /// <param name="kom2">CB_0x03_D6 LPG İnjectör Datası</param>
            /// <returns>Gönderim Başarı Durumu.</returns>
            public static bool SendCommandECU(UInt16 CanID, Byte kom1, Byte kom2)
            {
                Byte CB1 = 0x03;
                Byte CB2 = 0x08;

                // Overwrites the shared frame: SendCommandECU(1539, 200, 101) sends
                // 0,0,0,0,0,0,200,101. Anything a caller had placed in tx_buffer is lost.
                tx_buffer[0] = 0;
                tx_buffer[1] = 0;
                tx_buffer[2] = 0;
                tx_buffer[3] = 0;
                tx_buffer[4] = 0;
                tx_buffer[5] = 0;
                tx_buffer[6] = kom1;
                tx_buffer[7] = kom2;

                return (ZCANUSB.SendCANMess(0, 0, CanID, CB1, CB2, tx_buffer) == 1);
            }
            /// <summary>
            /// ECU'ya istenmiş komutu gönderir.Genel kullanımı  SendCommandECU(benzin,lpg) şekilde
            /// Enjektörler Kapalı normal çalışma.(0,1)
            /// Enjektörler Kapalı LPG uygulama.(0,2)
            /// Enjektörler Kapalı Benzin uygulama.(0,3)
            /// Enjektörler Kapalı => Kapat.(0,4)
            /// Kontrol Modu veri moduna geçirir.(255,255)
            /// </summary>
            /// <param name="kom1">CB_0x03_D5 Benzin İnjectör Datası</param>
            /// <param name="kom2">CB_0x03_D6 LPG İnjectör Datası</param>
            /// <returns>Gönderim Başarı Durumu.</returns>
            public static bool SendCommandECU(Byte kom1, Byte kom2)
            {
                // Calls with two small integer constants, such as SendCommandECU(200, 101) or
                // SendCommandECU(100, 3), bind to this overload. Both numbers fit in a byte, and
                // no other two-argument overload takes two numbers, so all such commands go to CAN
                // ID 1539.
                return SendCommandECU(1539, kom1, kom2);
            }

            /// <summary>
            /// Sorunsuz bir şekilde SetParameters e uygun kaydedilmiş harita değerlerini LPG İnjektörlerine uygular
            /// </summary>
            /// <returns></returns>
            public static bool DirectChangeToGasoline()
            {
                // Sends 100,3 on ID 1539, trying up to ten times. Success on the first attempt
                // leaves tryCount at 1 and returns true; ten failed sends leave it at 10 and
                // return false. Only the send result is checked, never an ECU reply.
                ClearCANBuffer();
                int tryCount = 0;
                do
                {
                    tryCount++;
                }
                while (!(SendCommandECU(100, 3)) && tryCount < 10);
                return (tryCount < 10);
            }
            /// <summary>
            /// Sorunsuz bir şekilde SetParameters e uygun kaydedilmiş harita değerlerini Benzin İnjektörlerine uygular
            /// </summary>
            /// <returns></returns>
            public static bool DirectChangeToLPG()
            {
                // Same retry pattern as above with command 100,4.
                ClearCANBuffer();
                int tryCount = 0;
                do
                {
                    tryCount++;
                }
                while (!(SendCommandECU(100, 4)) && tryCount < 10);
                return (tryCount < 10);
            }
            /// <summary>
            /// BÜYÜK GÜVENLİK ZAFİYETİ kullanılmalıdır.Harita parametreleri dikkat edilmeden bu fonksiyon ile DirectChangeToGasoline arasındaki fark,Map uygulaması tamamlanmadan LPG moda geçmeyi ihmal eder.
            /// </summary>
            /// <returns></returns>
            public static bool ChangeToGasoline()
            {
                // Same retry pattern with command 100,1.
                ClearCANBuffer();
                int tryCount = 0;
                do
                {
                    tryCount++;
                }
                while (!(SendCommandECU(100, 1)) && tryCount < 10);
                return (tryCount < 10);
            }
            /// <summary>
            /// BÜYÜK GÜVENLİK ZAFİYETİ kullanılmalıdır.Harita parametreleri dikkat edilmeden bu fonksiyon ile DirectChangeToLPG arasındaki fark,Map uygulaması tamamlanmadan LPG moda geçmeyi ihmal eder.
            /// </summary>
            /// <returns></returns>
            public static bool ChangeToLPG()
            {
                // Same retry pattern with command 100,2.
                ClearCANBuffer();
                int tryCount = 0;
                do
                {
                    tryCount++;
                }
                while (!(SendCommandECU(100, 2)) && tryCount < 10);
                return (tryCount < 10);
            }
            /// <summary>
            /// SendCommandECU2(200,121) -> Manuel Seçim 200 ECU.Diğer kodlar 2.ye bakın
            /// </summary>
            /// <param name="kom1">byte</param>
            /// <param name="kom2">byte</param>
            /// <returns>Gönderim Başarı Durumu.</returns>
            public static bool SendCommandECU2(Byte kom1, Byte kom2)
            {
                // Clears the converter once, and that clear has to return 1. Up to ten rounds then
                // each resend the command and try one receive into rx_buffer. The first frame
                // received returns true without checking its content; callers check the PAGE tag
                // bytes. A failed send aborts at once.
                if (ZCANUSB.ClearCANMess(0, 0) != 1) return false;
                for (int count = 0; count < 10; count++)
                {
                    if (SendCommandECU(kom1, kom2) == false) return false;
                    if ((ZCANUSB.GetCANMess(0, 0, ref rx_buffer)) != 1)
                    {
                        continue;
                    }
                    return true;
                }
                return false;
            }
            /// <summary>
            /// ECU'ya Datatayı SendCommanda vererek ECU'dan gelen datanın bizdeki Rx_Buffer değerlerinin ortak atandığı bir sınıföz.
            /// </summary>
            /// <param name="CanID">Gönderilmek istene CanId</param>
            /// <param name="tx_buffer">Gönderilecek data dizisi.Örnek tx_Buffer:UInt16 AddressBus,Byte[] {Byte 8,Byte 9}</param>
            /// <param name="rx_buffer">Gönderimden bilgi alınamadığı takdirde Description.RX_BUFFER döndürülür.</param>
            /// <returns>2.Döndürülen rx_buffer inda istenilen bilgileri görmek mümkün.</returns>
            public static bool SendCommandECU3(UInt16 CanID, ref Byte[] tx_buffer, ref Byte[] rx_buffer)
            {
                // The parameters hide the static fields of the same names, so here tx_buffer and
                // rx_buffer are the caller's arrays. The command is sent once, then up to ten
                // receives are tried, and the shared rx_buffer and PAGE properties are left
                // untouched.
                Byte CB1 = 0x03;
                Byte CB2 = 0x08;
                if (ZCANUSB.ClearCANMess(0, 0) != 1) return false;
                if ((ZCANUSB.SendCANMess(0, 0, CanID, CB1, CB2, tx_buffer)) != 1) return false;
                for (int count = 0; count < 10; count++)
               {
                   if ((ZCANUSB.GetCANMess(0, 0, ref rx_buffer)) != 1)
                   {
                       continue;
                   }
                   return true;
               }
               return false;
            }
 
            public static bool StopInjector(Byte injNum)
            {
                // Sends 50 with the injector number on ID 1539, retrying the send up to ten times.
                // No reply is read.
                ClearCANBuffer();
                int tryCount = 0;
                do
                {
                    tryCount++;
                }
                while (!(SendCommandECU(50, injNum)) && tryCount < 10);
                return (tryCount < 10);
            }

            public static bool SetState4(Byte newecuState)
            {
                // Sends command 40 with the new state byte. EcuState4 keeps its old value until a
                // later LPGFirst4 frame reports the change.
                ClearCANBuffer();
                int tryCount = 0;
                do
                {
                    tryCount++;
                    System.Windows.Forms.Application.DoEvents();
                }
                while (!(SendCommandECU(40, newecuState)) && tryCount < 10);
                System.Windows.Forms.Application.DoEvents();
                return (tryCount < 10);
            }
            public static bool SetState4_ECU(Byte bitlocation, bool value)
            {
                // Starts from the last reported state, not from a value previously sent. A
                // reported 0x01 with bit 1 set to true sends 0x03.
                byte neweState = ecuState4;
                if (value==true)
                {
                    SetBit(ref neweState, bitlocation);
                }
                else {
                    ClrBit(ref neweState, bitlocation);
                }
                ClearCANBuffer();
                int tryCount = 0;
                do
                {
                    tryCount++;
                    System.Windows.Forms.Application.DoEvents();
                }
                while (!(SendCommandECU(40, neweState)) && tryCount < 10);
                System.Windows.Forms.Application.DoEvents();
                return (tryCount < 10);
            }
            public static bool SetState4_ECU(Byte bit)
            {
                // Toggles the bit against the last reported state: 0x02 with bit 1 sends 0x00. Two
                // quick toggles before the ECU reports back both start from the same old byte.
                byte neweState = ecuState4;
                if (ValBit(ecuState4, bit)) ClrBit(ref neweState, bit);
                else
                SetBit(ref neweState, bit);
                ClearCANBuffer();
                int tryCount = 0;
                do
                {
                    tryCount++;
                    System.Windows.Forms.Application.DoEvents();
                }
                while (!(SendCommandECU(40, neweState)) && tryCount < 10);
                System.Windows.Forms.Application.DoEvents();
                return (tryCount < 10);
            }
            /// <summary>
            /// SendCommandECU2(200,121,-1) -> Manuel Seçim 200 ECU.Diğer kodlar 2.ye bakın
            /// </summary>
            /// <param name="CanID">Hangi CanID'ye gönderilecek</param>
            /// <returns></returns>
            public static bool SendCommandECU2(UInt16 CanID)
            {
                // Same exchange as the two-byte version, but it sends the pre-filled tx_buffer;
                // getMapNum and getSetNum rely on it.
                if (ZCANUSB.ClearCANMess(0, 0) != 1) return false;
                for (int count = 0; count < 10; count++)
                {
                    if (SendCommandECU(CanID) == false) return false;
                    if ((ZCANUSB.GetCANMess(0, 0, ref rx_buffer)) != 1)
                    {
                        continue;
                    }
                    return true;
                }
                return false;
            }
            #region Get mapNum For internal lower level use
            /// <summary>
            /// Belirli bir map Parametresini Model._slaves cihazından okur
            /// </summary>
            /// <param name="mapNo">Okunacak Map Parametresinin İndex numarası</param>
            /// <param name="maps">Referans Analiz Edilecek Bilginin Aktarılacağı Dizi</param>
            /// <returns>Okunma Durumu Hakkında</returns>
            static bool getMapNum(Byte mapNo, ref Byte[,] maps)
            {
                // The request puts the line number in byte 3 and 200,33 in bytes 6 and 7, and goes
                // out on ID 1539.
                tx_buffer[0] = 0;
                tx_buffer[1] = 0;
                tx_buffer[2] = 0;
                tx_buffer[3] = mapNo;
                tx_buffer[4] = 0;
                tx_buffer[5] = 0;
                tx_buffer[6] = 200;
                tx_buffer[7] = 33;//Map Pages...

                if (SendCommandECU2(1539) == true)
                {
                    // The reply has to be tagged 0,131 and echo the requested line in PAGE9. Any
                    // other frame returns false, and the caller counts that as a failed try.
                    if (Is_Tx_MapPar_ID == false) return false;
                    if (PAGE9 != mapNo) return false;
                    {
                        int id = mapNo / 2;
                        int indis = (mapNo - mapNo / 2 * 2) * 5;
                        maps[id, indis] = PAGE4;
                        maps[id, indis + 1] = PAGE5;
                        maps[id, indis + 2] = PAGE6;
                        maps[id, indis + 3] = PAGE7;
                        maps[id, indis + 4] = PAGE8;
                    }
                    return true;
                }
                else return false;
            }
            /// <summary>
            /// ECU'dan Set bilgilerini alır.(200)(22)
            /// </summary>
            /// <param name="setNo">0-1-2</param>
            /// <param name="setInfo">okunan bilginin kaydedileceği dizi</param>
            /// <returns></returns>
            static bool getSetNum(Byte setNo, ref Byte[,] setInfo)
            {
                // The request is built like the map request, but with 22 in byte 7 and the set row
                // number in byte 3.
                tx_buffer[0] = 0;
                tx_buffer[1] = 0;
                tx_buffer[2] = 0;
                tx_buffer[3] = setNo;
                tx_buffer[4] = 0;
                tx_buffer[5] = 0;
                tx_buffer[6] = 200;
                tx_buffer[7] = 22;
                if (SendCommandECU2(1539) == true)
                {
                    if (Is_Tx_SetPar_ID == false) return false;
                    if (PAGE9 != setNo) return false;
                    {
                        // Copies PAGE2 to PAGE9, so column 7 always equals setNo, since PAGE9 was
                        // just checked against it. A setNo of 3 or more throws, because the table
                        // has three rows.
                        setInfo[setNo, 0] = PAGE2;
                        setInfo[setNo, 1] = PAGE3;
                        setInfo[setNo, 2] = PAGE4;
                        setInfo[setNo, 3] = PAGE5;
                        setInfo[setNo, 4] = PAGE6;
                        setInfo[setNo, 5] = PAGE7;
                        setInfo[setNo, 6] = PAGE8;
                        setInfo[setNo, 7] = PAGE9;
                    }
                    return true;
                }
                else return false;
            }

            #endregion
            #endregion
            #region Read parameter and command methods
            #region Map reading methods
            /// <summary>
            /// Harita parametreleri ECU'dan okunur
            /// </summary>
            /// <returns>Okuma basarıldı mı bilgisi</returns>
            public static bool ReadMapParameters()
            {
                // Fills the shared map table and raises OnMapInfoChanged only when all 34 lines
                // arrived and the closing command was sent.
                bool returnMe = ReadMapParameters(ref mapInfo);
                if (returnMe == true)
                {
                    if (OnMapInfoChanged != null) OnMapInfoChanged.Invoke();
                }
                return returnMe;
            }
            /// <summary>
            /// Parametre Diziindeki tüm değerleri okuyup referans diziye geri döndürür
            /// </summary>
            /// <param name="Maps">referans Parametre dizisi bu fonksiyonda doldurulup aktarılacaktır.</param>
            /// <returns>Okuma basarıldı mı bilgisi</returns>
            public static bool ReadMapParameters(ref Byte[,] Maps)
            {
                // Clears, opens with 200,101 and clears again, so replies left over from earlier
                // traffic are not taken as map lines.
                ClearCANBuffer();
                if (SendCommandECU(200, 101) == false) return false;
                ClearCANBuffer();
                int maxMapCount = 34;
                int tryCount = 0;
                byte map_Count = 0;
                // Lines are requested in order, and each success moves to the next line and resets
                // tryCount. Ten failures in a row on one line stop the read and return false
                // without sending the 200,103 closing command.
                do
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (getMapNum(map_Count, ref Maps) == true)
                    {
                        if (OnMapInfoSent != null) OnMapInfoSent.Invoke((int)(((float)(map_Count + 1) / 34) * 100));
                        map_Count++;
                        tryCount = 0;
                    }
                    else tryCount++;
                } while (map_Count < maxMapCount && tryCount < 10);
                if (tryCount == 10) return false;
                ClearCANBuffer();
                // 200,103 closes a successful read; the set read ends the same way.
                if (SendCommandECU(200, 103) == false) return false;
                ClearCANBuffer();
                return true;
            }
            #endregion Map parameter reading methods
            #region Set reading methods
            /// <summary>
            /// Set bilgileri ECU'dan okunur
            /// </summary>
            /// <returns>Set okuma baarı bilgisi</returns>
            public static bool ReadSetParameters()
            {
                // Reads into the shared set table, so the setParameters properties show the ECU's
                // values afterwards.
                return ReadSetParameters(ref setInfo);
            }
            /// <summary>
            /// ECU'daki Set parametrelerini okuyup referans diziye döndürür.
            /// </summary>
            /// <param name="Sets">Referans Dizi</param>
            /// <returns></returns>
            public static bool ReadSetParameters(ref Byte[,] Sets)
            {
                if (SendCommandECU(200, 101) == true)
                {
                    // Version 7 or higher reads three rows, and anything lower reads two. Before
                    // ReadConfiguration the version is 0, so row 2 (Set5, Lag2 to Lag4 and
                    // centerDiffPress) is not read.
                    int maxSetCount = version > 6 ? 3 : 2;
                    int tryCount = 0;
                    byte set_count = 0;
                    do
                    {
                        if (getSetNum(set_count, ref Sets) == true)
                        {
                            set_count++;
                            tryCount = 0;
                        }
                        else tryCount++;
                    } while (set_count < maxSetCount && tryCount < 10);
                    if (tryCount == 10) return false;
                }
                else return false;
                ClearCANBuffer();
                if (SendCommandECU(200, 103) == false) return false;
                ClearCANBuffer();
                return true;
            }
            #endregion Set parameters reading methods
            #region Information command and informations
            /// <summary>
            /// ECU'yu MapInfo,FuelFirst4,FuelLast4,LPGFirst4,LPGLAst4 değerlerini gönderme moduna sokar.Parametrelerini sırasıyla gönderilen değerlere göre atar.
            /// </summary>
            /// <returns>ECU'Set Edildi mi bilgisi</returns>
            public static bool IsSystemInIddle()
            {
                // Sends 200,1 on ID 1539. The result says only whether the send succeeded; no
                // reply is read.
                if (SendCommandECU(200, 1) == true) return true; return false;
            }
            /// <summary>
            /// Set index 4 için beklemekte olan genel fonksiyon."AutoInformation" Ecu Will Send Informations to target.
            /// ECU'nun otomatik olarak gönderdiği değerlerden gerekli olanları alan metod.Okunan değerleri Kendi Global ValueHolderlarına atar.
            /// </summary>
            /// <returns></returns>
            public static Information_Type RefreshSystemStatus()
            {
                // A native result of 6, the value of Information_Type.None, returns None without
                // parsing. Any other result uses PAGE9 to select the frame type, and that value is
                // returned even when no case matches it.
                if (ZCANUSB.Mimerel.RefreshSystemStatus(ref rx_buffer) != 6)
                {
                    switch ((Information_Type)PAGE9)
                    {
                        case Information_Type.FuelFirst4:
                            // From version 8 on, PAGE8 must equal the byte-truncated sum of PAGE2
                            // to PAGE7. For example, 10, 20, 30, 40, 50, 60 sum to 210, and six
                            // bytes summing to 300 need 44. Versions below 8 skip the check.
                            byte checkSum = (byte)(version < 8 ? 0 : (PAGE2 + PAGE3 + PAGE4 + PAGE5 + PAGE6 + PAGE7));
                            if (version < 8 || checkSum == PAGE8)
                            {

                                gasolineInjectorFromEQU[0] = PAGE2;
                                gasolineInjectorFromEQU[1] = PAGE3;
                                gasolineInjectorFromEQU[2] = PAGE4;
                                gasolineInjectorFromEQU[3] = PAGE5;
                                gasolineInjector[0] = gasolineInjectorFromEQU[0] * 0.256F;
                                gasolineInjector[1] = gasolineInjectorFromEQU[1] * 0.256F;
                                gasolineInjector[2] = gasolineInjectorFromEQU[2] * 0.256F;
                                gasolineInjector[3] = gasolineInjectorFromEQU[3] * 0.256F;

                            }
                            break;
                        case Information_Type.FuelLast4:
                            checkSum = (byte)(version < 8 ? 0 : (PAGE2 + PAGE3 + PAGE4 + PAGE5 + PAGE6 + PAGE7));
                            if (version < 8 || checkSum == PAGE8)
                            {
                                gasolineInjectorFromEQU[4] = PAGE2;
                                gasolineInjectorFromEQU[5] = PAGE3;
                                gasolineInjectorFromEQU[6] = PAGE4;
                                gasolineInjectorFromEQU[7] = PAGE5;
                                // Below version 8 the pressure difference is recomputed from the
                                // last stored vacuum and regulator readings. From 8 on, the ECU
                                // supplies it together with the compensation result.
                                if (version < 8)
                                {
                                    differantialPressure = (byte)(RegulatorPressureValue > ManifoldVacuumValue ? RegulatorPressureValue - ManifoldVacuumValue : ManifoldVacuumValue - RegulatorPressureValue);
                                }
                                else {
                                    differantialPressure = PAGE6;
                                    ecmd_result = PAGE7;
                                }
                                gasolineInjector[4] = gasolineInjectorFromEQU[4] * 0.256F;
                                gasolineInjector[5] = gasolineInjectorFromEQU[5] * 0.256F;
                                gasolineInjector[6] = gasolineInjectorFromEQU[6] * 0.256F;
                                gasolineInjector[7] = gasolineInjectorFromEQU[7] * 0.256F;

                            }
                            break;
                        case Information_Type.LPGFirst4:
                            // This checksum covers PAGE2 to PAGE6, one byte fewer than the
                            // gasoline frames. It includes the state byte copied into ecuState4
                            // below.
                            checkSum = (byte)(version < 8 ? 0 : (PAGE2 + PAGE3 + PAGE4 + PAGE5 + PAGE6));
                            if (version < 8 || checkSum == PAGE8)
                            {

                                lpgInjectorFromEQU[0] = PAGE2;
                                lpgInjectorFromEQU[1] = PAGE3;
                                lpgInjectorFromEQU[2] = PAGE4;
                                lpgInjectorFromEQU[3] = PAGE5;
                                ecuState4 = PAGE6;
                                lpgInjector[0] = lpgInjectorFromEQU[0] * 0.256F;
                                lpgInjector[1] = lpgInjectorFromEQU[1] * 0.256F;
                                lpgInjector[2] = lpgInjectorFromEQU[2] * 0.256F;
                                lpgInjector[3] = lpgInjectorFromEQU[3] * 0.256F;

                            }
                            break;
                        case Information_Type.LPGLast4:
                            // The LPGLast4 checksum covers only PAGE2 to PAGE5.
                            checkSum = (byte)(version < 8 ? 0 : (PAGE2 + PAGE3 + PAGE4 + PAGE5));
                            if (version < 8 || checkSum == PAGE8)
                            {
                                lpgInjectorFromEQU[4] = PAGE2;
                                lpgInjectorFromEQU[5] = PAGE3;
                                lpgInjectorFromEQU[6] = PAGE4;
                                lpgInjectorFromEQU[7] = PAGE5;
                                lpgInjector[4] = lpgInjectorFromEQU[4] * 0.256F;
                                lpgInjector[5] = lpgInjectorFromEQU[5] * 0.256F;
                                lpgInjector[6] = lpgInjectorFromEQU[6] * 0.256F;
                                lpgInjector[7] = lpgInjectorFromEQU[7] * 0.256F;

                            }
                            break;
                        case Information_Type.MapInfo:
                            // Caps the two bias bytes: a PAGE3 of 12 is stored as 9, and a PAGE6
                            // of 20 as 16.
                            byte bias = PAGE3;
                            if (bias > 9) bias = 9;
                            else if (bias < 0) bias = 0;
                            vakum_bol = bias;
                            bias = PAGE6;
                            if (bias > 16) bias = 16;
                            else if (bias < 0) bias = 0;
                            injtime_bol = bias;
                            break;
                        case Information_Type.SingleParemeters:
                            // If any of PAGE3 to PAGE8 is 255, all six readings keep their
                            // previous values, while the fuel mode below is still processed.
                            if (PAGE3 != 255 && PAGE4 != 255 && PAGE5 != 255 && PAGE6 != 255 && PAGE7 != 255 && PAGE8 != 255 )
                            {
                                vacuumvalue = PAGE3;
                                regulatorPressureValue = PAGE4;
                                regulatorTermometerValue = PAGE5;
                                tankLevel = PAGE6;
                                injperust = PAGE7;
                                injperalt = PAGE8;
                            }
                            Fuel_Mode newFuelMode;
                            // Only the five Fuel_Mode codes are accepted; any other PAGE2 leaves
                            // the mode unchanged. The event fires only on an actual change, so
                            // repeated frames with the same mode raise nothing.
                            switch (PAGE2)
                            {
                                case 0:
                                case 22:
                                case 23:
                                case 11:
                                case 44:
                                    newFuelMode = (Fuel_Mode)PAGE2;
                                    if (newFuelMode != fuelmode)
                                    {
                                        fuelmode = newFuelMode;
                                        if (OnFuelModeChanged != null) OnFuelModeChanged.Invoke();
                                    }
                                    break;
                            }
                            break;
                        case Information_Type.None:
                            break;
                    }
                    return (Information_Type)PAGE9;
                }
                else return Information_Type.None;
            }
            /// <summary>
            /// ECU'dan conftype,setnumber,type,productionYear,productionMonth,productionDay değerlerini alır.
            /// (200)(4)
            /// </summary>
            /// <returns>okuma durumu</returns>
            public static bool ReadConfiguration()
            {
                // The two byte constants bind to SendCommandECU2(Byte, Byte), so the request is
                // 200,4 on ID 1539. The first reply received has to carry the 0,132 configuration
                // tag.
                if (SendCommandECU2(200, 4) == true)
                {
                    if (Is_Rx_Config_ID == false) return false;
                    {
                        // The version is stored before the date is parsed, so it is kept even when
                        // the date parsing fails and the method returns false.
                        version = PAGE9;
                        try {
                            // The year is 2000 plus PAGE8, the month is PAGE7 and the day is
                            // PAGE6. An impossible day, such as day 30 in month 2, falls back to
                            // day 1. An invalid month makes the second attempt throw as well, and
                            // the method returns false without raising the event.
                            productionDate = new DateTime(2000 + PAGE8, PAGE7, PAGE6);
                            if (OnConfParametersChanged != null) OnConfParametersChanged.Invoke();
                        }
                        catch
                        {
                            try
                            {
                                productionDate = new DateTime(2000 + PAGE8, PAGE7, 1);
                                if (OnConfParametersChanged != null) OnConfParametersChanged.Invoke();
                            }
                            catch
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else return false;
            }
            #endregion Information reading methods
            #endregion Read parameter and command methods
            #endregion Code sections
        }
        #endregion
        #region Enumarators
        /// <summary>
        /// Fuel Modes of Mimerel.
        /// </summary>
        public enum Fuel_Mode
        {
            /// <summary>
            /// Lpg Empty
            /// </summary>
            LpgEmpty = 44,
            /// <summary>
            /// Lpg Mode
            /// </summary>
            Lpg = 22,
            /// <summary>
            /// Lpg mode 2
            /// </summary>
            Lpg2 = 23,
            /// <summary>
            /// LPG Mapping
            /// </summary>
            ChangingToLpg = 11,
            /// <summary>
            /// Gasoline Mode
            /// </summary>
            Gasoline = 0
        }
        /// <summary>
        /// Gelen Otomatik bilgilerin hangisine set edileceğini belirtir.
        /// </summary>
        public enum Information_Type
        {
            /// <summary>
            /// Genel Sistem Bilgileri
            /// </summary>
            SingleParemeters = 0,
            /// <summary>
            /// 4 benzin enjektörü bilgisi (7-6-5-4)
            /// </summary>
            FuelFirst4 = 2,
            /// <summary>
            /// 4 benzin enjektörü bilgisi (3-2-1-0)
            /// </summary>
            FuelLast4 = 4,
            /// <summary>
            /// 4 Lpg enjektörü bilgisi(7-6-5-4)
            /// </summary>
            LPGFirst4 = 3,
            /// <summary>
            /// 4 Lpg enjektörü bilgisi (3-2-1-0)
            /// </summary>
            LPGLast4 = 5,
            /// <summary>
            /// Lpg Mapping Başladı . (200,01,0,XXXXX...)
            /// </summary>
            MapInfo = 1,
            /// <summary>
            /// Üretici Gömülü Yazılımda None set edildi ise buraya gönderilir.
            /// </summary>
            None = 6
        };
        #endregion
    }
}
