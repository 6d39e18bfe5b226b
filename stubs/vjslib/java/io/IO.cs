// Stand-in for the Visual J# class library (vjslib): the java.io streams, readers and files that src/ uses,
// over System.IO. An InputStream is itself a System.IO.Stream, so .NET code can read it directly.
using System.Text;

namespace java.io
{
    public class IOException : java.lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    public class File
    {
        private readonly string path;

        /// <summary>
        /// The pathname is kept as given, even when it is null; Java's File throws
        /// NullPointerException on null.
        /// </summary>
        public File(string pathname) { path = pathname; }

        public string getPath() { return path; }

        public bool isAbsolute() { return System.IO.Path.IsPathRooted(path); }

        public override string ToString() { return path; }
    }

    public abstract class InputStream : System.IO.Stream
    {
        private readonly System.IO.Stream source;

        protected InputStream(System.IO.Stream source) { this.source = source; }

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return false; } }
        public override long Length { get { throw new System.NotSupportedException(); } }
        public override long Position
        {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        public override int Read(byte[] buffer, int offset, int count) { return source.Read(buffer, offset, count); }

        public override void Flush() { }
        public override long Seek(long offset, System.IO.SeekOrigin origin) { throw new System.NotSupportedException(); }
        public override void SetLength(long value) { throw new System.NotSupportedException(); }
        public override void Write(byte[] buffer, int offset, int count) { throw new System.NotSupportedException(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) source.Dispose();
            base.Dispose(disposing);
        }
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(File file) : base(open(file)) { }

        private static System.IO.Stream open(File file)
        {
            try
            {
                // An empty path throws .NET's ArgumentException, which the catch filter lets
                // through; Java gives FileNotFoundException.
                return new System.IO.FileStream(file.getPath(), System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                throw new FileNotFoundException(file.getPath() + " (" + e.Message + ")");
            }
        }
    }

    public abstract class Reader
    {
        internal readonly System.IO.TextReader text;

        internal Reader(System.IO.TextReader text) { this.text = text; }

        // Java's read: the number of chars read, or -1 at the end of the stream.
        public virtual int read(char[] cbuf, int off, int len)
        {
            try
            {
                int n = text.Read(cbuf, off, len);
                return n == 0 && len > 0 ? -1 : n;
            }
            catch (System.IO.IOException e)
            {
                throw new IOException(e.Message);
            }
        }

        public virtual void close() { text.Dispose(); }
    }

    public class InputStreamReader : Reader
    {
        // A byte order mark at the start of the stream is skipped, not read as a char.
        public InputStreamReader(InputStream @in, string charsetName) : base(new System.IO.StreamReader(@in, encoding(charsetName), true)) { }

        /// <summary>
        /// An unknown charset throws plain IOException here, not Java's subclass
        /// UnsupportedEncodingException.
        /// </summary>
        private static Encoding encoding(string charsetName)
        {
            string name = charsetName.Replace("-", "").ToUpperInvariant();
            if (name == "UTF8") return new UTF8Encoding(false);
            try
            {
                return Encoding.GetEncoding(charsetName);
            }
            catch (System.ArgumentException)
            {
                throw new IOException(charsetName);
            }
        }
    }

    public class StringReader : Reader
    {
        public StringReader(string s) : base(new System.IO.StringReader(s)) { }
    }

    public class BufferedReader : Reader
    {
        public BufferedReader(Reader @in) : base(@in.text) { }

        // Java's readLine: the line without its ending, or null at the end of the stream.
        public string readLine()
        {
            try
            {
                return text.ReadLine();
            }
            catch (System.IO.IOException e)
            {
                throw new IOException(e.Message);
            }
        }
    }

    public class StringWriter
    {
        private readonly StringBuilder text = new StringBuilder();

        /// <summary>
        /// A null string appends nothing here; Java's StringWriter writes "null".
        /// </summary>
        public void write(string str) { text.Append(str); }

        public override string ToString() { return text.ToString(); }
    }
}
