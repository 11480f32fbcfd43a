/*
 * Makes sure the package file and, for 试卷 papers, the common audio that a homework's paper needs
 * exist locally before the paper is used. TryInitTaskPackage checks which files are missing under
 * Setting.AppDataDir. It then walks the homework's content file list, reusing stored copies known
 * to TaskManager or downloading through TaskHelper.DownFile. Finally it stamps the paper type and
 * saves the updated paper record through TaskContentDao.
 */
using System;
using System.IO;

using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Common;

namespace DRAVOFEN.Student.PC.UI.Manager {
    public class HWPackageManager : Utils.SingletonClass<HWPackageManager> {
        public bool TryInitTaskPackage(HWDetailsVo hwVo) {
            if (hwVo == null || string.IsNullOrEmpty(hwVo.Id)) {
                return false;
            }

            // PaperType.专项训练 homework needs no package, so it counts as ready without touching any
            // file.
            if (hwVo.Type == PaperType.专项训练) {
                return true;
            }

            var contentId = hwVo.HWContent.ContentId;
            if (contentId == Guid.Empty) {
                return false;
            }

            var paperType = hwVo.Type;
            var paper = PaperManager.Instance.GetPaperFile(contentId);

            bool needDwn_packFile = !IsExistsFile(paper.Path);
            // Only 试卷 papers have a common audio file; for every other type this stays false and
            // common audio entries are skipped.
            bool needDwn_commonFile = (paperType == PaperType.试卷) ? !IsExistsFile(paper.CommonPath) : false;

            //无内容和文件则重置状态.
            if (string.IsNullOrEmpty(paper.Content)) {
                // Deleting the file when there is no content forces a fresh download, so Path and
                // Content are rewritten together.
                ClearExistsFile(paper.Path);
                needDwn_packFile = true;
            }

            if (!needDwn_packFile && !needDwn_commonFile) {
                return true;
            }

            // Of this list, only 视频文本包 and 题目公共音频 entries go on, and each only while its own flag
            // is set; all other file types are skipped.
            var allFile = HomeWorkManager.Instance.GetContentFileInfo(hwVo.Id);
            foreach (var info in allFile) {
                switch (info.Type) {
                    case FileType.视频素材:
                        continue;
                    case FileType.音频素材:
                        continue;
                    case FileType.视频文本包:
                        if (!needDwn_packFile) continue;
                        break;
                    case FileType.题目公共音频:
                        if (!needDwn_commonFile) continue;
                        break;
                    default:
                        continue;
                }

                // With the package already present, only a needed common audio entry reaches here,
                // and a copy stored under the Guid in the URL's file name is reused instead of
                // downloading.
                if (!needDwn_packFile && TryGetFile(info.Type, Path.GetFileNameWithoutExtension(info.Url), out var local)) {
                    switch (info.Type) {
                        case FileType.视频文本包:
                            paper.Path = local;
                            break;
                        case FileType.题目公共音频:
                            paper.CommonPath = local;
                            break;
                        default:
                            break;
                    }
                    continue;
                }

                var attachment = new AttachmentEntity {
                    Type= paperType,
                    FileType = info.Type,
                    RemoteFile = new RemoteFileInfo {
                        Type = info.Type,
                        Url = info.Url
                    }
                };

                // One failed download returns false at once, before TaskContentDao.SavePaper is
                // called for this paper.
                var downloadedPath = TaskHelper.DownFile(attachment, out var packageContent);
                if (string.IsNullOrEmpty(downloadedPath)) {
                    return false;
                }

                if (info.Type == FileType.题目公共音频 && needDwn_commonFile) {
                    // The downloaded file name without extension is parsed as a Guid, with
                    // Guid.Empty when it does not parse, and used as the audio id.
                    var musId = Utils.MIVOTOUtils.TryParse(Path.GetFileNameWithoutExtension(downloadedPath), Guid.Empty);
                    paper.CommonPath = TaskManager.Instance.SaveCommonAudio(downloadedPath, musId);
                    continue;
                }

                if (info.Type == FileType.视频文本包 && needDwn_packFile) {
                    paper.Content = packageContent;
                    // SavePackage returns the paper object to keep using; null aborts without
                    // saving the record.
                    paper = TaskManager.Instance.SavePackage(downloadedPath, paper);
                    if (paper == null) {
                        return false;
                    }
                }
            }

            paper.ContentType = paperType;
            TaskContentDao.Instance.SavePaper(paper);
            return true;
        }

        /// <summary>
        /// Paths are relative to Setting.AppDataDir; an empty path or an absent file leaves nothing
        /// to delete.
        /// </summary>
        private void ClearExistsFile(string filePath) {
            if (string.IsNullOrEmpty(filePath)) {
                return;
            }

            var file = Path.Combine(Setting.AppDataDir, filePath);
            if (File.Exists(file)) {
                File.Delete(file);
            }
        }

        /// <summary>
        /// An empty path counts as missing, so a paper that has never stored a file always asks for
        /// a download.
        /// </summary>
        private bool IsExistsFile(string filePath) {
            if (string.IsNullOrEmpty(filePath)) {
                return false;
            }

            var file = Path.Combine(Setting.AppDataDir, filePath);
            if (File.Exists(file)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only names that parse to a non-empty Guid and the two package types can match, for
        /// example "abc" fails before TaskManager is asked; on failure filePath is the empty
        /// string.
        /// </summary>
        private bool TryGetFile(FileType type, string fileName, out string filePath) {
            filePath = string.Empty;
            if (string.IsNullOrEmpty(fileName)) {
                return false;
            }

            var id = Utils.MIVOTOUtils.TryParse(fileName, Guid.Empty);
            if (id == Guid.Empty) {
                return false;
            }

            switch (type) {
                case FileType.视频文本包:
                    return TaskManager.Instance.TryGetPackage(id, out filePath);
                case FileType.题目公共音频:
                    return TaskManager.Instance.TryGetCommonAudio(id, out filePath);
                default:
                    return false;
            }
        }
    }
}
