using System;
using System.Text;

internal static partial class ResourceStrings
{
    private static int state;

    private static StringCache cache;

    private static byte[] sharedKey;

    private static CallerKind callerKind;

    private static int seed;

    private static ResourceReader reader;

    private static int key;

    private static short keyLength;

    private static byte[] publicKeyToken;

    /// <summary>
    /// NoInlining keeps this initializer as its own frame, so the stack walk below finds the method
    /// that triggered type initialization.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ResourceStrings()
    {
        int cur = -1784493753;
        cache = new StringCache(1388397781 + cur + (cur ^ -2110177830));

        int up3 = 1;
        System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(up3, false);
        up3--;

        System.Diagnostics.StackFrame stackFrame = stackTrace.GetFrame(up3);
        int cur2 = 1638532757;

        System.Reflection.MethodBase methodBase = (stackFrame == null ? null : stackFrame.GetMethod());

        if (stackFrame != null)
        {
            cur2 ^= 314179584;
        }

        Type type = ((object)methodBase == null ? (Type)null : methodBase.DeclaringType);
        // The caller is classed as reflection-driven, unknown, from another assembly, or from this
        // one. Each case folds a different value into seed, and that value later feeds the key.
        if ((object)type == typeof(System.RuntimeMethodHandle))
        {
            cur2 ^= 807 + up3;
            callerKind |= CallerKind.Reflection;
        }
        else if ((object)type == null)
        {
            cur2 ^= 37046;
            callerKind |= CallerKind.Unknown;
        }
        else if ((object)type.Assembly != (object)typeof(ResourceStrings).Assembly)
        {
            cur2 ^= 724202217;
            callerKind |= CallerKind.External;
        }
        else
        {
            cur2 ^= 24036 - up3;
            callerKind |= CallerKind.Internal;
        }

        seed += cur2;
    }

    /// <summary>
    /// Unpacks a byte-oriented LZ stream into destination until it is full. One flag byte governs
    /// the next eight items, low bit first: a set bit means a two-byte back-reference and a clear
    /// bit means one literal byte.
    /// </summary>
    private static void Decompress(byte[] source, int offset, byte[] destination)
    {
        int dest = 0;
        int flagBits = 0;
        int mask = 128;
        int length = destination.Length;
        while (dest < length)
        {
            // The mask starts at 128, so the first shift reaches 256 and loads a flag byte before
            // any item is read.
            if ((mask <<= 1) == 256)
            {
                mask = 1;
                flagBits = (int)source[offset++];
            }
            if ((flagBits & mask) != 0)
            {
                // The top six bits of the first byte hold the length minus 3, and the low ten bits
                // of the two bytes hold the distance. For example, bytes 0x14 0x05 copy 8 bytes
                // starting 5 back.
                int count = (int)((source[offset] >> 2) + 3);
                int distance = ((int)source[offset] << 8 | (int)source[offset + 1]) & 1023;
                offset += 2;
                int from = dest - distance;
                // A reference before the start of the output ends unpacking, and the rest of
                // destination stays zero.
                if (from < 0)
                {
                    return;
                }
                // Copying byte by byte lets a run overlap its own output, so a short distance
                // repeats a pattern. The dest check keeps the copy from running past the end.
                while (--count >= 0 && dest < length)
                {
                    destination[dest++] = destination[from++];
                }
            }
            else
            {
                destination[dest++] = source[offset++];
            }
        }
    }

    /// <summary>
    /// NoInlining keeps GetString as a separate frame, so frame 0 of the trace that skips one frame
    /// is its direct caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetString(int k)
    {
        int cur = -333012537;
        int cur2 = 1229002554 + cur;
        // All lookups share one stream and seek it per entry, so reads must not interleave.
        lock (cache)
        {
            string text;
            byte[] keyBytes;
            int flags;
            int up3;
            while (true)
            {
                text = cache.Get(k);
                if (text != null)
                {
                    return text;
                }
                // First use, or first use after the reader was released below. This opens the
                // resource, reads the header and derives the key.
                if (reader == null)
                {
                    System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                    System.Reflection.Assembly callingAssembly = System.Reflection.Assembly.GetCallingAssembly();
                    int cur7 = 564587850 - cur - cur2;
                    state |= cur7;

                    System.IO.Stream manifestResourceStream;

                    System.Reflection.Assembly assembly = executingAssembly;
                    StringBuilder stringBuilder = new StringBuilder();
                    int cur8 = 691664707 + cur ^ cur2;
                    char value = (char)cur8;
                    stringBuilder = stringBuilder.Append(value);
                    char value2 = (char)(cur8 >> 16);
                    stringBuilder = stringBuilder.Append(value2);
                    int cur9 = (-1185515325 ^ cur) - cur2;
                    char value3 = (char)(cur9 >> 16);
                    stringBuilder = stringBuilder.Append(value3);
                    char value4 = (char)cur9;
                    stringBuilder = stringBuilder.Append(value4);
                    int cur10 = 692451140 + cur ^ cur2;
                    char value5 = (char)(cur10 >> 16);
                    stringBuilder = stringBuilder.Append(value5);
                    char value6 = (char)cur10;
                    stringBuilder = stringBuilder.Append(value6);
                    int num3 = -691599155 - cur + cur2;
                    char value7 = (char)num3;
                    stringBuilder = stringBuilder.Append(value7);
                    char value8 = (char)(num3 >> 16);
                    stringBuilder = stringBuilder.Append(value8);
                    int cur11 = (-650020667 ^ cur) - cur2;
                    char value9 = (char)cur11;
                    stringBuilder = stringBuilder.Append(value9);
                    string name = stringBuilder.ToString();

                    manifestResourceStream = assembly.GetManifestResourceStream(name);
                    // The string table is not part of this build: each string stands in as its own
                    // number and a bar, which keeps it a valid file-dialog filter.
                    if (manifestResourceStream == null)
                    {
                        return k.ToString() + "|";
                    }

                    int up2 = 1;
                    System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(up2, false);
                    state ^= (cur + -562971010 + cur2) | up2;
                    up2--;
                    System.Diagnostics.StackFrame stackFrame = stackTrace.GetFrame(up2);
                    System.Reflection.MethodBase methodBase = (
                        stackFrame == null ? null : stackFrame.GetMethod()
                        );
                    state ^= up2 + (562977608 - cur - cur2);
                    Type type = ((object)methodBase == null ? null : methodBase.DeclaringType);
                    if (stackFrame == null)
                    {
                        state ^= cur ^ -649969547 ^ cur2;
                    }

                    bool flag;
                    flag = (object)type == typeof(System.RuntimeMethodHandle);
                    state ^= cur + -562977320 + cur2;
                    if (!flag)
                    {
                        flag = type == null;
                        if (flag)
                        {
                            state ^= cur ^ -649969579 ^ cur2;
                        }
                    }
                    if (flag == (stackTrace != null))
                    {
                        state ^= 32;
                    }
                    state ^= (-562970978 + cur + cur2) | up2 + 1;

                    reader = new ResourceReader(manifestResourceStream);

                    short headerLength = (short)((int)reader.ReadInt16() ^ (short)(cur + cur2 - 563002638));
                    // A nonzero header length means one shared key serves every entry. Zero means
                    // the next value gives the per-entry key length, and -1 there means each entry
                    // stores its own length.
                    if (headerLength == 0) {
                        keyLength = (short)((int)reader.ReadInt16() ^ -12597);
                    } else {
                        sharedKey = reader.ReadBytes(headerLength);
                    }

                    assembly = executingAssembly;

                    System.Reflection.AssemblyName name2;
                    try {
                        name2 = assembly.GetName();
                    }
                    catch
                    {
                        name2 = new System.Reflection.AssemblyName(assembly.FullName);
                    }

                    publicKeyToken = name2.GetPublicKeyToken();
                    // An empty token is treated like an unsigned assembly, so the token XOR below
                    // depends only on whether a token exists.
                    if (publicKeyToken != null && publicKeyToken.Length == 0)
                    {
                        publicKeyToken = null;
                    }

                    up3 = seed;
                    up3 ^= 722036083 - cur ^ cur2;
                    // Seed is consumed once here, so caller classification affects only the key
                    // derived at this point.
                    seed = 0;
                    long checksum = Checksum.Compute();
                    up3 ^= (int)((uint)checksum);
                    up3 ^= cur + 173483548 + cur2;
                    up3 ^= (cur ^ -649334284 ^ cur2) + 306;
                    up3 ^= 21444535;
                    state = (state & ((cur + 1316070572) ^ cur2)) ^ (-1228995766 - cur + cur2);
                    key = up3;
                    // Any caller not from this assembly forces state to a value the later checks
                    // treat as altered.
                    if ((callerKind & CallerKind.Internal) == 0)
                    {
                        state = -1228958592 - cur + cur2;
                    }
                }
                else
                {
                    up3 = key;
                }
                // In this state a fixed three-character string is returned and no entry is read.
                if (state == (-650005636 ^ cur ^ cur2))
                {
                    char[] value10 = new char[3];
                    value10[0] = (char)(562977568 - cur - cur2);
                    value10[1] = '0';
                    value10[2] = (char)(cur ^ -650045282 ^ cur2);
                    return new string(value10);
                }

                // The string number, mixed with the key, is the byte offset of the entry in the
                // resource stream.
                int position = k ^ (176691104 + cur + cur2) ^ up3;
                position ^= -2109129305 ^ cur ^ cur2;
                reader.GetStream().Position = (long)position;
                if (sharedKey != null)
                {
                    keyBytes = sharedKey;
                }
                else
                {
                    short length;
                    if (keyLength == -1)
                    {
                        length = (short)((int)reader.ReadInt16() ^ (-562959708 + cur + cur2) ^ position);
                    }
                    else
                    {
                        length = keyLength;
                    }
                    if (length == 0)
                    {
                        keyBytes = null;
                    }
                    else
                    {
                        keyBytes = reader.ReadBytes((int)length);
                        for (int i = 0; i != keyBytes.Length; i++)
                        {
                            // Key byte i is XORed with byte (i mod 4) of key, lowest first. For
                            // example, i = 5 uses bits 8 to 15.
                            keyBytes[i] ^= (byte)(key >> ((3 & i) << 3));
                        }
                    }
                }

                flags = reader.ReadInt32() ^ position ^ -1632389365 ^ up3;

                // One exact value marks a redirect. Its four following bytes give another number,
                // and the loop looks that number up instead.
                if (flags != (-562977480 + cur ^ cur2))
                {
                    break;
                }

                byte[] header = reader.ReadBytes(4);
                // Only the final number is cached, so a redirecting number re-reads its redirect
                // entry on each miss.
                k = (-1069411885 - cur - cur2) ^ up3;
                k = ((int)header[2] | (int)header[3] << 16 | (int)header[0] << 8 | (int)header[1] << 24) ^ -k;
            }

            // Three high bits of flags select compression, skipping the cache and one-byte
            // characters. After masking, the remaining bits are the payload length.
            bool compressed = (flags & (1636719304 - cur - cur2)) != 0;
            bool noCache = (flags & (cur ^ -1497438408) + cur2) != 0;
            bool singleByte = (flags & (cur ^ 113174328) + cur2) != 0;
            flags &= cur + 1316070711 ^ cur2;
            byte[] decrypted = XorCipher.Decipher(keyBytes, reader.ReadBytes(flags));
            if ((publicKeyToken != null) != (state == 564585294 - cur - cur2))
            {
                for (int i = 0; i < flags; i++)
                {
                    // Each byte is XORed with a token byte rotated left by 3, cycling through
                    // eight token bytes. For example, 0x81 becomes 0x0C.
                    byte b = publicKeyToken[7 & i];
                    b = (byte)((int)b << 3 | (int)b >> 5);
                    decrypted[i] = (byte)((int)decrypted[i] ^ (int)b);
                }
            }

            int mode = state - 12;
            int dataLength;
            byte[] data;
            if (!compressed)
            {
                dataLength = flags;
                data = decrypted;
            }
            else
            {
                // The first four bytes hold the unpacked length in byte order 2, 3, 0, 1 from low
                // to high. The packed data starts at offset 4.
                dataLength = ((int)decrypted[2] | (int)decrypted[0] << 16 | (int)decrypted[3] << 8 | (int)decrypted[1] << 24);
                data = new byte[dataLength];
                Decompress(decrypted, 4, data);
            }

            if (singleByte && mode == cur + -561369678 + cur2)
            {
                char[] chars = new char[dataLength];
                for (int i = 0; i < dataLength; i++)
                {
                    // Each byte is widened to one char in the range 0 to 255.
                    chars[i] = (char)data[i];
                }
                text = new string(chars);
            }
            else
            {
                // Otherwise the data is read as UTF-16 little-endian.
                text = Encoding.Unicode.GetString(data, 0, data.Length);
            }

            mode += ((cur ^ -650045255 ^ cur2) + (mode & 3)) << 5;
            // On a failed state check the text becomes a number built from flags, k and mode. An
            // altered caller or assembly therefore gets wrong text rather than an exception.
            if (mode != 1230614484 + cur - cur2)
            {
                int number = flags + k ^ (cur ^ -649112898 ^ cur2) ^ (mode & (cur + -562976187 + cur2));
                StringBuilder stringBuilder2 = new StringBuilder();
                int cur12 = -650045282 ^ cur ^ cur2;
                char value12 = (char)(byte)cur12;
                stringBuilder2 = stringBuilder2.Append(value12);
                string format = stringBuilder2.ToString();
                text = number.ToString(format);
            }
            if (!noCache)
            {
                text = string.Intern(text);
                cache.Set(k, text);
                // Once the cache holds a set count, the stream and key material are released.
                // After that, a miss goes through the first-use path again.
                if (cache.GetCount() == (-562976783 + cur + cur2))
                {
                    reader.Dispose();
                    reader = null;
                    publicKeyToken = null;
                    sharedKey = null;
                }
            }
            return text;
        }
    }

    private sealed class ResourceReader
    {
        private System.IO.Stream instream;

        private byte[] buffer;

        public ResourceReader(System.IO.Stream instream)
        {
            this.instream = instream;
            this.buffer = new byte[4];
        }

        public System.IO.Stream GetStream()
        {
            return this.instream;
        }

        /// <summary>
        /// Values are stored little-endian.
        /// </summary>
        public short ReadInt16()
        {
            this.Fill(2);
            return (short)(this.buffer[0] | this.buffer[1] << 8);
        }

        public int ReadInt32()
        {
            this.Fill(4);
            return this.buffer[0] | this.buffer[1] << 8 | this.buffer[2] << 16 | this.buffer[3] << 24;
        }

        private void ThrowEndOfStream()
        {
            throw new System.IO.EndOfStreamException();
        }

        /// <summary>
        /// Loops because Stream.Read may return fewer bytes than asked. A short stream throws
        /// EndOfStreamException.
        /// </summary>
        private void Fill(int count)
        {
            int filled = 0;
            if (count == 1)
            {
                int value = this.instream.ReadByte();
                if (value == -1)
                {
                    this.ThrowEndOfStream();
                }
                this.buffer[0] = (byte)value;
                return;
            }
            int read;
            do
            {
                read = this.instream.Read(this.buffer, filled, count - filled);
                if (read == 0)
                {
                    this.ThrowEndOfStream();
                }
                filled += read;
            }
            while (filled < count);
        }

        public void Dispose()
        {
            System.IO.Stream outstream = this.instream;
            // The field is cleared before closing, so a second Dispose does nothing.
            this.instream = null;
            if (outstream != null)
            {
                outstream.Close();
            }
            this.buffer = null;
        }

        /// <summary>
        /// Unlike Fill, reaching the end of the stream returns a shorter array instead of throwing.
        /// A negative count throws.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            if (count < 0)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            byte[] array = new byte[count];
            int total = 0;
            int read;
            do
            {
                read = this.instream.Read(array, total, count);
                if (read == 0)
                {
                    break;
                }
                total += read;
                count -= read;
            }
            while (count > 0);
            if (total != array.Length)
            {
                byte[] array2 = new byte[total];
                System.Buffer.BlockCopy(array, 0, array2, 0, total);
                array = array2;
            }
            return array;
        }
    }

    /// <summary>
    /// An open-addressing hash map from int to string with linear probing. A null Value marks a
    /// free slot.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    internal sealed class StringCache
    {
        private StringCache.CacheEntry[] group;

        private int count;

        public StringCache()
        {
            this.group = new StringCache.CacheEntry[16];
        }

        /// <summary>
        /// Size becomes the smallest power of two at least twice num, with a minimum of 16. For
        /// example, 10 gives 32. If the doubling overflows, size falls back to 16.
        /// </summary>
        public StringCache(int num)
        {
            int size = 16;
            num <<= 1;
            for (; size < num; size <<= 1)
            {
                if (size < 0)
                {
                    size = 16;
                    break;
                }
            }
            this.group = new StringCache.CacheEntry[size];
        }

        public int GetCount()
        {
            return this.count;
        }

        private void Grow()
        {
            StringCache.CacheEntry[] oldEntries = this.group;
            int oldSize = oldEntries.Length;
            // If doubling overflows, the table keeps its size.
            int newSize = oldSize * 2;
            if (newSize <= 0)
            {
                return;
            }
            StringCache.CacheEntry[] newEntries = new StringCache.CacheEntry[newSize];
            int used = 0;
            for (int i = 0; i < oldSize; i++)
            {
                string text = oldEntries[i].Value;
                if (text != null)
                {
                    int entryKey = oldEntries[i].Key;
                    int index = entryKey & newSize - 1;
                    while (true)
                    {
                        if (newEntries[index].Value == null)
                        {
                            newEntries[index].Value = text;
                            newEntries[index].Key = entryKey;
                            used++;
                            break;
                        }
                        index++;
                        if (index >= newSize)
                        {
                            index = 0;
                        }
                    }
                }
            }
            this.group = newEntries;
            this.count = used;
        }

        public string Get(int k)
        {
            StringCache.CacheEntry[] array = this.group;
            int size = array.Length;
            // Masking with size - 1 needs size to be a power of two, and it maps negative keys to
            // valid slots.
            int index = k & size - 1;
            string result = null;
            while (true)
            {
                // A free slot has Key 0, so looking up 0 can stop there and yield null, the same
                // result as a miss.
                if (array[index].Key == k)
                {
                    result = array[index].Value;
                    break;
                }
                if (array[index].Value == null)
                {
                    break;
                }
                index++;
                if (index >= size)
                {
                    index = 0;
                }
            }
            return result;
        }

        public void Set(int k, string s)
        {
            StringCache.CacheEntry[] array = this.group;
            int size = array.Length;
            int half = size >> 1;
            int index = k & size - 1;
            while (true)
            {
                int entryKey = array[index].Key;
                bool empty = array[index].Value == null;
                // Storing an existing key replaces the text without changing count.
                if (entryKey == k || empty)
                {
                    array[index].Value = s;
                    if (empty)
                    {
                        array[index].Key = k;
                        this.count++;
                        // Keeping at most half the slots used ensures every probe reaches a free
                        // slot and ends.
                        if (this.count > half)
                        {
                            this.Grow();
                        }
                    }
                    return;
                }
                index++;
                if (index >= size)
                {
                    index = 0;
                }
            }
        }

        internal struct CacheEntry
        {
            public int Key;

            public string Value;
        }
    }
}
