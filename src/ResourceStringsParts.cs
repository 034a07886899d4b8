using System;

/// <summary>
/// The parts of the string table reader that the table's own build would hold. The string table is
/// not part of this build, so nothing is checked or deciphered here.
/// </summary>
internal static partial class ResourceStrings
{
    /// <summary>
    /// Where the first call to the reader came from.
    /// </summary>
    [Flags]
    private enum CallerKind
    {
        Reflection = 1,
        Unknown = 2,
        External = 4,
        Internal = 8
    }

    private static class Checksum
    {
        /// <summary>
        /// The string table is not part of this build, so there is no checksum to fold into the key.
        /// </summary>
        internal static long Compute()
        {
            return 0;
        }
    }

    private static class XorCipher
    {
        /// <summary>
        /// The string table is not part of this build, so nothing is deciphered: the data comes back
        /// as it is.
        /// </summary>
        internal static byte[] Decipher(byte[] key, byte[] data)
        {
            return data;
        }
    }
}
