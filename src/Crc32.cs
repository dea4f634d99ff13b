namespace EmbeddedResources
{
    /// <summary>
    /// The CRC-32 of ZIP entries (CreateZipArchive).
    /// </summary>
    public static class Crc32
    {
        public static uint Compute(byte[] data)
        {
            return System.IO.Hashing.Crc32.HashToUInt32(data);
        }
    }
}
