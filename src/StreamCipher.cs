/// <summary>
/// Transforms data in place and returns the same array. Each byte is XORed with seed[1], with the
/// preceding input byte plus 3, and with one byte of a generator state that is stepped by a
/// multiply-add every two bytes, low byte first. Reads seed[0], seed[1] and seed[2].
/// </summary>
static internal class StreamCipher
{

    public static byte[] ApplyStreamCipher (byte[] seed, byte[] data)
    {
        byte salt = seed[1];
        int length = data.Length;
        byte previous = (byte)(length + 11 ^ salt + 7);
        uint state = (seed[0] | (uint)seed[2] << 8) + (((uint)previous) << 3);
        ushort bits = 0;
        for (int index = 0; index < length; ++index)
        {
            if ((index & 1) == 0)
            {
                state = state * 0x343FD + 0x269EC3;
                bits = (ushort)(state >> 16);
            }
            byte mask = (byte)bits;
            bits >>= 8;

            byte original = data[index];
            data[index] = (byte)(original ^ salt ^ (previous + 3) ^ mask);

            previous = original;
        }
        return data;
    }
}
