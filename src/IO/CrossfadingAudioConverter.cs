/*
 * Decodes audio files through one BASS mixer stream into temporary WAV files, optionally setting a
 * gain from ReplayGain tags and crossfading each track into the next entry of Items. NextToWav
 * walks Items in order and calls ToWav once per track. When a next file exists, its stream is
 * added to the mixer near the end of the current track, kept in lastTrackStreamEnd and read
 * further as the start of the following call. The mixer persists across calls and is freed only
 * when no next track remains. ToWav can also split one track at given positions into several
 * files, with silence written before each part and optionally after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Mix;
using Un4seen.Bass.AddOn.Tags;
using Un4seen.Bass.Misc;

namespace CDBurnerXP.IO
{
    public class CrossfadingAudioConverter : IDisposable
    {
        /// <summary>
        /// True when either gain tag parsed to a number.
        /// </summary>
        public static bool HasReplayGainInfo(string filename)
        {
            var gainInfo = GetReplayGainInfo(filename);
            return gainInfo.AlbumGain != null || gainInfo.TrackGain != null;
        }

        public static ReplayGainInfo GetReplayGainInfo(string filename)
        {
            var tagInfo = BassTags.BASS_TAG_GetFromFile(filename);
            if (tagInfo == null) return new ReplayGainInfo(null, null);

            double? albumGain = null, trackGain = null;

            foreach (var nativeTag in tagInfo.NativeTags)
            {
                var data = nativeTag.Split(new[] {'='});
                if (data.Length != 2) continue;

                if (data[1].Contains(":"))
                {
                    data = data[1].Split(new[] {':'});
                    if (data.Length != 2) continue;
                }

                var parse = data[1].Trim().TrimEnd('d', 'B');

                if (string.Compare(data[0], "replaygain_track_gain", true) == 0)
                    trackGain = Convert.ToDouble(parse, CultureInfo.InvariantCulture);
                else if (string.Compare(data[0], "replaygain_album_gain", true) == 0)
                    albumGain = Convert.ToDouble(parse, CultureInfo.InvariantCulture);
            }

            return new ReplayGainInfo(trackGain, albumGain);
        }

        /// <summary>
        /// Index into Items of the track the next NextToWav call converts; it is only ever
        /// incremented.
        /// </summary>
        private int trackIndex;
        /// <summary>
        /// File after the current one, or empty for the last item; ToWav uses it to decide whether
        /// to open a stream to fade into and whether to free everything at the end.
        /// </summary>
        private string nextTrackFileName;

        /// <summary>
        /// The previous call's current stream, kept until the next call has finished because the
        /// mixer still plays its fade-out at the start of that call.
        /// </summary>
        private int lastTrackStreamBegin;
        /// <summary>
        /// The next track's stream, already added to the mixer and partly played during the
        /// crossfade; the following ToWav call continues from it instead of reopening the file.
        /// </summary>
        private int lastTrackStreamEnd;

        /// <summary>
        /// Stereo decoding mixer at TargetSampleRate; all written audio is read from it, never from
        /// the source streams directly.
        /// </summary>
        private int mixerStream;

        public ReplayGainOption ProcessReplayGain { get; set; }
        public string[] Items { get; set; }
        public TimeSpan CrossfadeLength { get; set; }
        /// <summary>
        /// Zero or less means take the first decoded track's frequency; once set it stays for later
        /// tracks.
        /// </summary>
        public int TargetSampleRate { get; set; }

        private static readonly int m_PercentDivisor = 1;
        private static readonly int m_PercentAdd = 0;

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// No split positions are passed, so at most one file is produced; the two values become
        /// the silence written before and after it.
        /// </summary>
        public string ToWav(string fileName, float secondsBegin, float secondsEnd)
        {
            return ToWav(fileName, null, secondsBegin, secondsEnd)?.FirstOrDefault();
        }

        private void OnProgressChanged(float progress, object item)
        {
            if (ProgressChanged != null)
            {
                // With a divisor of 1 and an addend of 0 the value passes unchanged, for example
                // 42 stays 42.
                progress = (m_PercentAdd + progress)/m_PercentDivisor;

                ProgressChanged(null, new ProgressChangedEventArgs((int) progress, item));
            }
        }

        /// <summary>
        /// Items must be set and trackIndex below Items.Length, or indexing throws; each call
        /// writes one track with no silence padding.
        /// </summary>
        public string NextToWav()
        {
            var fileName = Items[trackIndex];
            nextTrackFileName = trackIndex < Items.Length - 1 ? Items[trackIndex + 1] : string.Empty;
            trackIndex++;

            return ToWav(fileName, null, 0, 0)?.FirstOrDefault();
        }

        public string[] ToWav(string fileName, double[] splitPositions, float secondsPreGap, float secondsSilencePostGap)
        {
            DSP_Gain gain = null;
            var resultFiles = new List<string>();
            // A stream carried over from the previous crossfade is reused so its already-mixed
            // start is not written again.
            var currentStream = lastTrackStreamEnd != 0
                                    ? lastTrackStreamEnd
                                    : Bass.BASS_StreamCreateFile(fileName, 0, 0, BASSFlag.BASS_STREAM_DECODE);
            // Returns null when the file cannot be opened.
            if (currentStream == 0)
                return null;
            var nextFixedStream = string.IsNullOrEmpty(nextTrackFileName)
                                      ? 0
                                      : Bass.BASS_StreamCreateFile(nextTrackFileName, 0, 0, BASSFlag.BASS_STREAM_DECODE);

            if (TargetSampleRate <= 0)
            {
                var info = Bass.BASS_ChannelGetInfo(currentStream);
                TargetSampleRate = info.freq;
            }

            // The current stream is added only when freshly opened, because a carried stream
            // joined the mixer during the previous call.
            if (mixerStream == 0)
                mixerStream = BassMix.BASS_Mixer_StreamCreate(TargetSampleRate, 2, BASSFlag.BASS_STREAM_DECODE);
            if (lastTrackStreamEnd == 0)
                BassMix.BASS_Mixer_StreamAddChannel(mixerStream, currentStream, BASSFlag.BASS_STREAM_DECODE);

            if (ProcessReplayGain == ReplayGainOption.Track || ProcessReplayGain == ReplayGainOption.Album)
            {
                var replayGain = GetReplayGainInfo(fileName);
                gain = new DSP_Gain(mixerStream, 10);
                if (ProcessReplayGain == ReplayGainOption.Track)
                    gain.Gain_dBV = Convert.ToDouble(replayGain.TrackGain ?? replayGain.AlbumGain);
                else
                    gain.Gain_dBV = Convert.ToDouble(replayGain.AlbumGain ?? replayGain.TrackGain);
            }

            WaveWriter waveWriter = null;

            var trackLength = Bass.BASS_ChannelBytes2Seconds(currentStream, Bass.BASS_ChannelGetLength(currentStream));
            // 1177 shorts are 2354 bytes, so each 2352-byte read below fits.
            var pcmBuffer = new short[1177];
            var oldPercentage = 0;
            // -1 means no splitting: one file is written from the first block on.
            var currentSplitPositionIndex =
                splitPositions != null && splitPositions.Length > 0 ? 0 : -1;
            var isInTransition = false;

            OnProgressChanged(0, fileName);

            while (true)
            {
                var currentStreamPosition =
                    Bass.BASS_ChannelBytes2Seconds(currentStream, Bass.BASS_ChannelGetPosition(currentStream));

                if (isInTransition)
                {
                    // Once fading, the file ends half a crossfade before the track end; with a 200
                    // s track and 4 s crossfade the fade starts at 196 s and this file stops at
                    // 198 s, leaving the rest to the next call.
                    if (currentStreamPosition >= trackLength - (CrossfadeLength.TotalSeconds/2)) break;
                }

                // The count is in bytes; zero or less means the mixer has no more data.
                var read = Bass.BASS_ChannelGetData(mixerStream, pcmBuffer, 2352);
                if (read <= 0) break;

                var position =
                    Bass.BASS_ChannelBytes2Seconds(currentStream, Bass.BASS_ChannelGetPosition(currentStream));

                if (!isInTransition)
                {
                    // Fading needs a next stream; the last track plays to its end with no
                    // envelope.
                    if (position >= trackLength - CrossfadeLength.TotalSeconds && nextFixedStream != 0)
                    {
                        // Current track ramps from full volume to silence while the next one,
                        // added below, ramps from silence to full over CrossfadeLength.
                        BassMix.BASS_Mixer_ChannelSetEnvelope(currentStream, BASSMIXEnvelope.BASS_MIXER_ENV_VOL,
                                                              new[]
                                                                  {
                                                                      new BASS_MIXER_NODE(0, 1f),
                                                                      new BASS_MIXER_NODE(
                                                                          Bass.BASS_ChannelSeconds2Bytes(mixerStream,
                                                                                                         CrossfadeLength.
                                                                                                             TotalSeconds),
                                                                          0f)
                                                                  }, 2);
                        BassMix.BASS_Mixer_StreamAddChannel(mixerStream, nextFixedStream, BASSFlag.BASS_STREAM_DECODE);
                        BassMix.BASS_Mixer_ChannelSetEnvelope(nextFixedStream, BASSMIXEnvelope.BASS_MIXER_ENV_VOL,
                                                              new[]
                                                                  {
                                                                      new BASS_MIXER_NODE(0, 0),
                                                                      new BASS_MIXER_NODE(
                                                                          Bass.BASS_ChannelSeconds2Bytes(mixerStream,
                                                                                                         CrossfadeLength
                                                                                                             .TotalSeconds),
                                                                          1f)
                                                                  }, 2);
                        isInTransition = true;
                    }
                }

                if (currentSplitPositionIndex >= 0)
                {
                    // At most one split position is passed per block; blocks read before the first
                    // position are not written to any file.
                    if (splitPositions[currentSplitPositionIndex] <= position)
                    {
                        if (waveWriter != null)
                        {
                            // The finished part gets its trailing silence, then the new part is
                            // opened and the block that reached the split is written to it.
                            AddSilenceAndCloseWriter(waveWriter, mixerStream, secondsSilencePostGap);

                            resultFiles.Add(waveWriter.FileName);
                        }

                        waveWriter = new WaveWriter(GetNewTempFile(currentStream, currentSplitPositionIndex + 1),
                                                    mixerStream, false);
                        AddSilence(waveWriter, mixerStream, secondsPreGap);

                        // After the last split the index becomes -1, and since a writer is open
                        // the branch below opens no further file.
                        currentSplitPositionIndex = currentSplitPositionIndex < splitPositions.Length - 1
                                                        ? ++currentSplitPositionIndex
                                                        : -1;
                    }
                }
                else if (waveWriter == null)
                {
                    waveWriter = new WaveWriter(GetNewTempFile(currentStream, 1), mixerStream, true);
                    AddSilence(waveWriter, mixerStream, secondsPreGap);
                }

                if (waveWriter != null)
                    waveWriter.Write(pcmBuffer, read);

                // Progress follows the source stream, so with a crossfade it stops short of 100
                // until the final report.
                var percentage = (int) (position/trackLength*100);
                if (percentage != oldPercentage) OnProgressChanged(percentage, fileName);
                oldPercentage = percentage;
            }

            // No file is open when no data came or every split position lies past the end.
            if (waveWriter != null)
            {
                AddSilenceAndCloseWriter(waveWriter, mixerStream, secondsSilencePostGap);
                resultFiles.Add(waveWriter.FileName);
            }

            if (gain != null)
                gain.Stop();

            OnProgressChanged(100, fileName);

            // The stream from the previous call has finished fading out by now, so it is freed and
            // the two handles move one track forward.
            if (lastTrackStreamBegin != 0) Bass.BASS_StreamFree(lastTrackStreamBegin);
            lastTrackStreamBegin = currentStream;
            lastTrackStreamEnd = nextFixedStream;

            // After the last track everything is freed and zeroed so a later call starts with a
            // new mixer.
            if (string.IsNullOrEmpty(nextTrackFileName))
            {
                Bass.BASS_StreamFree(currentStream);
                lastTrackStreamBegin = 0;

                Bass.BASS_StreamFree(mixerStream);
                mixerStream = 0;
            }

            return resultFiles.ToArray();
        }

        private static void AddSilenceAndCloseWriter(WaveWriter waveFile, int mixerStream, float secondsSilenceEnd)
        {
            // Trailing silence is written only for a positive duration.
            if (secondsSilenceEnd > 0) AddSilence(waveFile, mixerStream, secondsSilenceEnd);
            waveFile.Close();
        }

        private static void AddSilence(WaveWriter waveFile, int mixerStream, float secondsSilenceDuration)
        {
            // Byte count at the mixer's format, for example 1 s at 44100 Hz stereo 16-bit is
            // 176400 bytes; the zeroed buffer of length/2+1 shorts always covers it.
            int length = (int) Bass.BASS_ChannelSeconds2Bytes(mixerStream, secondsSilenceDuration);
            waveFile.Write(new short[length/2 + 1], length);
        }

        /// <summary>
        /// Uses the title tag with invalid file name characters replaced plus "-part", otherwise
        /// "Track-part", for example "Track-2".
        /// </summary>
        private static string GetNewTempFile(int stream, int part)
        {
            if (stream != 0)
            {
                var info = new TAG_INFO();
                BassTags.BASS_TAG_GetFromFile(stream, info);

                if (!string.IsNullOrEmpty(info.title))
                {
                    var title = PathEx.ReplaceInvalidFileNameChars(info.title);
                    title += "-" + part;
                    return ApplicationSettings.GetTempRipFile(title);
                }
            }

            {
                return ApplicationSettings.GetTempRipFile("Track-" + part);
            }
        }

        public void Dispose()
        {
            // Frees whichever of the three stream handles are still held.
            GC.SuppressFinalize(this);

            if (lastTrackStreamBegin != 0) Bass.BASS_StreamFree(lastTrackStreamBegin);
            if (lastTrackStreamEnd != 0) Bass.BASS_StreamFree(lastTrackStreamEnd);
            if (mixerStream != 0) Bass.BASS_StreamFree(mixerStream);
        }

        ~CrossfadingAudioConverter()
        {
            Dispose();
        }
    }
}
