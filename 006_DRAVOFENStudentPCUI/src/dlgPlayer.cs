/*
 * Shows a borderless dialog that plays one media file through a VLC control. On load the file is
 * read into memory, the control is built from that stream, docked into the content panel and
 * started; any failure sets the dialog result to Abort. The play, pause and stop buttons drive
 * that control, and closing the dialog stops it.
 */
using Gdu.WinFormUI;
using System;
using System.IO;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI.Components;
using DRAVOFEN.Student.PC.UI.Properties;
using Vlc.DotNet.Forms;

namespace DRAVOFEN.Student.PC.UI
{
    public partial class dlgPlayer : GMForm
    {
        VlcControl m_VlcVideo;
        string m_Path;
        public dlgPlayer()
        {
            InitializeComponent();
            BorderWidth = 0;
        }


        /// <summary>
        /// The path must come from here; the parameterless constructor leaves it null, so loading
        /// ends in Abort.
        /// </summary>
        public dlgPlayer(string path)
        {
            InitializeComponent();
            BorderWidth = 0;
            m_Path = path;
        }

        private void dlgPlayer_Load(object sender, EventArgs e)
        {
            try
            {
                byte[] buffer = File.ReadAllBytes(m_Path);
                MemoryStream stream = new MemoryStream(buffer);
                stream.Read(buffer, 0, buffer.Length);
                m_VlcVideo = new VlcVideoPlayer().InitControl(stream);
                m_VlcVideo.BackColor = System.Drawing.Color.White;
                m_VlcVideo.VlcMediaPlayer.Audio.IsMute = false;
                m_VlcVideo.Dock = DockStyle.Fill;

                m_VlcVideo.Video.FullScreen = true;
                pnlContent.Controls.Add(m_VlcVideo);
                m_VlcVideo.Play();
            }
            catch (Exception)
            {
                // Abort tells the caller the file could not be read or the player could not be
                // created.
                DialogResult = DialogResult.Abort;
            }
        }

        private void dravofenPictureBox1_Click(object sender, EventArgs e)
        {
            // A paused player resumes where it stopped; in any other state playback restarts from
            // the file path as a URI, not from the in-memory stream.
            if (m_VlcVideo.State == Vlc.DotNet.Core.Interops.Signatures.MediaStates.Paused)
            {
                this.m_VlcVideo.Play();

            }
            else
            {
                m_VlcVideo.Play(new Uri(m_Path));
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.m_VlcVideo.Stop();
        }

        private void dlgPlayer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The control is null when loading failed before it was created.
            m_VlcVideo?.Stop();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            this.m_VlcVideo.Pause();
        }
    }
}
