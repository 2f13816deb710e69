// Stand-in for the BASS audio library's .NET wrapper (Un4seen.Bass): only the calls the program
// makes, decoding a file into float samples. WAV files are decoded by NAudio, MP3 files by NLayer.
using System;
using System.Collections.Generic;
using System.IO;
using NAudio.Wave;
using NLayer;

namespace Un4seen.Bass
{
    [Flags]
    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0
    }

    [Flags]
    public enum BASSFlag
    {
        BASS_DEFAULT = 0,
        BASS_SAMPLE_FLOAT = 0x100,
        BASS_STREAM_DECODE = 0x200000
    }

    public enum BASSError
    {
        BASS_OK = 0,
        BASS_ERROR_FILEOPEN = 2,
        BASS_ERROR_HANDLE = 5,
        BASS_ERROR_INIT = 8,
        BASS_ERROR_FILEFORM = 41
    }

    public class BASS_CHANNELINFO
    {
        public int freq;
        public int chans;
    }

    public static class Bass
    {
        private class Decoder
        {
            public int SampleRate;
            public int Channels;
            public long Samples;
            public Func<float[], int, int> Read;
            public IDisposable Source;
        }

        private static readonly Dictionary<int, Decoder> streams = new Dictionary<int, Decoder>();
        private static bool initialised;
        private static int nextHandle = 1;
        [ThreadStatic]
        private static BASSError lastError;

        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            initialised = true;
            return true;
        }

        public static BASSError BASS_ErrorGetCode()
        {
            return lastError;
        }

        /// <summary>A decoding stream of the whole file; 0 on failure (see BASS_ErrorGetCode).</summary>
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            if (!initialised)
                return Fail(BASSError.BASS_ERROR_INIT);
            if (!File.Exists(file))
                return Fail(BASSError.BASS_ERROR_FILEOPEN);

            var decoder = new Decoder();
            try
            {
                if (string.Equals(Path.GetExtension(file), ".mp3", StringComparison.OrdinalIgnoreCase))
                {
                    var mpeg = new MpegFile(file);
                    decoder.SampleRate = mpeg.SampleRate;
                    decoder.Channels = mpeg.Channels;
                    decoder.Samples = mpeg.Length / sizeof(float);
                    decoder.Read = (buffer, count) => mpeg.ReadSamples(buffer, 0, count);
                    decoder.Source = mpeg;
                    if (decoder.SampleRate <= 0 || decoder.Samples <= 0)
                        throw new InvalidDataException("No MPEG audio.");
                }
                else
                {
                    var wave = new WaveFileReader(file);
                    ISampleProvider samples = wave.ToSampleProvider();
                    decoder.SampleRate = wave.WaveFormat.SampleRate;
                    decoder.Channels = wave.WaveFormat.Channels;
                    decoder.Samples = wave.SampleCount * wave.WaveFormat.Channels;
                    decoder.Read = (buffer, count) => samples.Read(buffer, 0, count);
                    decoder.Source = wave;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidDataException || ex is EndOfStreamException || ex is ArgumentException || ex is IndexOutOfRangeException)
            {
                return Fail(BASSError.BASS_ERROR_FILEFORM);
            }

            lock (streams)
            {
                int handle = nextHandle++;
                streams.Add(handle, decoder);
                lastError = BASSError.BASS_OK;
                return handle;
            }
        }

        public static BASS_CHANNELINFO BASS_ChannelGetInfo(int handle)
        {
            Decoder decoder = Get(handle);
            return decoder == null ? null : new BASS_CHANNELINFO { freq = decoder.SampleRate, chans = decoder.Channels };
        }

        /// <summary>The length of the decoded float data in bytes; -1 for a bad handle.</summary>
        public static long BASS_ChannelGetLength(int handle)
        {
            Decoder decoder = Get(handle);
            return decoder == null ? -1 : decoder.Samples * sizeof(float);
        }

        /// <summary>Decodes up to length bytes of float samples; the bytes given, -1 at the end.</summary>
        public static int BASS_ChannelGetData(int handle, float[] buffer, int length)
        {
            Decoder decoder = Get(handle);
            if (decoder == null)
                return -1;
            int read = decoder.Read(buffer, Math.Min(buffer.Length, length / sizeof(float)));
            return read > 0 ? read * sizeof(float) : -1;
        }

        public static bool BASS_StreamFree(int handle)
        {
            Decoder decoder = Get(handle);
            if (decoder == null)
                return false;
            lock (streams)
                streams.Remove(handle);
            decoder.Source.Dispose();
            return true;
        }

        private static Decoder Get(int handle)
        {
            lock (streams)
            {
                Decoder decoder;
                lastError = streams.TryGetValue(handle, out decoder) ? BASSError.BASS_OK : BASSError.BASS_ERROR_HANDLE;
                return decoder;
            }
        }

        private static int Fail(BASSError error)
        {
            lastError = error;
            return 0;
        }
    }
}
