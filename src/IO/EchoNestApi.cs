/*
 * Identifies a song in two calls. GetCodeStringFromFile decodes an audio file into float samples
 * through the audio library, averages each frame to mono while reporting progress, and hands the
 * samples and sample rate to the code generator. GetTrackInfoFromCodegen posts that code to the
 * service and reads the JSON answer into the nested data-contract classes. The audio library must
 * be initialised and the service variable set before these calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Un4seen.Bass;

namespace CDBurnerXP.IO
{
    /// <summary>
    /// Identifies songs by their sound: a fingerprint code of the decoded audio is looked up with
    /// the EchoNest song/identify call of the service whose address (e.g.
    /// http://127.0.0.1:8650/api/v4/) the environment variable CSLIB_ECHONEST_URL holds.
    /// </summary>
    public class EchoNestApi
    {
        /// <summary>
        /// Mirrors the "response" object of the answer, and each field name is also its JSON key.
        /// ResultCode is read from the numeric status code.
        /// </summary>
        [DataContract]
        public class EchoNestResult
        {
            public enum ResultCode
            {
                Success = 0,
                InvalidApiKey = 1,
                NotAllowed = 2,
                RateLimitExceeded = 3,
                MissingParameter = 4,
                InvalidParameter = 5
            }

            [DataContract]
            public class EchoNestStatus
            {
                [DataMember]
                public ResultCode code;

                [DataMember]
                public string message;
            }

            [DataContract]
            public class EchoNestSongData
            {
                [DataMember]
                public string title;

                [DataMember]
                public string artist_name;
            }

            [DataMember]
            public EchoNestStatus status;

            [DataMember]
            public List<EchoNestSongData> songs;
        }

        /// <summary>
        /// The JSON answer wraps everything in a top-level "response" member, and this class only
        /// unwraps it.
        /// </summary>
        [DataContract]
        private class EchoNestResponse
        {
            [DataMember]
            public EchoNestResult response;
        }

        /// <summary>
        /// Raised while a file is decoded, with the percentage done.
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// The variable is read on every access, so a changed environment takes effect on the next
        /// request.
        /// </summary>
        public static string ServiceUrl
        {
            get { return Environment.GetEnvironmentVariable("CSLIB_ECHONEST_URL"); }
        }

        /// <summary>
        /// Decodes the file (the audio library must be initialised) and makes the fingerprint code
        /// of its sound mixed down to one channel.
        /// </summary>
        public string GetCodeStringFromFile(string fileName)
        {
            // The decode flag gives a channel that is read with ChannelGetData instead of being
            // played. The float flag makes every sample a 32-bit float, which is why byte counts
            // are divided by sizeof(float).
            int stream = Bass.BASS_StreamCreateFile(fileName, 0, 0, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_SAMPLE_FLOAT);
            if (stream == 0)
                throw new IOException(string.Format("the file cannot be decoded: {0}", Bass.BASS_ErrorGetCode()));

            var mono = new List<float>();
            try
            {
                BASS_CHANNELINFO info = Bass.BASS_ChannelGetInfo(stream);
                // The length is in bytes, so total counts interleaved floats over all channels,
                // the same unit that done counts.
                long total = Bass.BASS_ChannelGetLength(stream) / sizeof(float);
                // Each read holds 8192 whole frames: for stereo that is 16384 floats, or 65536
                // bytes.
                var buffer = new float[info.chans * 8192];
                int bytes;
                long done = 0;
                while ((bytes = Bass.BASS_ChannelGetData(stream, buffer, buffer.Length * sizeof(float))) > 0)
                {
                    int samples = bytes / sizeof(float);
                    // Steps one frame at a time and drops a trailing partial frame.
                    for (int i = 0; i + info.chans <= samples; i += info.chans)
                    {
                        float sum = 0;
                        for (int channel = 0; channel < info.chans; channel++)
                            sum += buffer[i + channel];
                        // A stereo frame of 0.5 and -0.1 becomes 0.2.
                        mono.Add(sum / info.chans);
                    }
                    done += samples;
                    // With 441000 of 882000 floats done, the event reports 50. The total > 0 check
                    // avoids dividing by zero when the length is unknown.
                    if (ProgressChanged != null && total > 0)
                        ProgressChanged(this, new ProgressChangedEventArgs((int)Math.Min(100, done * 100 / total), null));
                }
                return EchoNest.Codegen.Generate(mono.ToArray(), info.freq);
            }
            finally
            {
                // The stream is freed both after success and when the code generator throws.
                Bass.BASS_StreamFree(stream);
            }
        }

        /// <summary>
        /// Asks the service which song has the code.
        /// </summary>
        public EchoNestResult GetTrackInfoFromCodegen(string code)
        {
            using (var client = new WebClient())
            {
                // Trailing slashes are cut so that exactly one '/' joins the base address and
                // song/identify. The code goes as a posted form field.
                byte[] answer = client.UploadValues(ServiceUrl.TrimEnd('/') + "/song/identify", new NameValueCollection { { "code", code } });
                var serializer = new DataContractJsonSerializer(typeof(EchoNestResponse));
                EchoNestResult result = ((EchoNestResponse)serializer.ReadObject(new MemoryStream(answer))).response;
                // An answer without songs, such as an error status, yields an empty list, so
                // callers can enumerate it without a null check.
                if (result.songs == null)
                    result.songs = new List<EchoNestResult.EchoNestSongData>();
                return result;
            }
        }
    }
}
