// Stand-in for the HSIT tester device and its FireWire SDK. This is NOT the real QPSdk: it is a
// plain simulation written from the callers in HTO so the program runs without hardware.
using System;
using QPSdkNLib;

namespace QPVpLib
{
    /// <summary>
    /// The SDK surface the program calls. Every call is synchronous, returns at once and never
    /// throws; packets reach the callback from the stand-in's own delivery thread.
    /// </summary>
    public class QPSdk
    {
        public enum VP_STATUS
        {
            ERROR_NONE = 0,
            VP_NO_ERR = 0,
            ERROR_NOT_OPEN,
            ERROR_NO_ADAPTER,
            ERROR_NO_DEVICE,
            ERROR_BAD_PARAM,
        }

        public delegate void fVpPktNotifyCallBack(int AdapterIndex, int connId, int VPPacketType, UInt16 VPLabel,
            byte LRegOff, byte Block, UInt16 Data, byte CRC, bool bValidCRC8,
            int rawQuadlet0, int rawQuadlet1, ulong TimeStamp);

        public struct VPIO_VERSAPHY_PACKET_INFO
        {
            public int VPPacketType;
            public int AdapterIndex;
            public int connId;
            public UInt16 VPLabel;
            public byte LRegOff;
            public byte Block;
            public UInt16 Data;
            public byte CRC;
            public bool bValidCRC8;
            public int rawQuadlet0;
            public int rawQuadlet1;
            public ulong TimeStamp;
        }

        private const uint HANDLE_BASE = 0x4853_0000;

        private static VP_STATUS _lastStatus = VP_STATUS.ERROR_NONE;

        #region Discovery (stand-in additions used by the main window)
        /// <summary>
        /// Reads HSIT_TESTERS / HSIT_FAULTS and rebuilds the simulated testers, one per adapter.
        /// No tester gives ERROR_NO_ADAPTER and count 0.
        /// </summary>
        public static VP_STATUS VPGetAdapterCount(out int count)
        {
            count = 0;
            try
            {
                count = HsitBus.Build();
            }
            catch (Exception)
            {
                count = 0;
            }
            return Done(count > 0 ? VP_STATUS.ERROR_NONE : VP_STATUS.ERROR_NO_ADAPTER);
        }

        /// <summary>The VP label of the tester on this adapter (0x101, 0x102, ...).</summary>
        public static VP_STATUS VPGetAdapterVpLabel(int adapterIndex, out ushort vpLabel)
        {
            vpLabel = 0;
            lock (HsitBus.Sync)
            {
                HsitTester tester = HsitBus.Find(adapterIndex);
                if (tester == null)
                    return Done(VP_STATUS.ERROR_NO_ADAPTER);
                vpLabel = tester.Label;
            }
            return Done(VP_STATUS.ERROR_NONE);
        }
        #endregion

        #region Connection
        /// <summary>
        /// Opens the connection to the tester on this adapter and routes its packets to cb.
        /// connId is always 0.
        /// </summary>
        public static VP_STATUS VPOpenConnectionCallback(int adapterIndex, out int connId, fVpPktNotifyCallBack cb, out UInt32 hDevice)
        {
            connId = 0;
            hDevice = 0;
            lock (HsitBus.Sync)
            {
                HsitTester tester = HsitBus.Find(adapterIndex);
                if (tester == null)
                    return Done(VP_STATUS.ERROR_NO_DEVICE);
                tester.Callback = cb;
                tester.Opened = true;
                hDevice = HANDLE_BASE + (uint)adapterIndex;
            }
            return Done(VP_STATUS.ERROR_NONE);
        }

        public static VP_STATUS VPGetDeviceGUID(int adapterIndex, int connId, byte[] guid)
        {
            if (guid == null || guid.Length < 8 || connId != 0)
                return Done(VP_STATUS.ERROR_BAD_PARAM);
            lock (HsitBus.Sync)
            {
                HsitTester tester = HsitBus.Find(adapterIndex);
                if (tester == null)
                    return Done(VP_STATUS.ERROR_NO_DEVICE);
                Array.Copy(tester.Guid, guid, 8);
            }
            return Done(VP_STATUS.ERROR_NONE);
        }

        public static string VpGetStatus1394MessageString()
        {
            switch (_lastStatus)
            {
                case VP_STATUS.ERROR_NONE: return "No error.";
                case VP_STATUS.ERROR_NOT_OPEN: return "The device connection is not open.";
                case VP_STATUS.ERROR_NO_ADAPTER: return "No 1394 adapter found.";
                case VP_STATUS.ERROR_NO_DEVICE: return "No HSIT device answers at that address.";
                case VP_STATUS.ERROR_BAD_PARAM: return "Invalid block, register or buffer.";
                default: return "Unknown 1394 error.";
            }
        }
        #endregion

        #region Register access
        public static VP_STATUS VPReadDeviceRegVpLabel(int adapterIndex, UInt16 vpLabel, int bus, byte block, byte reg, out UInt32 data)
        {
            return Transfer(ByLabel(adapterIndex, vpLabel), block, reg, false, 0, null, out data);
        }

        public static VP_STATUS VPReadDeviceRegConnection(UInt32 hDevice, byte block, byte reg, out UInt32 data)
        {
            return Transfer(ByHandle(hDevice), block, reg, false, 0, null, out data);
        }

        /// <summary>rspPkt[0] and [1] get the response quadlets; the data is in rspPkt[1] bits 23..8.</summary>
        public static VP_STATUS VPReadDeviceRegConnectionW(UInt32 hDevice, byte block, byte reg, uint[] rspPkt)
        {
            uint data;
            return Transfer(ByHandle(hDevice), block, reg, false, 0, rspPkt, out data);
        }

        public static VP_STATUS VPReadDeviceRegPhysical(int adapterIndex, UInt16 phyId, int bus, byte block, byte reg, out UInt32 data)
        {
            return Transfer(ByPhysical(adapterIndex, phyId), block, reg, false, 0, null, out data);
        }

        public static VP_STATUS VPReadDeviceRegPhysicalW(int adapterIndex, UInt16 phyId, int bus, byte block, byte reg, UInt32[] rspPkt)
        {
            uint data;
            return Transfer(ByPhysical(adapterIndex, phyId), block, reg, false, 0, rspPkt, out data);
        }

        /// <summary>Only the low 16 bits of data are written.</summary>
        public static VP_STATUS VPWriteDeviceRegConnection(UInt32 hDevice, byte block, byte reg, UInt32 data, uint[] wrtRspPkt)
        {
            uint unused;
            return Transfer(ByHandle(hDevice), block, reg, true, (ushort)data, wrtRspPkt, out unused);
        }

        public static VP_STATUS VPWriteDeviceRegPhysical(int adapterIndex, UInt16 phyId, int bus, byte block, byte reg, UInt16 data, uint[] wrtRspPkt)
        {
            uint unused;
            return Transfer(ByPhysical(adapterIndex, phyId), block, reg, true, data, wrtRspPkt, out unused);
        }
        #endregion

        #region Helpers
        // Each lookup returns a status and, on success, the tester. Called with HsitBus.Sync held.
        private delegate VP_STATUS Lookup(out HsitTester tester);

        private static Lookup ByHandle(uint hDevice)
        {
            return delegate (out HsitTester tester)
            {
                tester = hDevice >= HANDLE_BASE ? HsitBus.Find((int)(hDevice - HANDLE_BASE)) : null;
                if (tester == null || !tester.Opened)
                {
                    tester = null;
                    return VP_STATUS.ERROR_NOT_OPEN;
                }
                return VP_STATUS.ERROR_NONE;
            };
        }

        private static Lookup ByLabel(int adapterIndex, ushort vpLabel)
        {
            return delegate (out HsitTester tester)
            {
                tester = HsitBus.Find(adapterIndex);
                if (tester != null && tester.Label == vpLabel)
                    return VP_STATUS.ERROR_NONE;
                tester = null;
                return VP_STATUS.ERROR_NO_DEVICE;
            };
        }

        private static Lookup ByPhysical(int adapterIndex, ushort phyId)
        {
            return delegate (out HsitTester tester)
            {
                tester = HsitBus.Find(adapterIndex);
                if (tester != null && tester.PhysId == phyId)
                    return VP_STATUS.ERROR_NONE;
                tester = null;
                return VP_STATUS.ERROR_NO_DEVICE;
            };
        }

        private static VP_STATUS Transfer(Lookup lookup, byte block, byte reg, bool write, ushort value, uint[] pkt, out uint data)
        {
            data = 0;
            if (block > 63 || reg > 0x0E || (reg & 1) != 0)
                return Done(VP_STATUS.ERROR_BAD_PARAM);
            try
            {
                lock (HsitBus.Sync)
                {
                    HsitTester tester;
                    VP_STATUS status = lookup(out tester);
                    if (status != VP_STATUS.ERROR_NONE)
                        return Done(status);
                    data = tester.Transfer(block, reg, write, value, pkt);
                }
            }
            catch (Exception)
            {
                return Done(VP_STATUS.ERROR_NO_DEVICE);
            }
            return Done(VP_STATUS.ERROR_NONE);
        }

        private static VP_STATUS Done(VP_STATUS status)
        {
            _lastStatus = status;
            return status;
        }
        #endregion
    }
}
