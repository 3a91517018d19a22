/*
 * Chooses where each kind of lockable array keeps its data. An array whose element count crosses
 * MAX_MEMORY_SIZE gets a file-mapped implementation, and a smaller one gets a memory-mapped
 * implementation. Both come back behind the same ILockable interface, so callers do not see which
 * one they got. Internal overloads take the library's own unmanaged array types; public ones take
 * a length, a managed System.Array, or raw bytes plus a length. The boundary case differs by
 * overload: some switch to a file at exactly MAX_MEMORY_SIZE elements (>=), others only above it
 * (>). For RGB data the count is pixels, Width times Height.
 */
using System;

namespace UnmngdMem.LockableMemory
{
    using LockableMemory.IntArray;
    using LockableMemory.FloatArray;
    using LockableMemory.ShortArray;
    using LockableMemory.ByteArray;
    using LockableMemory.RgbArray;
    using LockableMemory.DoubleArray;


    public static class LockableArrayUtility
    {
        /// <summary>
        /// The limit counts elements, not bytes, so the memory it allows depends on the type.
        /// 4194304 elements are 16 MiB of ints or floats, 8 MiB of shorts, 4 MiB of bytes and 32
        /// MiB of doubles.
        /// </summary>
        public const int MAX_MEMORY_SIZE = 4194304; //4Mdata=16MByte

        //Lockable 4byte INT Array
        internal static ILockableIntArray CreateIntArray(Int_Array array)
        {
            int sizeOfData = array.Length;
            // At exactly 4194304 elements this overload already chooses the file-backed array.
            if (sizeOfData >= MAX_MEMORY_SIZE){
                return new FileMappedLockableIntArray(array);
            }
            return new MemoryMappedLockableIntArray(array);
        }
        
        public static ILockableIntArray CreateIntArray(int size)
        {
            // Same inclusive test: CreateIntArray(4194304) returns a file-mapped array.
            if (size >= MAX_MEMORY_SIZE){
                return new FileMappedLockableIntArray(size);
            }
            return new MemoryMappedLockableIntArray(size);
        }
        
        public static ILockableIntArray CreateIntArray(System.Array array)
        {
            // For a multidimensional array, Length is the total across all dimensions, so an
            // int[2048, 2048] counts as 4194304 and goes to a file.
            int sizeOfData = array.Length;
            if (sizeOfData >= MAX_MEMORY_SIZE){
                return new FileMappedLockableIntArray(array);
            }
            return new MemoryMappedLockableIntArray(array);
        }

        public static ILockableIntArray CreateIntArray(byte[] array, int Length)
        {
            int sizeOfData = Length;
            // Strict comparison on the caller's Length, not on the byte array's size. Length
            // 4194304 stays memory-mapped; 4194305 goes to a file.
            if (sizeOfData > MAX_MEMORY_SIZE){
                return new FileMappedLockableIntArray(array, Length);
            }
            return new MemoryMappedLockableIntArray(array, Length);
        }


        //Lockable 4byte FLOAT Array
        internal static ILockableFloatArray CreateFloatArray(Float_Array array)
        {
            // The float overloads use the same thresholds as the int ones: inclusive for the first
            // three, strict for the byte-array form.
            int sizeOfData = array.Length;
            if (sizeOfData >= MAX_MEMORY_SIZE){
                return new FileMappedLockableFloatArray(array);
            }
            return new MemoryMappedLockableFloatArray(array);
        }

        public static ILockableFloatArray CreateFloatArray(int size)
        {
            if (size >= MAX_MEMORY_SIZE){
                return new FileMappedLockableFloatArray(size);
            }
            return new MemoryMappedLockableFloatArray(size);
        }

        public static ILockableFloatArray CreateFloatArray(System.Array array)
        {
            int sizeOfData = array.Length;
            if (sizeOfData >= MAX_MEMORY_SIZE){
                return new FileMappedLockableFloatArray(array);
            }
            return new MemoryMappedLockableFloatArray(array);
        }

        public static ILockableFloatArray CreateFloatArray(byte[] array, int Length)
        {
            int sizeOfData = Length;
            if (sizeOfData > MAX_MEMORY_SIZE)
            {
                return new FileMappedLockableFloatArray(array, Length);
            }
            return new MemoryMappedLockableFloatArray(array, Length);
        }
        

        //Lockable 2byte Short Array
        internal static ILockableShortArray CreateShortArray(Short_Array array)
        {
            // Inclusive here, so a Short_Array of exactly 4194304 elements goes to a file, even
            // though CreateShortArray(4194304) below does not.
            int sizeOfData = array.Length;
            if (sizeOfData >= MAX_MEMORY_SIZE){
                return new FileMappedLockableShortArray(array);
            }
            return new MemoryMappedLockableShortArray(array);
        }

        public static ILockableShortArray CreateShortArray(int size)
        {
            // Strict for shorts: 4194304 elements stay memory-mapped, while
            // CreateIntArray(4194304) goes to a file.
            if (size > MAX_MEMORY_SIZE){
                return new FileMappedLockableShortArray(size);
            }
            return new MemoryMappedLockableShortArray(size);
        }

        public static ILockableShortArray CreateShortArray(System.Array array)
        {
            int sizeOfData = array.Length;
            // Strict as well; System.Array.Length counts every dimension.
            if (sizeOfData > MAX_MEMORY_SIZE){
                return new FileMappedLockableShortArray(array);
            }
            return new MemoryMappedLockableShortArray(array);
        }

        public static ILockableShortArray CreateShortArray(byte[] array, int Length)
        {
            int sizeOfData = Length;
            if (sizeOfData > MAX_MEMORY_SIZE)
            {
                return new FileMappedLockableShortArray(array, Length);
            }
            return new MemoryMappedLockableShortArray(array, Length);
        }
        

        //Lockable 1byte Byte Array
        internal static ILockableByteArray CreateByteArray(Byte_Array array)
        {
            // Byte_Array input uses the inclusive test; the public byte overloads below use the
            // strict one.
            int sizeOfData = array.Length;
            if (sizeOfData >= MAX_MEMORY_SIZE){
                return new FileMappedLockableByteArray(array);
            }
            return new MemoryMappedLockableByteArray(array);
        }

        public static ILockableByteArray CreateByteArray(int size)
        {
            if (size > MAX_MEMORY_SIZE){
                return new FileMappedLockableByteArray(size);
            }
            return new MemoryMappedLockableByteArray(size);
        }

        public static ILockableByteArray CreateByteArray(System.Array array)
        {
            int sizeOfData = array.Length;
            if (sizeOfData > MAX_MEMORY_SIZE){
                return new FileMappedLockableByteArray(array);
            }
            return new MemoryMappedLockableByteArray(array);
        }
        

        //Lockable RGBper8bit Array
        internal static ILockableRgbArray CreateRgbArray(Rgb_Array array)
        {
            // Only the pixel count matters; BitDepth plays no part. A 2048 x 2048 Rgb_Array
            // (4194304 pixels) goes to a file at any depth.
            int sizeOfData = array.Width * array.Height;
            if (sizeOfData >= MAX_MEMORY_SIZE){
                return new FileMappedLockableRgbArray(array);
            }
            return new MemoryMappedLockableRgbArray(array);
        }

        public static ILockableRgbArray CreateRgbArray(int BitDepth, int Width, int Height)
        {
            // Strict comparison: a 2048 x 2048 image stays memory-mapped here, and 2048 x 2049
            // goes to a file.
            int sizeOfData = Width * Height;
            if (sizeOfData > MAX_MEMORY_SIZE){
                return new FileMappedLockableRgbArray(BitDepth, Width, Height);
            }
            return new MemoryMappedLockableRgbArray(BitDepth, Width, Height);
        }

        public static ILockableRgbArray CreateRgbArray(System.Array array, int BitDepth, int Width, int Height)
        {
            int sizeOfData = Width * Height;
            if (sizeOfData > MAX_MEMORY_SIZE){
                return new FileMappedLockableRgbArray(array, BitDepth, Width, Height);
            }
            return new MemoryMappedLockableRgbArray(array, BitDepth, Width, Height);
        }
        

        //Lockable 8byte Double Array
        internal static ILockableDoubleArray CreateDoubleArray(Double_Array array)
        {
            // Inclusive, like the other internal overloads.
            int sizeOfData = array.Length;
            if (sizeOfData >= MAX_MEMORY_SIZE) {
                return new FileMappedLockableDoubleArray(array);
            }
            return new MemoryMappedLockableDoubleArray(array);
        }

        public static ILockableDoubleArray CreateDoubleArray(int size)
        {
            // Strict, so up to 4194304 doubles (32 MiB) stay memory-mapped.
            if (size > MAX_MEMORY_SIZE)
            {
                return new FileMappedLockableDoubleArray(size);
            }
            return new MemoryMappedLockableDoubleArray(size);
        }

        public static ILockableDoubleArray CreateDoubleArray(System.Array array)
        {
            int sizeOfData = array.Length;
            if (sizeOfData > MAX_MEMORY_SIZE)
            {
                return new FileMappedLockableDoubleArray(array);
            }
            return new MemoryMappedLockableDoubleArray(array);
        }
    }
}
