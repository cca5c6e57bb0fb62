/*
 * Declares the exported functions of the native TekTp32.DLL as static P/Invoke stubs, together
 * with named integer codes used alongside them. Each stub uses the stdcall convention. The runtime
 * binds an entry point lazily, on the first call to that stub, so a missing DLL or export shows up
 * as DllNotFoundException or EntryPointNotFoundException at that call and not when the class
 * loads. Results come back through int return values, caller-allocated byte arrays, StringBuilder
 * buffers and ref parameters. The class holds no fields, so any state kept between calls lives
 * inside the DLL.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace ExpressThermo2007Pro
{
    /// <summary>
    /// Every member is a const or a static extern, so callers reach everything through the type
    /// name and an instance carries nothing.
    /// </summary>
    public class TekPen32
    {

        /// <summary>
        /// These are numbered consecutively from 0 to 13, and tmSUCCESS is 0. Being const, the
        /// values are compiled into each calling assembly, so changing one means rebuilding every
        /// caller.
        /// </summary>
        public const int tmSUCCESS			= 0;
        public const int tmNO_COMPORT		= 1;
        public const int tmNO_PEN			= 2;
        public const int tmWRONG_MODE		= 3;
        public const int tmBAD_PORT			= 4;
        public const int tmINIT_FALSE		= 5;
        public const int tmDOWNLOAD_DONE	= 6;
        public const int tmNO_COIN_FOUND	= 7;
        public const int tmNO_MORE_COINS	= 8;
        public const int tmBAD_PACKET		= 9;
        public const int tmBAD_LENGTH		= 10;
        public const int tmBAD_VALUE		= 11;
        public const int tmNO_MATCH			= 12;
        public const int tmWRONG_PEN		= 13;
    
        public const int DS1920				=16;
        public const int DS1921				=33;
        /// <summary>
        /// DS1961 and DS1990 both equal 1, so one switch cannot list both as separate cases, and a
        /// value of 1 cannot be mapped back to a single name.
        /// </summary>
        public const int DS1961				=1;
        public const int DS1982				=9;
        public const int DS1985				=11;
        public const int DS1986				=15;
        public const int DS1990				=1;
        public const int DS1991				=2;
        public const int DS1992				=8;
        public const int DS1993				=6;
        public const int DS1994				=4;
        public const int DS1995				=10;
        public const int DS1996				=12;
        public const int TP2000				=132;
        /// <summary>
        /// From here on the codes are typed long. Comparing one with an int return value widens the
        /// int implicitly, but passing one where an int is expected needs an explicit cast.
        /// </summary>
        public const long TP2000_STNDRD		=33792;
        public const long TP2000_FLASH		=33920;
        public const long TR1500			=166;
        public const long TR1500_STNDRD		=42496;
        public const long CRICKET_IBUTTON	=42624;
        public const long CRICKET_125KHz	=42560;
        public const long CRICKET_1356KHz	=42640;
        public const long CRICKET_134KHz	=42608;
        public const long OWL				=42688;
        public const long TR1600			=42704;
        public const long TR1800			=42720;
        public const long TR2100			=42656;
        public const long BARCODE			=188;
        public const long RFID				=189;
        public const long KEYBOARD			=190;
        public const long TYPEBARCODE		=90;
        public const long TYPECOIN			=85;
        public const long TYPERFID			=91;
        public const long TYPEKB			=93;


        /// <summary>
        /// SetLastError=true lets a caller read the native error code with
        /// Marshal.GetLastWin32Error immediately after this call. ExactSpelling=true restricts the
        /// lookup to the exact export name, with no 'A'-suffixed fallback.
        /// </summary>
        [DllImport("TekTp32.DLL", CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxCopyScratch",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxCopyScratch(int Addr, int Offset);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxCRC8",ExactSpelling=true,SetLastError=true)]
        public static extern void tmxCRC8(int Crc8);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxCRC16",ExactSpelling=true,SetLastError=true)]
        public static extern void tmxCRC16(int CRC16);

        /// <summary>
        /// Dest is filled by the DLL; the caller passes an array at least as long as the packet.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxDataPacket",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxDataPacket(string SrcData, int DataLength, [Out]byte[] Dest);

        /// <summary>
        /// This declaration omits CharSet, ExactSpelling and SetLastError. CharSet therefore
        /// defaults to Ansi, the runtime may also try an 'A'-suffixed export name, and
        /// Marshal.GetLastWin32Error is not meaningful afterwards. RomId must be allocated by the
        /// caller at the size the DLL writes.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,EntryPoint="tmxFirstCoin")]
        public static extern int tmxFirstCoin([Out]byte[] RomId);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxGetCRC8",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxGetCRC8();

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxGetCRC16",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxGetCRC16();

        /// <summary>
        /// RevLevel is passed by reference, so the DLL writes the number straight into the caller's
        /// variable. sRevLevel must be created with enough Capacity for the text and its
        /// terminator, because the native side writes into a buffer of that size.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,EntryPoint="tmxGetDLLRev")]
        public static extern void tmxGetDLLRev(ref float RevLevel, StringBuilder sRevLevel);

        /// <summary>
        /// Dest is caller-allocated; with [Out] the marshaller makes the bytes the DLL writes
        /// visible in the managed array after the call.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxGetRomID",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxGetRomID([Out]byte[] Dest);

        /// <summary>
        /// The time comes back here as raw bytes, while tmxSetTime takes it as a string. A caller
        /// moving a value between the two therefore has to handle the ANSI string conversion
        /// itself.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxGetTime",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxGetTime([Out]byte[] Seconds);


        /// <summary>
        /// Dest receives text, so its Capacity must be set large enough before the call. The int
        /// flag is passed through unchanged.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxIDtoString",ExactSpelling=true,SetLastError=true)]
        public static extern void tmxIDtoString([Out] byte[] RomId, StringBuilder Dest, int flag);

        /// <summary>
        /// SrcData is a byte array rather than a string, so it can carry zero bytes, which a string
        /// parameter cannot. This declaration takes the default Ansi charset, allows 'A'-suffix
        /// name probing and captures no last error.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,EntryPoint="tmxPacketData")]
        public static extern int tmxPacketData(byte[] SrcData, int DataLength, [In]byte[]Dest);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxProgramPulse",ExactSpelling=true,SetLastError=true)]
        public static extern void tmxProgramPulse();

        /// <summary>
        /// Buff must be allocated by the caller. Addrss is passed by value, so the only status is
        /// the int return.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxReadPacket",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxReadPacket([Out]byte[] Buff, int Addrss);

        /// <summary>
        /// tmxReadPage and tmxReadRam share one signature: a caller-sized output array plus a page
        /// number passed by value.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxReadPage",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxReadPage([Out]byte[] Dest, int page);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxReadRam",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxReadRam([Out]byte[] Dest, int page);

        /// <summary>
        /// Unlike the page reads, this read takes both an address and an offset alongside the
        /// output array.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxReadScratch",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxReadScratch([Out]byte[] Dest, int Addr, int Offset);

        /// <summary>
        /// tmxSetCRC8 and tmxSetCRC16 are declared void, so no status comes back from them through
        /// this signature.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxSetCRC8",ExactSpelling=true,SetLastError=true)]
        public static extern void tmxSetCRC8(int value);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxSetCRC16",ExactSpelling=true,SetLastError=true)]
        public static extern void tmxSetCRC16(int value);

        /// <summary>
        /// String arguments declared with CharSet.Ansi are converted through the system code page
        /// into a zero-terminated buffer. Any embedded '\0' therefore ends the value the DLL sees,
        /// and characters outside the code page are replaced. The same holds for the other string
        /// inputs in this class.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxSetTime",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxSetTime(string Seconds);

        /// <summary>
        /// The argument and the result are both plain ints passed by value, so no buffer needs to
        /// be prepared.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxTouchByte",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxTouchByte(int RetByte);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxTouchBit",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxTouchBit(int Bit);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxTouchReset",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxTouchReset();

        /// <summary>
        /// Only the string is passed, so the DLL finds the end of the data from its zero
        /// terminator, not from a length argument.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxVerifyPacket",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxVerifyPacket(string SrcData);

        /// <summary>
        /// tmxWritePage and tmxWriteRam mirror tmxReadPage and tmxReadRam, but take the data as a
        /// string instead of a byte array.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxWritePage",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxWritePage(string SrcData, int page);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxWriteRam",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxWriteRam(string SrcData, int page);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tmxWriteScratch",ExactSpelling=true,SetLastError=true)]
        public static extern int tmxWriteScratch(string SrcData, int Addr, int Offset);

        /// <summary>
        /// The tpx declarations below follow the same pattern. Those with SetLastError=true support
        /// Marshal.GetLastWin32Error; the few that omit it do not.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxBeep",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxBeep(int BeepType);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxChangeMode",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxChangeMode(int Mode);

        /// <summary>
        /// RomId must be allocated by the caller. This stub, like tpxDownloadRec and tpxGetInfo,
        /// sets no CharSet, ExactSpelling or SetLastError.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,EntryPoint="tpxCheckForPen")]
        public static extern int tpxCheckForPen([Out]byte[] RomId);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxClearMemory",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxClearMemory();

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxClosePort",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxClosePort();

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxCompleteReset",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxCompleteReset();

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxCradleBusy",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxCradleBusy();

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxCradleReady",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxCradleReady();

        /// <summary>
        /// Seconds goes in as an ANSI string. DateStr and TimeStr are outputs whose Capacity must
        /// be set before the call.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxDateString",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxDateString(string Seconds, StringBuilder DateStr, StringBuilder TimeStr);

        /// <summary>
        /// All four StringBuilder outputs need their Capacity preset. Each one is copied back into
        /// the managed builder after the call.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxDateToSysString",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxDateToSysString(string TimeBytes, StringBuilder ShortDate, StringBuilder ShortTime, StringBuilder LongDate, StringBuilder LongTime);

        /// <summary>
        /// All three arrays are outputs that the caller sizes before the call. The int return is
        /// the only status.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,EntryPoint="tpxDownloadRec")]
        public static extern int tpxDownloadRec([Out]byte[] RomId, [Out]byte[]Seconds, [Out]byte[] Record);

        /// <summary>
        /// numrecs is passed by value as a 64-bit integer. Unlike the ref parameter of
        /// tpxReadCount, nothing the DLL does to it reaches the caller.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,EntryPoint="tpxGetRecordCount")]
        public static extern int tpxGetRecordCount(long numrecs);

        /// <summary>
        /// tpxGetInfo and tpxGetInfo1 have identical parameter lists. They differ only in their
        /// export names and in whether SetLastError and exact spelling apply.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,EntryPoint="tpxGetInfo")]
        public static extern int tpxGetInfo([Out]byte[] info);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxGetInfo1",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxGetInfo1([Out]byte[] info);

        /// <summary>
        /// This call has the same three-output-array shape as tpxDownloadRec; the second and third
        /// arrays are named TimeBytes and Data.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,EntryPoint="tpxHSDownloadRec")]
        public static extern int tpxHSDownloadRec([Out]byte[] RomId, [Out]byte[]TimeBytes, [Out]byte[] Data);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxInitFirmware",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxInitFirmware();

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxReadBeep",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxReadBeep(int BeepType, int Low, int High, int BeepLength);

        /// <summary>
        /// Count is passed by reference as a 64-bit value, so the caller's variable holds whatever
        /// the DLL wrote once the call returns.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxReadCount",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxReadCount(ref long Count);

        /// <summary>
        /// PenName must be created with enough Capacity before the call; the DLL writes the name
        /// into that buffer.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxReadName",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxReadName(StringBuilder PenName);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxSetDelay",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxSetDelay(int Seconds);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxSetMisnCode",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxSetMisnCode(int Code);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxSetRecLen",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxSetRecLen(int Length);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxSetRecNum",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxSetRecNum(int Num);

        /// <summary>
        /// Declared without SetLastError, so Marshal.GetLastWin32Error says nothing about this
        /// call; only the int return reports the outcome.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,EntryPoint="tpxSetupPort")]
        public static extern int tpxSetupPort(int Port);

        /// <summary>
        /// Here the roles are reversed from tpxDateString. DateStr and TimeStr are inputs, and
        /// Seconds is the StringBuilder output, which needs its Capacity preset.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxStringDate",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxStringDate(StringBuilder Seconds, string DateStr, string TimeStr);

        /// <summary>
        /// tpxStringToDate has the same signature as tpxStringDate and is used the same way with
        /// respect to buffers.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxStringToDate",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxStringToDate(StringBuilder Seconds, string DateStr, string TimeStr);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxTouchWait",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxTouchWait();

        /// <summary>
        /// tpxWriteBeep and tpxReadBeep share one signature of four ints passed by value.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxWriteBeep",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxWriteBeep(int BeepType, int Low, int High, int BeepLength);

        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxWriteControl",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxWriteControl(int Code);

        /// <summary>
        /// Name reaches the DLL as a zero-terminated ANSI string, so it is cut at any embedded
        /// '\0'.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxWriteName",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxWriteName(string Name);

        /// <summary>
        /// Both strings are marshalled as separate zero-terminated ANSI buffers, and inc is passed
        /// by value.
        /// </summary>
        [DllImport("TekTp32.DLL",CallingConvention=CallingConvention.StdCall,CharSet=CharSet.Ansi,EntryPoint="tpxWriteRecord",ExactSpelling=true,SetLastError=true)]
        public static extern int tpxWriteRecord(string src1, string src2, int inc);

    }
}
