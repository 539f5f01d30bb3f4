/*
 * Computes a 64-bit key from the running assembly's identity and the metadata tokens of this class
 * and its nested types, and caches it in encrypted form. ComputeLicenseKey returns 0 unless the
 * calling assembly is this one and the stack check in CheckCallerFrame passes. On a call that
 * finds no key in the cache, it builds a byte buffer from the public key token, the simple name in
 * UTF-16, and the interleaved bytes of a type token and a checksum, folds the buffer with a
 * shift-add-xor hash, and stores the result through TeaCipher.Encrypt. Later calls read the key
 * back with TeaCipher.Decrypt, under a lock on the shared keyCache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

static internal class LicenseValidator
{
    /// <summary>
    /// The key is kept only as two encrypted ints. The constructor encrypts zero, and a decrypted
    /// value of zero is what ComputeLicenseKey treats as "no key computed yet".
    /// </summary>
    private static TeaCipher keyCache = new TeaCipher ();

    /// <summary>
    /// NoInlining keeps this method as its own stack frame. Both Assembly.GetCallingAssembly and
    /// the fixed frame index in CheckCallerFrame depend on that frame being there.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    internal static long ComputeLicenseKey ()
    {
        // A call from another assembly, or one rejected by IsCallerTrusted, gets 0, and nothing is
        // computed or cached.
        if ((object) Assembly.GetCallingAssembly () != (object) typeof (LicenseValidator).Assembly || !IsCallerTrusted ())
            return 0L;

        // The lock makes the decrypt, compute and encrypt steps one unit, so one thread never
        // reads the two cipher halves while another is writing them.
        lock (keyCache)
        {
            // Any nonzero value is returned as it is. This includes the fixed value that Decrypt
            // gives when its own caller check fails.
            long key = keyCache.Decrypt ();
            if (key == 0L)
            {
                Assembly assembly = Assembly.GetExecutingAssembly ();
                List<byte> buffer = new List<byte> ();
                AssemblyName name;
                // GetName can throw, so the fallback builds the name by parsing the assembly's
                // full display name instead.
                try
                {
                    name = assembly.GetName ();
                }
                catch
                {
                    name = new AssemblyName (assembly.FullName);
                }

                byte[] publicKeyToken = name.GetPublicKeyToken ();
                // An assembly without a strong name yields a null or empty token, and in both
                // cases no token bytes are added.
                if (publicKeyToken != null && publicKeyToken.Length == 0)
                    publicKeyToken = null;
                if (publicKeyToken != null)
                    buffer.AddRange (publicKeyToken);

                // Encoding.Unicode is UTF-16 little-endian, two bytes per character; for example,
                // a name "Ab" adds 41 00 62 00.
                buffer.AddRange (Encoding.Unicode.GetBytes (name.Name));

                // For a type defined in this module, the metadata token has the TypeDef table
                // number 0x02 in its top byte, so typeToken >> 24 is that table number.
                int typeToken = GetTypeToken (typeof (LicenseValidator));
                int checksum = ChecksumPartTwo.ChecksumTwo ();
                // The eight bytes alternate between the two ints and take each of their four bytes
                // exactly once, in the order token bits 31-24, checksum 23-16, token 15-8,
                // checksum 7-0, token 23-16, checksum 15-8, token 7-0, checksum 31-24.
                buffer.Add ((byte)(typeToken >> 24));
                buffer.Add ((byte)(checksum >> 16));
                buffer.Add ((byte)(typeToken >> 8));
                buffer.Add ((byte)checksum);
                buffer.Add ((byte)(typeToken >> 16));
                buffer.Add ((byte)(checksum >> 8));
                buffer.Add ((byte)typeToken);
                buffer.Add ((byte)(checksum >> 24));

                int count = buffer.Count;
                ulong hash = 0ul;
                // Each byte is added, then spread by the shift-add and shift-xor steps. For a
                // buffer holding only the byte 1: hash = 1, then 1 + (1 << 20) = 1048577, then
                // 1048577 ^ 256 = 1048833. Arithmetic wraps modulo 2^64.
                for (int index = 0; index != count; index++)
                {
                    hash += buffer[index];
                    hash += hash << 20;
                    hash ^= hash >> 12;
                    // Each byte is zeroed right after it is folded in, so the list ends all zeros.
                    buffer[index] = 0;
                }
                // These final shift steps run once after the loop and mix the last bytes' bits
                // through the whole 64-bit value.
                hash += hash << 6;
                hash ^= hash >> 22;
                hash += hash << 30;

                // The cast reinterprets the bits without a range check; the XORed value is what
                // the cache holds and what callers receive.
                key = (long)hash;
                key ^= 7176505582075904261L;
                keyCache.Encrypt (key);
            }
            return key;
        }
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    private static bool IsCallerTrusted ()
    {
        if (!CheckCallerFrame ())
            return false;
        return true;
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    private static bool CheckCallerFrame ()
    {
        // Frame 0 is this method, 1 is IsCallerTrusted, 2 is the method that called it
        // (ComputeLicenseKey, Decrypt or Encrypt), and 3 is that method's caller; the NoInlining
        // marks keep this count fixed.
        var st = new StackTrace ();
        var sf = st.GetFrame (3);
        var mb = sf == null ? null : sf.GetMethod ();
        var t = (object) mb == null ? null : mb.DeclaringType;
        // The check is rejected when frame 3 is absent, has no declaring type, belongs to
        // RuntimeMethodHandle (as in a reflection call), or comes from any other assembly.
        if ((object) t == (object) typeof (RuntimeMethodHandle))
            return false;
        if ((object) t == null)
            return false;
        if ((object) t.Assembly != (object) typeof (LicenseValidator).Assembly)
            return false;
        return true;
    }

    private static int GetTypeToken (Type type)
    {
        return type.MetadataToken;
    }

    /// <summary>
    /// ChecksumTwo calls ChecksumOne, which calls ChecksumFive, which calls ChecksumThree and
    /// ChecksumFour. ChecksumFour calls ChecksumSix, which uses only tokens, so the recursion ends.
    /// The result depends on the tokens of all six nested checksum types.
    /// </summary>
    private sealed class ChecksumPartOne
    {
        [MethodImpl (MethodImplOptions.NoInlining)]
        internal static int ChecksumOne ()
        {
            return HashMath.MixA (GetTypeToken (typeof (ChecksumPartOne)),
                HashMath.MixC (HashMath.MixB (GetTypeToken (typeof (ChecksumPartFive)), GetTypeToken (typeof (ChecksumPartTwo))),
                    HashMath.MixC (GetTypeToken (typeof (ChecksumPartThree)) ^ 1398165341, ChecksumPartFive.ChecksumFive ())));
        }
    }

    private sealed class ChecksumPartTwo
    {
        [MethodImpl (MethodImplOptions.NoInlining)]
        internal static int ChecksumTwo ()
        {
            return HashMath.MixC (HashMath.MixB (GetTypeToken (typeof (ChecksumPartFour)),
                HashMath.MixC (GetTypeToken (typeof (ChecksumPartTwo)), GetTypeToken (typeof (ChecksumPartFive)))),
                ChecksumPartOne.ChecksumOne ());
        }
    }

    /// <summary>
    /// Binary minus binds tighter than ^, so MixA is first ^ (second - c), MixB is (first - c1) ^
    /// (second - c2), and MixC is first ^ ((second + c) ^ (first - second)). All of them wrap on
    /// overflow in an unchecked context.
    /// </summary>
    private static class HashMath
    {
        internal static int MixA (int first, int second)
        {
            return first ^ second - 355436577;
        }

        internal static int MixB (int first, int second)
        {
            return first - 31469468 ^ second - 231729605;
        }

        internal static int MixC (int first, int second)
        {
            return first ^ (second + 1480821140 ^ first - second);
        }
    }

    private sealed class ChecksumPartThree
    {
        [MethodImpl (MethodImplOptions.NoInlining)]
        internal static int ChecksumThree ()
        {
            return HashMath.MixC (HashMath.MixA (ChecksumPartFour.ChecksumFour () ^ 527758446, GetTypeToken (typeof (ChecksumPartSix))),
                HashMath.MixB (GetTypeToken (typeof (ChecksumPartTwo)) ^ GetTypeToken (typeof (ChecksumPartOne)), 1049220580));
        }
    }

    /// <summary>
    /// Stores one 64-bit value as two ints run through 32 Feistel rounds in the XTEA pattern, with
    /// a fixed four-word key. The key array is zeroed after each use. Because the shifts are on
    /// signed ints, &gt;&gt; here is arithmetic.
    /// </summary>
    private sealed class TeaCipher
    {
        private int low;
        private int high;

        internal TeaCipher ()
        {
            Encrypt (0L);
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        internal long Decrypt ()
        {
            // When the caller checks fail, it returns a fixed nonzero value instead of the stored
            // key.
            if ((object) Assembly.GetCallingAssembly () != (object) typeof (TeaCipher).Assembly)
                return 2918384L;

            if (!IsCallerTrusted ())
                return 2918384L;

            var key = new int [4];
            key [3] = 0x44444444;
            key [1] = 0x22222222;
            key [2] = 0x33333333;
            key [0] = 0x11111111;
            var first = low;
            var second = high;
            // The starting sum is 32 times delta wrapped to 32 bits, which is the value Encrypt's
            // sum reaches after its 32 rounds.
            const int delta = -1640531527;
            var sum = -957401312;
            var round = 0;

            // Each round undoes one Encrypt round in reverse: second first with the post-step sum,
            // then the sum steps back, then first.
            for (round = 0; round != 32; ++round)
            {
                second -= (first << 4 ^ first >> 5) + first ^ (sum + key [(sum >> 11) & 3]);
                sum -= delta;
                first -= (second << 4 ^ second >> 5) + second ^ (sum + key [sum & 3]);
            }

            for (var index = 0; index != 4; ++index)
                key [index] = 0;

            // The cast to uint keeps first's sign bit from spreading into the upper 32 bits that
            // hold second.
            var result = (ulong) second << 32;
            result |= (uint) first;
            return (long) result;
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        internal void Encrypt (long value)
        {
            // When the caller checks fail, the method returns silently and the previously stored
            // halves stay in place.
            if ((object) Assembly.GetCallingAssembly () != (object) typeof (TeaCipher).Assembly)
                return;

            if (!IsCallerTrusted ())
                return;

            var key = new int [4];
            key [1] = 0x22222222;
            key [0] = 0x11111111;
            key [2] = 0x33333333;
            key [3] = 0x44444444;
            const int delta = -1640531527;
            // The low 32 bits go to first and the high 32 bits to second, which is the layout
            // Decrypt rebuilds.
            var first = (int) value;
            var second = (int) (value >> 32);
            var sum = 0;

            for (var round = 0; round != 32; ++round)
            {
                first += (second << 4 ^ second >> 5) + second ^ (sum + key [sum & 3]);
                sum += delta;
                second += (first << 4 ^ first >> 5) + first ^ (sum + key [(sum >> 11) & 3]);
            }

            for (var index = 0; index != 4; ++index)
                key [index] = 0;

            low = first;
            high = second;
        }
    }

    private sealed class ChecksumPartFour
    {
        [MethodImpl (MethodImplOptions.NoInlining)]
        internal static int ChecksumFour ()
        {
            return HashMath.MixA (GetTypeToken (typeof (ChecksumPartThree)),
                GetTypeToken (typeof (ChecksumPartSix)) ^ HashMath.MixB (GetTypeToken (typeof (ChecksumPartFour)),
                    HashMath.MixC (GetTypeToken (typeof (ChecksumPartOne)), ChecksumPartSix.ChecksumSix ())));
        }
    }

    private sealed class ChecksumPartFive
    {
        [MethodImpl (MethodImplOptions.NoInlining)]
        internal static int ChecksumFive ()
        {
            return HashMath.MixB (HashMath.MixB (ChecksumPartThree.ChecksumThree (),
                HashMath.MixA (GetTypeToken (typeof (ChecksumPartFive)), ChecksumPartFour.ChecksumFour ())),
                GetTypeToken (typeof (ChecksumPartOne)));
        }
    }

    private sealed class ChecksumPartSix
    {
        [MethodImpl (MethodImplOptions.NoInlining)]
        internal static int ChecksumSix ()
        {
            return HashMath.MixC (GetTypeToken (typeof (ChecksumPartSix)),
                HashMath.MixA (GetTypeToken (typeof (ChecksumPartTwo)),
                    HashMath.MixB (GetTypeToken (typeof (ChecksumPartFour)),
                        HashMath.MixC (GetTypeToken (typeof (ChecksumPartThree)),
                            HashMath.MixA (GetTypeToken (typeof (ChecksumPartFive)), GetTypeToken (typeof (ChecksumPartOne)))))));
        }
    }
}
