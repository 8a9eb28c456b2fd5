// Stand-in for the Windows Runtime: the app's local settings, kept across runs in one file (in the folder that
// STUB_APPDATA_DIR names, else in one named after the package under the user's local application data), and byte buffers.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Windows.ApplicationModel;
using Windows.Foundation.Collections;

namespace Windows.Storage
{
    public sealed class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();

        public ApplicationDataContainer LocalSettings { get; } = new ApplicationDataContainer();
    }

    public sealed class ApplicationDataContainer
    {
        public IPropertySet Values { get; } = new SettingsFile();
    }

    internal sealed class SettingsFile : IPropertySet
    {
        private readonly string path;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal SettingsFile()
        {
            string folder = Environment.GetEnvironmentVariable("STUB_APPDATA_DIR")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Package.Current.Id.Name);
            Directory.CreateDirectory(folder);
            path = Path.Combine(folder, "settings.json");
            if (File.Exists(path))
            {
                values = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path));
            }
        }

        public object this[string key]
        {
            get
            {
                lock (values)
                {
                    object value;
                    return values.TryGetValue(key, out value) ? value : null;
                }
            }
            set
            {
                lock (values)
                {
                    values[key] = value;
                    // Every set rewrites the whole file, and a value read back on a later run is
                    // whatever Json.NET decodes (an int comes back as a long), whereas Windows
                    // returns the type that was stored.
                    File.WriteAllText(path, JsonConvert.SerializeObject(values));
                }
            }
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    internal sealed class ByteBuffer : IBuffer
    {
        internal ByteBuffer(byte[] bytes)
        {
            Bytes = bytes;
        }

        internal byte[] Bytes { get; }

        public uint Length
        {
            get { return (uint)Bytes.Length; }
        }
    }

    public sealed class DataReader
    {
        private readonly byte[] bytes;
        private int position;

        private DataReader(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static DataReader FromBuffer(IBuffer buffer)
        {
            return new DataReader(((ByteBuffer)buffer).Bytes);
        }

        public void ReadBytes(byte[] value)
        {
            Array.Copy(bytes, position, value, 0, value.Length);
            position += value.Length;
        }
    }

    public enum UnicodeEncoding
    {
        Utf8 = 0,
    }
}
