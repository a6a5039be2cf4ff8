// Stand-in for the Dbasic runtime that src/ was generated against (namespace Dbasic): the helper
// object Other, the stream wrappers kept in b4p.htStreams and the name table htControls. Written
// from its callers in src/; only the members they use.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace Dbasic
{
    public class Other
    {
        readonly b4p b;

        public Other(b4p b) { this.b = b; }

        // Agrees with double.Parse(text, cul), which every caller runs right after a "true".
        public string IsNumber(string text)
        {
            double d;
            return double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, b.cul, out d) ? "true" : "false";
        }

        public string SubString(string text, int start, int count)
        {
            if (start >= text.Length) return "";
            return text.Substring(start, Math.Min(count, text.Length - start));
        }

        public Bitmap GetBitmapFromString(string path)
        {
            return path == "" ? null : new Bitmap(Path.Combine(b.b4pdir, path));
        }

        public static string FixRuntimeControlName(string name, string module)
        {
            return "_" + module + "_" + name;
        }

        // Fills the ArrayList registered under listName with the files found; gives their count.
        public int FileSearch(string listName, string folder, string pattern)
        {
            ArrayList list = (ArrayList)b.htControls[listName];
            list.AddRange(Directory.GetFiles(folder, pattern));
            return list.Count;
        }
    }

    public interface IStream
    {
        void Close();
    }

    public class CStreamReader : StreamReader, IStream
    {
        public CStreamReader(string path, Encoding encoding) : base(path, encoding) { }
    }

    public class CStreamWriter : StreamWriter, IStream
    {
        public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) { }
    }

    // Name to object table of every control and library object; a missing name gives null.
    public class CHtControls : Hashtable
    {
    }

    public class CCompareNumbers
    {
    }
}
