/*
 * Maps a drive parameter PN address to a CANopen-over-EtherCAT object dictionary index and
 * subindex. Addresses below 1000 fall into blocks of 200, and addresses from 1000 up fall into
 * blocks of 100. ObjIndex looks up the start of the block in a table that the static constructor
 * fills. ObjSubIndex gives the offset inside the block plus one, so callers use both methods for
 * one address.
 */
using System.Collections.Generic;

namespace IXRANEX.EservoX.Data
{
    public static class CoeObjDictManager
    {
        public static ushort ObjIndex(ushort pnAddr)
        {
            ushort c = 0;
            if (pnAddr < 1000)
            {
                // 8192-8196
                c = (ushort)((pnAddr / 200) * 200); // 取 0, 200, 400, 600, 800 
            }
            else
            {
                // 8197
                c = (ushort)((pnAddr / 100) * 100); // 取 1000, 1100, 1200, 1300, 1400, 1500, 1600
            }
            if (thePnIndexDict.ContainsKey(c))
            {
                return thePnIndexDict[c];
            }
            // Block starts of 1700 and above have no table entry, so those addresses get 0.
            return 0; // Not Defined
        }
        public static byte ObjSubIndex(ushort pnAddr)
        {
            byte c = 0;
            if (pnAddr < 1000)
            {
                // The offset is at most 199, so adding one below still fits a byte: 450 gives 50
                // and then 51.
                c = (byte)(pnAddr % 200); // 0-199
            }
            else
            {
                // 1234 gives 34 and then 35.
                c = (byte)(pnAddr % 100); // 0-99
            }
            // Subindex 0 is never produced, because the offset is shifted by one.
            return (byte)(c + 1); // +1
        }


        /// <summary>
        /// Runs before either public method is first used, so the table is always filled before a
        /// lookup.
        /// </summary>
        static CoeObjDictManager()
        {
            thePnIndexDict = new Dictionary<ushort, ushort>();
            Load();
        }
        private static void Load()
        {
            thePnIndexDict.Add(0, 8192);
            thePnIndexDict.Add(200, 8193);
            thePnIndexDict.Add(400, 8194);
            thePnIndexDict.Add(600, 8195);
            thePnIndexDict.Add(800, 8196);
            thePnIndexDict.Add(1000, 8197);
            thePnIndexDict.Add(1100, 8198);
            thePnIndexDict.Add(1200, 8199);
            thePnIndexDict.Add(1300, 8200);
            thePnIndexDict.Add(1400, 8201);
            thePnIndexDict.Add(1500, 8202);
            thePnIndexDict.Add(1600, 8203);
        }
        private static Dictionary<ushort, ushort> thePnIndexDict;
    }
}
