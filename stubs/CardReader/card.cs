// Stand-in for the PC/SC smart-card reader wrapper `card` (namespace TeldeVan.ReadCard), written
// for TeldeVan with the members wStoreDebit calls. It does not call winscard/pcsclite: it answers
// as a PC/SC service with no reader attached (SCardListReaders: no readers available; SCardConnect:
// unknown reader), so the screen takes its own "no device" paths. A test may attach a simulated
// reader and card through the static Readers list and CardUid; the return codes are PC/SC's own.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace TeldeVan.ReadCard
{
    public static class card
    {
        #region Simulation (test hooks)

        /// <summary>Whether the smart-card service is running (false: SCardEstablishContext fails).</summary>
        public static bool ServiceRunning { get; set; } = true;

        /// <summary>Names of the attached readers; empty means none.</summary>
        public static List<string> Readers { get; } = new List<string>();

        /// <summary>UID of the card on the reader; null means no card.</summary>
        public static byte[] CardUid { get; set; }

        private static int _nextHandle = 0x1000;
        private static readonly HashSet<int> _contexts = new HashSet<int>();
        private static readonly HashSet<int> _cards = new HashSet<int>();

        #endregion

        #region Types and constants (PC/SC)

        public enum SCARD_SCOPE { SCARD_SCOPE_USER = 0, SCARD_SCOPE_TERMINAL = 1, SCARD_SCOPE_SYSTEM = 2 }

        public enum SCARD_SHARE { SCARD_SHARE_EXCLUSIVE = 1, SCARD_SHARE_SHARED = 2, SCARD_SHARE_DIRECT = 3 }

        public enum SCARD_PROTOCOL { SCARD_PROTOCOL_UNDEFINED = 0, SCARD_PROTOCOL_T0 = 1, SCARD_PROTOCOL_T1 = 2, SCARD_PROTOCOL_RAW = 4 }

        public enum SCARD_DICONNECT { SCARD_LEAVE_CARD = 0, SCARD_RESET_CARD = 1, SCARD_UNPOWER_CARD = 2, SCARD_EJECT_CARD = 3 }

        public enum SCARD_ERR_CODE
        {
            SCARD_S_SUCCESS = 0,
            SCARD_E_INVALID_HANDLE = unchecked((int)0x80100003),
            SCARD_E_INVALID_PARAMETER = unchecked((int)0x80100004),
            SCARD_E_UNKNOWN_READER = unchecked((int)0x80100009),
            SCARD_E_INSUFFICIENT_BUFFER = unchecked((int)0x80100008),
            SCARD_E_NO_SMARTCARD = unchecked((int)0x8010000C),
            SCARD_E_NOT_TRANSACTED = unchecked((int)0x80100016),
            SCARD_E_READER_UNAVAILABLE = unchecked((int)0x80100017),
            SCARD_E_NO_SERVICE = unchecked((int)0x8010001D),
            SCARD_E_SERVICE_STOPPED = unchecked((int)0x8010001E),
            SCARD_E_NO_READERS_AVAILABLE = unchecked((int)0x8010002E),
            SCARD_W_REMOVED_CARD = unchecked((int)0x80100069)
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SCARD_READERSTATE
        {
            public string RdrName;
            public int UserData;
            public int RdrCurrState;
            public int RdrEventState;
            public int ATRLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 37)]
            public byte[] ATRValue;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SCARD_IO_REQUEST
        {
            public int dwProtocol;
            public int cbPciLength;
        }

        #endregion

        #region Calls

        public static int SCardEstablishContext(int dwScope, int pvReserved1, int pvReserved2, ref int phContext)
        {
            if (!ServiceRunning) return (int)SCARD_ERR_CODE.SCARD_E_NO_SERVICE;
            lock (_contexts) { phContext = _nextHandle++; _contexts.Add(phContext); }
            return (int)SCARD_ERR_CODE.SCARD_S_SUCCESS;
        }

        public static int SCardReleaseContext(int hContext)
        {
            lock (_contexts) return _contexts.Remove(hContext) ? 0 : (int)SCARD_ERR_CODE.SCARD_E_INVALID_HANDLE;
        }

        /// <summary>Reader names as one buffer of zero-terminated names ending in an extra zero.
        /// With a null buffer only the needed size is returned.</summary>
        public static int SCardListReaders(int hContext, byte[] Groups, byte[] Readers, ref int pcchReaders)
        {
            if (!ServiceRunning) { pcchReaders = 0; return (int)SCARD_ERR_CODE.SCARD_E_NO_SERVICE; }
            // a zero context is allowed here, as PC/SC lists readers without one
            if (hContext != 0 && !ValidContext(hContext)) { pcchReaders = 0; return (int)SCARD_ERR_CODE.SCARD_E_INVALID_HANDLE; }
            List<string> names;
            lock (card.Readers) names = new List<string>(card.Readers);
            if (names.Count == 0) { pcchReaders = 0; return (int)SCARD_ERR_CODE.SCARD_E_NO_READERS_AVAILABLE; }
            var sb = new StringBuilder();
            foreach (var n in names) sb.Append(n).Append('\0');
            sb.Append('\0');
            var bytes = Encoding.ASCII.GetBytes(sb.ToString());
            if (Readers == null) { pcchReaders = bytes.Length; return 0; }
            if (Readers.Length < bytes.Length) { pcchReaders = bytes.Length; return (int)SCARD_ERR_CODE.SCARD_E_INSUFFICIENT_BUFFER; }
            Array.Copy(bytes, Readers, bytes.Length);
            pcchReaders = bytes.Length;
            return 0;
        }

        public static int SCardConnect(int hContext, string szReaderName, int dwShareMode, int dwPrefProtocol, ref int phCard, ref int ActiveProtocol)
        {
            if (!ServiceRunning) return (int)SCARD_ERR_CODE.SCARD_E_SERVICE_STOPPED;
            if (!ValidContext(hContext)) return (int)SCARD_ERR_CODE.SCARD_E_INVALID_HANDLE;
            bool known;
            lock (Readers) known = szReaderName != null && Readers.Contains(szReaderName);
            if (!known) return (int)SCARD_ERR_CODE.SCARD_E_UNKNOWN_READER;
            if (CardUid == null) return (int)SCARD_ERR_CODE.SCARD_W_REMOVED_CARD;
            lock (_cards) { phCard = _nextHandle++; _cards.Add(phCard); }
            ActiveProtocol = (dwPrefProtocol & (int)SCARD_PROTOCOL.SCARD_PROTOCOL_T1) != 0 ? (int)SCARD_PROTOCOL.SCARD_PROTOCOL_T1 : (int)SCARD_PROTOCOL.SCARD_PROTOCOL_T0;
            return 0;
        }

        public static int SCardDisconnect(int hCard, int Disposition)
        {
            lock (_cards) return _cards.Remove(hCard) ? 0 : (int)SCARD_ERR_CODE.SCARD_E_INVALID_HANDLE;
        }

        /// <summary>Sends an APDU to the card. The simulated card answers "get UID" (FF CA 00 00 ..)
        /// with its UID and 90 00; anything else with 6A 81 (function not supported).</summary>
        public static unsafe int SCardTransmit(int hCard, ref SCARD_IO_REQUEST pioSendRequest, ref byte SendBuff, int SendBuffLen,
                                               ref SCARD_IO_REQUEST pioRecvRequest, ref byte RecvBuff, ref int RecvBuffLen)
        {
            bool valid;
            lock (_cards) valid = _cards.Contains(hCard);
            if (!valid) return (int)SCARD_ERR_CODE.SCARD_E_INVALID_HANDLE;
            var uid = CardUid;
            if (uid == null) return (int)SCARD_ERR_CODE.SCARD_W_REMOVED_CARD;
            byte[] apdu = new byte[Math.Max(0, SendBuffLen)];
            fixed (byte* ps = &SendBuff) for (int i = 0; i < apdu.Length; i++) apdu[i] = ps[i];

            byte[] reply;
            if (apdu.Length >= 4 && apdu[0] == 0xFF && apdu[1] == 0xCA && apdu[2] == 0x00)
            {
                reply = new byte[uid.Length + 2];
                Array.Copy(uid, reply, uid.Length);
                reply[uid.Length] = 0x90; reply[uid.Length + 1] = 0x00;
            }
            else reply = new byte[] { 0x6A, 0x81 };

            if (RecvBuffLen < reply.Length) { RecvBuffLen = reply.Length; return (int)SCARD_ERR_CODE.SCARD_E_INSUFFICIENT_BUFFER; }
            fixed (byte* pr = &RecvBuff) for (int i = 0; i < reply.Length; i++) pr[i] = reply[i];
            RecvBuffLen = reply.Length;
            return 0;
        }

        /// <summary>Text for a PC/SC return code.</summary>
        public static string GetScardErrMsg(int ReturnCode)
        {
            switch (ReturnCode)
            {
                case (int)SCARD_ERR_CODE.SCARD_S_SUCCESS: return "No error.";
                case (int)SCARD_ERR_CODE.SCARD_E_INVALID_HANDLE: return "The supplied handle was invalid.";
                case (int)SCARD_ERR_CODE.SCARD_E_INVALID_PARAMETER: return "One or more of the supplied parameters could not be properly interpreted.";
                case (int)SCARD_ERR_CODE.SCARD_E_INSUFFICIENT_BUFFER: return "The data buffer to receive returned data is too small.";
                case (int)SCARD_ERR_CODE.SCARD_E_UNKNOWN_READER: return "The specified reader name is not recognized.";
                case (int)SCARD_ERR_CODE.SCARD_E_NO_SMARTCARD: return "The operation requires a smart card, but no smart card is currently in the device.";
                case (int)SCARD_ERR_CODE.SCARD_E_NOT_TRANSACTED: return "An attempt was made to end a non-existent transaction.";
                case (int)SCARD_ERR_CODE.SCARD_E_READER_UNAVAILABLE: return "The specified reader is not currently available for use.";
                case (int)SCARD_ERR_CODE.SCARD_E_NO_SERVICE: return "The smart card resource manager is not running.";
                case (int)SCARD_ERR_CODE.SCARD_E_SERVICE_STOPPED: return "The smart card resource manager has shut down.";
                case (int)SCARD_ERR_CODE.SCARD_E_NO_READERS_AVAILABLE: return "Cannot find a smart card reader.";
                case (int)SCARD_ERR_CODE.SCARD_W_REMOVED_CARD: return "The smart card has been removed, so further communication is not possible.";
                default: return "Unknown error 0x" + ReturnCode.ToString("X8") + ".";
            }
        }

        private static bool ValidContext(int hContext)
        {
            lock (_contexts) return _contexts.Contains(hContext);
        }

        #endregion
    }
}
