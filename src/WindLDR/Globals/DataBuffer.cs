/*
 * Growable list of bytes for assembling binary data. Numbers are appended in their BitConverter
 * byte form, strings as ASCII bytes and points as two ints, and GetDataBuffer hands back a copy of
 * everything added so far.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace WindLDR.Globals
{
    public class DataBuffer
    {
        private System.Collections.Generic.List<byte> dataBuffer;
        private const int m_iInitialSize = 100;
        private const int m_iInt32Size = 4;		// the number of bytes in a 32-bit integer is 4.
        private const int m_iUint32Size = 4;

        /// <summary>
        /// The index must be between 0 and Size - 1; List&lt;byte&gt; throws
        /// ArgumentOutOfRangeException otherwise.
        /// </summary>
        public byte this[int a_iIndex]
        {
            get
            {
                int iIndex = a_iIndex;

                return dataBuffer[iIndex];

            }
            set
            {
                int iIndex = a_iIndex;

                dataBuffer[iIndex] = value;
            }
        }

        public DataBuffer()
        {
            dataBuffer = new List<byte>();
        }


        //This Function to add a byte to vector
        public void Add(byte a_byteData)
        {
            this.dataBuffer.Add(a_byteData);

        }

        //This Function to add array of byte  to vector
        public void Add(byte[] a_bytesData)
        {
            if (a_bytesData == null)
                return;

            for (int i = 0; i < a_bytesData.Length; i++)
                dataBuffer.Add(a_bytesData[i]);

        }

        //This Function to add  string to vector
        public void Add(string a_stringData)
        {
            if (a_stringData == null)
                return;

            // ASCII encoding turns every character outside 0-127 into '?'. No length or terminator
            // is written, so a reader has to know the string's size.
            byte[] bytesData = System.Text.Encoding.ASCII.GetBytes(a_stringData);

            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);

        }

        //This Function to add  int to vector
        public void Add(int a_iIntegerData)
        {
            // BitConverter uses the machine's byte order; on little-endian systems 258 becomes the
            // bytes 02 01 00 00.
            byte[] bytesData = BitConverter.GetBytes(a_iIntegerData);

            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);

        }

        //This Function to add  unit to vector
        public void Add(uint a_UIntData)
        {
            byte[] bytesData = BitConverter.GetBytes(a_UIntData);

            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);

        }

        //This Function to add  unit to vector
        public void Add(ushort a_UIntData)
        {
            byte[] bytesData = BitConverter.GetBytes(a_UIntData);

            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);

        }

        //This Function to add  Int16 to vector
        public void Add(Int16 Int16Data)
        {
            byte[] bytesData = BitConverter.GetBytes(Int16Data);

            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);

        }

        /// <summary>
        /// Stores X and then Y as two 4-byte ints, 8 bytes in all.
        /// </summary>
        public void Add(System.Drawing.Point a_point)
        {
            this.Add(a_point.X);
            this.Add(a_point.Y);
        }

        //This Function to Get byte array From the vector
        public byte[] GetDataBuffer()
        {
            // Returns a new array, so later Add calls do not change it.
            return dataBuffer.ToArray();
        }

        public void Add(byte[] a_bytesData, int a_iStartIndex, int a_iEndIndex)
        {


            // Copies from a_iStartIndex up to but not including a_iEndIndex; 2 and 5 add bytes 2,
            // 3 and 4.
            for (int i = a_iStartIndex; i < a_iEndIndex; i++)
                dataBuffer.Add(a_bytesData[i]);

        }


        public void Close()
        {

            // After Close every other member fails, because the list is null.
            dataBuffer = null;
        }


        public void RemoveAt(int index)
        {
            dataBuffer.RemoveAt(index);
        }

        public int Size
        {
            get { return dataBuffer.Count; }
        }
    }
}
