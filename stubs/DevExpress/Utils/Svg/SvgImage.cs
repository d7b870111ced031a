// Stands in for the DevExpress WinForms suite (vector images of DevExpress.Utils.Svg).
using System;
using System.IO;
using System.Runtime.Serialization;

namespace DevExpress.Utils.Svg
{
    [Serializable]
    public class SvgImage : ISerializable
    {
        /// <summary>
        /// Holds only the raw bytes it was given, with no parsing, so any stream loads here, while
        /// DevExpress reads the data into SVG elements.
        /// </summary>
        readonly byte[] data;

        public SvgImage()
        {
            data = new byte[0];
        }

        public SvgImage(Stream stream)
        {
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                data = buffer.ToArray();
            }
        }

        protected SvgImage(SerializationInfo info, StreamingContext context)
        {
            data = (byte[])info.GetValue("Data", typeof(byte[]));
        }

        public static SvgImage FromFile(string path)
        {
            using (var stream = File.OpenRead(path))
                return new SvgImage(stream);
        }

        public static SvgImage FromStream(Stream stream)
        {
            return new SvgImage(stream);
        }

        public void Save(Stream stream)
        {
            stream.Write(data, 0, data.Length);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Data", data);
        }
    }
}
