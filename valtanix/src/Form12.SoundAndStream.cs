/*
 * Plays a click sound through one shared player field. It also creates in-memory streams that are
 * all collected in the shared m_streams list.
 */
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form12 : Form
    {
        /// <summary>
        /// Plays the same click as Form10.
        /// </summary>
        public void buttonsound()
        {
            // Any failure is swallowed, so a click that cannot be written or played never reaches
            // the caller.
            try
            {
                string tempPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempPath, Form10.GenerateModernSoftClick());
                // The earlier player is stopped and disposed first, so a quick second tap cuts off
                // the earlier click.
                if (currentPlayer != null)
                {
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }
                currentPlayer = new SoundPlayer(tempPath);
                currentPlayer.Play();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The arguments are ignored, and every call returns a new empty stream.
        /// </summary>
        public static Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }
    }
}
