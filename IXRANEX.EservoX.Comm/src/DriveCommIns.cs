/*
 * Carries the fields of one drive instruction: a NIC id, slave and group indexes, a parameter
 * address, a byte count, a data buffer and a type string. It is plain data with get/set pairs and
 * no checks. Any value, including null for the strings and for Buffer, is stored as given.
 */
using System;
using IXRANEX.EservoX.Data;

namespace IXRANEX.EservoX.Comm {
    //---------------------------------------------------------------------
	//---------------------------------------------------------------------
    public class DriveCommIns:CommIns {
		//---------------------------------------------------------------------
		//---------------------------------------------------------------------
		private string nicid="";
        private ushort slaveindex = 0;
		private ushort groupindex = 0;
        /// <summary>
        /// Stored as a byte, so only addresses 0 to 255 fit, unlike the ushort PnAddr of
        /// CommWorkerParameter.
        /// </summary>
        private byte pnAddr = 0;
        /// <summary>
        /// Nothing here keeps this count consistent with Buffer.Length.
        /// </summary>
        private int bytesize = 0;
		/// <summary>
		/// Starts as a 4-byte array; the Buffer getter hands out this same array, so writes through
		/// it change this instruction's data.
		/// </summary>
		private byte[] buffer = new byte[4];
		private string type = "";
        
		//---------------------------------------------------------------------
		//--------------------------------------------------------------------- 
		public string Nicid {
			get { return nicid; }
			set { nicid = value; }
		}        
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public ushort SlaveIndex
        {
            get { return slaveindex; }
            set { slaveindex = value; }
        }
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public ushort GroupIndex
        {
            get { return groupindex; }
            set { groupindex = value; }
        }
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public byte PnAddr
        {
            get { return pnAddr; }
            set { pnAddr = value; }
        }
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public int ByteSize
        {
            get { return bytesize; }
            set { bytesize = value; }
        }
		//---------------------------------------------------------------------
		//--------------------------------------------------------------------- 
		public byte[] Buffer {
			get { return buffer; }
			set { buffer = value; }
		}
		//---------------------------------------------------------------------
		//--------------------------------------------------------------------- 
		public string Type {
			get { return type; }
			set { type = value; }
		}
    }
}
