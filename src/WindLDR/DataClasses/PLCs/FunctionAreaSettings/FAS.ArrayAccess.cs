using System;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS
    {
        #region FAS array access

        /// <summary>
        /// Writes the low size bytes of value at address, least significant byte first.
        /// </summary>
        public void WriteToArray(byte[] array, int address, ulong value, int size)
        {
            for (int i = 0; i < size && i < 8; i++)
            {
                array[address + i] = (byte)(value >> (8 * i));
            }
        }

        /// <summary>
        /// Writes the low size bytes of a signed value (two's complement), least significant
        /// byte first.
        /// </summary>
        public void WriteToArray(byte[] array, int address, int value, int size)
        {
            WriteToArray(array, address, unchecked((ulong)(long)value), size);
        }

        /// <summary>
        /// Copies the first size bytes of value to address.
        /// </summary>
        public void WriteToArray(byte[] array, int address, byte[] value, int size)
        {
            Array.Copy(value, 0, array, address, Math.Min(size, value.Length));
        }

        /// <summary>
        /// The byte at address; current when the array does not reach it.
        /// </summary>
        protected static byte ReadByteFromArray(byte[] array, int address, byte current)
        {
            return (array != null && address + 1 <= array.Length) ? array[address] : current;
        }

        protected static ushort ReadUInt16FromArray(byte[] array, int address, uint current)
        {
            return (array != null && address + 2 <= array.Length) ? BitConverter.ToUInt16(array, address) : (ushort)current;
        }

        protected static uint ReadUInt32FromArray(byte[] array, int address, uint current)
        {
            return (array != null && address + 4 <= array.Length) ? BitConverter.ToUInt32(array, address) : current;
        }

        protected static ulong ReadUInt64FromArray(byte[] array, int address, ulong current)
        {
            return (array != null && address + 8 <= array.Length) ? BitConverter.ToUInt64(array, address) : current;
        }

        /// <summary>
        /// A new array of the length of current read from address; current when the array does
        /// not reach its end.
        /// </summary>
        protected static byte[] ReadByteArrayFromArray(byte[] array, int address, byte[] current)
        {
            if (array == null || address + current.Length > array.Length)
            {
                return current;
            }
            byte[] value = new byte[current.Length];
            Array.Copy(array, address, value, 0, value.Length);
            return value;
        }

        #endregion
    }
}
