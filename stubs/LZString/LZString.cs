// Stands in for LZStringCSharp's LZString (own code, written from the LZ-string format's public description): the members
// the charts call. LZ-string is an LZW variant: a dictionary of phrases grows as the text is read; each step writes the
// code of the longest known phrase, and a character seen for the first time is written as a literal (code 0 with 8 bits,
// 1 with 16 bits, then the character). Codes are written with as many bits as the dictionary needs, lowest bit first;
// code 2 ends the stream. The byte form packs the output into 16-bit characters, each written high byte first.
using System.Text;

namespace LZStringCSharp;

public static class LZString
{
    public static byte[] CompressToUint8Array(string uncompressed)
    {
        var packed = Compress(uncompressed);
        var bytes = new byte[packed.Length * 2];
        for (var i = 0; i < packed.Length; i++)
        {
            bytes[i * 2] = (byte)(packed[i] >> 8);
            bytes[i * 2 + 1] = (byte)(packed[i] & 0xFF);
        }
        return bytes;
    }

    public static string DecompressFromUint8Array(byte[] compressed)
    {
        if (compressed == null) return string.Empty;
        var packed = new char[compressed.Length / 2];
        for (var i = 0; i < packed.Length; i++)
            packed[i] = (char)(compressed[i * 2] << 8 | compressed[i * 2 + 1]);
        return Decompress(new string(packed));
    }

    private const int BitsPerChar = 16;

    private sealed class BitWriter
    {
        private readonly StringBuilder _output = new();
        private int _value, _position;

        public void Write(int value, int bits)
        {
            for (var i = 0; i < bits; i++, value >>= 1)
            {
                _value = _value << 1 | (value & 1);
                if (++_position == BitsPerChar)
                {
                    _output.Append((char)_value);
                    _value = _position = 0;
                }
            }
        }

        public string Finish()
        {
            _output.Append((char)(_value << (BitsPerChar - _position)));
            return _output.ToString();
        }
    }

    private static string Compress(string text)
    {
        // Empty or null text gives an empty result in this stub (so CompressToUint8Array returns
        // no bytes), whereas LZ-string compresses empty text to a non-empty result that holds just
        // the end code 2.
        if (string.IsNullOrEmpty(text)) return string.Empty;
        var dictionary = new Dictionary<string, int>();
        var literalsToWrite = new HashSet<string>();
        var writer = new BitWriter();
        int nextCode = 3, numBits = 2, enlargeIn = 2;
        var phrase = string.Empty;

        void CountCode()
        {
            if (--enlargeIn == 0)
            {
                enlargeIn = 1 << numBits;
                numBits++;
            }
        }

        void WritePhrase()
        {
            if (literalsToWrite.Remove(phrase))
            {
                var c = phrase[0];
                if (c < 256)
                {
                    writer.Write(0, numBits);
                    writer.Write(c, 8);
                }
                else
                {
                    writer.Write(1, numBits);
                    writer.Write(c, 16);
                }
                CountCode();
            }
            else writer.Write(dictionary[phrase], numBits);
            CountCode();
        }

        foreach (var ch in text)
        {
            var c = ch.ToString();
            if (!dictionary.ContainsKey(c))
            {
                dictionary[c] = nextCode++;
                literalsToWrite.Add(c);
            }
            var extended = phrase + c;
            if (dictionary.ContainsKey(extended))
            {
                phrase = extended;
                continue;
            }
            WritePhrase();
            dictionary[extended] = nextCode++;
            phrase = c;
        }
        if (phrase.Length > 0) WritePhrase();
        writer.Write(2, numBits);
        return writer.Finish();
    }

    private static string Decompress(string packed)
    {
        if (string.IsNullOrEmpty(packed)) return string.Empty;
        var index = 0;
        int value = packed[0], mask = 1 << (BitsPerChar - 1);

        int Read(int bits)
        {
            var result = 0;
            for (var i = 0; i < bits; i++)
            {
                if (mask == 0)
                {
                    value = ++index < packed.Length ? packed[index] : 0;
                    mask = 1 << (BitsPerChar - 1);
                }
                if ((value & mask) != 0) result |= 1 << i;
                mask >>= 1;
            }
            return result;
        }

        var dictionary = new List<string> { "", "", "" };
        int numBits = 3, enlargeIn = 4;
        string ReadLiteral(int code) => ((char)Read(code == 0 ? 8 : 16)).ToString();

        var first = Read(2);
        if (first == 2) return string.Empty;
        var previous = ReadLiteral(first);
        dictionary.Add(previous);
        var result = new StringBuilder(previous);
        while (true)
        {
            if (index >= packed.Length) return string.Empty;
            var code = Read(numBits);
            if (code == 2) return result.ToString();
            if (code < 2)
            {
                dictionary.Add(ReadLiteral(code));
                code = dictionary.Count - 1;
                if (--enlargeIn == 0) enlargeIn = 1 << numBits++;
            }
            string entry;
            if (code < dictionary.Count) entry = dictionary[code];
            else if (code == dictionary.Count) entry = previous + previous[0];
            else return null;
            result.Append(entry);
            dictionary.Add(previous + entry[0]);
            if (--enlargeIn == 0) enlargeIn = 1 << numBits++;
            previous = entry;
        }
    }
}
