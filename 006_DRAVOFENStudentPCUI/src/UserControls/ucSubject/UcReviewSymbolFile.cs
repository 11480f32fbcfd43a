/*
 * Lays out phonetic-symbol files as tiles in a scrolling flow panel: images are shown inline,
 * audio and video become buttons, and any other type shows its title. Each tile stacks that
 * content over a gray description label. ShowContents rebuilds the panel on every call. Each
 * button carries its file in Tag, so Button_Click can resolve the local path through TaskHelper.
 * It then either plays audio through SingletonPlayer or stops playback and opens a modal player
 * window for video.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserControls.UcSubject
{
    /// <summary>
    /// 音标素材：图片直接展示，音频点击播放，视频点击在播放窗口中打开
    /// </summary>
    public class UcReviewSymbolFile : UserControl
    {
        private FlowLayoutPanel flpFiles;

        public UcReviewSymbolFile()
        {
            InitializeComponent();
        }

        public void ShowContents(HWItem.ReadSymbolFile[] files)
        {
            // Old tiles are removed first, so a null array leaves the panel empty rather than
            // still showing the previous files.
            this.flpFiles.Controls.Clear();
            if (files == null)
            {
                return;
            }
            foreach (var file in files)
            {
                Control content;
                switch (file.Type)
                {
                    case FileExtType.Image:
                        // The source is resolved to a local path; when no file exists there the
                        // picture box is left without an image instead of failing.
                        var path = TaskHelper.TryGetDownFile(file.Source);
                        content = new PictureBox()
                        {
                            Size = new Size(160, 120),
                            SizeMode = PictureBoxSizeMode.Zoom,
                            Image = File.Exists(path) ? Image.FromStream(TaskHelper.GetFileStream(path)) : null
                        };
                        break;
                    case FileExtType.Audio:
                    case FileExtType.Video:
                        var button = new DravofenButton()
                        {
                            Style = DravofenButtonStyle.Primary,
                            RoundedRadius = 8,
                            Size = new Size(160, 36),
                            Text = (file.Type == FileExtType.Audio ? "播放音频 " : "播放视频 ") + file.Title,
                            Tag = file
                        };
                        // Audio and video buttons share one handler, which reads the file back
                        // from Tag.
                        button.Click += Button_Click;
                        content = button;
                        break;
                    default:
                        content = new Label() { AutoSize = true, Text = file.Title };
                        break;
                }
                // AutoSize with a top-down flow makes each tile as tall as its content plus
                // description. The description is capped at 160 pixels wide to match the content
                // above it and wraps past that width.
                var tile = new FlowLayoutPanel() { AutoSize = true, FlowDirection = FlowDirection.TopDown, Margin = new Padding(5) };
                tile.Controls.Add(content);
                tile.Controls.Add(new Label() { AutoSize = true, MaximumSize = new Size(160, 0), ForeColor = Color.Gray, Text = file.Desc });
                this.flpFiles.Controls.Add(tile);
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            var file = (HWItem.ReadSymbolFile)((Control)sender).Tag;
            var path = TaskHelper.TryGetDownFile(file.Source);
            // Clicking before the file is on disk does nothing.
            if (!File.Exists(path))
            {
                return;
            }
            if (file.Type == FileExtType.Audio)
            {
                SingletonPlayer.Instance.Play(path, null);
            }
            else
            {
                // Any audio still playing is stopped before the video dialog opens; ShowDialog
                // blocks until the dialog is closed.
                SingletonPlayer.Instance.Stop();
                new dlgPlayer(path).ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.flpFiles = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpFiles
            // 
            this.flpFiles.AutoScroll = true;
            this.flpFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpFiles.Name = "flpFiles";
            this.flpFiles.TabIndex = 0;
            // 
            // UcReviewSymbolFile
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpFiles);
            this.Name = "UcReviewSymbolFile";
            this.Size = new System.Drawing.Size(511, 217);
            this.ResumeLayout(false);
        }
    }
}
