using System;
using System.IO;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using NLayer;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Common
{
    /// <summary>Plays the sound of an emulation; Play returns at once.</summary>
    public abstract class AudioPlayer
    {
        /// <summary>The player of the current sound.</summary>
        private SoundPlayer player;

        /// <summary>Whether the sound repeats until it is stopped.</summary>
        private bool repeat;

        /// <summary>Gets or sets the path of the sound.</summary>
        public string AudioPath { get; set; }

        /// <summary>Initializes a player.</summary>
        /// <param name="repeat">true to repeat the sound until it is stopped.</param>
        protected AudioPlayer(bool repeat)
        {
            this.repeat = repeat;
        }

        /// <summary>Starts the sound.</summary>
        /// <param name="handle">The window that receives the player's messages.</param>
        public void Play(IntPtr handle)
        {
            Stream stream = OpenWave();
            if (stream == null)
            {
                return;
            }
            player = new SoundPlayer(stream);
            if (repeat) player.PlayLooping(); else player.Play();
        }

        /// <summary>Stops the sound; a player that is not playing stays as it is.</summary>
        public void Stop()
        {
            if (player != null)
            {
                player.Stop();
            }
        }

        /// <summary>Receives the messages of the window given to Play.</summary>
        /// <param name="m">The message of the window.</param>
        public void SendMessage(System.Windows.Forms.Message m)
        {
        }

        /// <summary>Opens AudioPath as PCM wave data.</summary>
        /// <returns>The wave data, or null when it cannot be played.</returns>
        protected abstract Stream OpenWave();
    }

    /// <summary>Plays a wave sound embedded in the program; AudioPath is its manifest resource name.</summary>
    public class WAVEPlayer : AudioPlayer
    {
        /// <summary>Initializes a player.</summary>
        /// <param name="repeat">true to repeat the sound until it is stopped.</param>
        public WAVEPlayer(bool repeat) : base(repeat)
        {
        }

        protected override Stream OpenWave()
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(AudioPath);
        }
    }

    /// <summary>Plays an MP3 voice file; AudioPath is the file's path.</summary>
    public class MP3Player : AudioPlayer
    {
        /// <summary>Initializes a player.</summary>
        /// <param name="repeat">true to repeat the sound until it is stopped.</param>
        /// <param name="alias">The name of the player's owner.</param>
        public MP3Player(bool repeat, string alias) : base(repeat)
        {
        }

        /// <summary>Decodes the MP3 file into 16-bit PCM wave data.</summary>
        protected override Stream OpenWave()
        {
            try
            {
                using (var mp3 = new MpegFile(AudioPath))
                {
                    var wave = new MemoryStream();
                    var writer = new BinaryWriter(wave);
                    writer.Write(new byte[44]);
                    var samples = new float[4096];
                    int count;
                    while ((count = mp3.ReadSamples(samples, 0, samples.Length)) > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            writer.Write((short)(Math.Max(-1f, Math.Min(1f, samples[i])) * short.MaxValue));
                        }
                    }
                    int length = (int)wave.Length - 44;
                    wave.Position = 0;
                    writer.Write("RIFF".ToCharArray()); writer.Write(36 + length); writer.Write("WAVEfmt ".ToCharArray());
                    writer.Write(16); writer.Write((short)1); writer.Write((short)mp3.Channels); writer.Write(mp3.SampleRate);
                    writer.Write(mp3.SampleRate * mp3.Channels * 2); writer.Write((short)(mp3.Channels * 2)); writer.Write((short)16);
                    writer.Write("data".ToCharArray()); writer.Write(length);
                    wave.Position = 0;
                    return wave;
                }
            }
            catch (Exception)
            {
                MachiCharMethod.ShowMessageBox(Message.ERRMSG_CANNOT_PLAY_MP3_FILE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
