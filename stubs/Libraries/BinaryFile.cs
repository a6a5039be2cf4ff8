// Stand-in for the BinaryFile library: writes a request body onto a stream. Written from its
// callers in src/b4p.cs and src/b4p.Feedback.cs.
using System.IO;
using System.Text;

namespace BinaryFile
{
    public class BinaryFile
    {
        readonly Stream stream;
        readonly Encoding encoding;

        public BinaryFile(Stream stream, bool ascii)
        {
            this.stream = stream;
            encoding = ascii ? Encoding.ASCII : Encoding.UTF8;
        }

        public byte[] StringToBytes(string text)
        {
            return encoding.GetBytes(text);
        }

        public void WriteBytes(byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
