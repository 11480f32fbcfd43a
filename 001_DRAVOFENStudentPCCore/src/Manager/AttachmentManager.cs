/*
 * Resolves where an attachment can be found. GetLocalFilePath asks TaskManager for a known local
 * path to a paper package or common audio. GetServerFile asks PaperManager for the remote download
 * information. Both managers are reached through their SingletonClass instances, so results depend
 * on the state those singletons hold.
 */
using System;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    /// <summary>
    /// 附件管理
    /// </summary>
    public class AttachmentManager : SingletonClass<AttachmentManager>
    {
        /// <summary>
        /// 获取文件的地址
        /// </summary>
        /// <param name="ownerID"></param>
        /// <param name="type"></param>
        /// <param name="isCover"></param>
        /// <returns></returns>
        public string GetLocalFilePath(Guid ownerID, FileType type, bool isCover = false)
        {
            // 区域附件 
            var localPath = string.Empty;
            // Only the two file types below have a local lookup; any other type falls through to
            // the empty-string result.
            if (type == FileType.SubjectPaperPackage)
            {
                // With isCover true the lookup is skipped and an empty string is returned, so the
                // caller sees no local copy even when one exists.
                if (!isCover && SingletonClass<TaskManager>.Instance.TryGetPackage(ownerID, out  localPath))
                {
                    return localPath;
                }
            }
            else if (type == FileType.CommonAudio)
            {
                if (!isCover && SingletonClass<TaskManager>.Instance.TryGetCommonAudio(ownerID, out localPath))
                {
                    return localPath;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 获取服务器URL
        /// </summary>
        /// <param name="ownerId"></param>
        /// <param name="pType"></param>
        /// <param name="fType"></param>
        /// <param name="subPaperId"></param>
        /// <returns></returns>
        public RemoteFileInfo GetServerFile(Guid ownerId, PaperType pType, FileType fType, Guid subPaperId)
        {
            // An empty owner id yields null without asking PaperManager.
            if (ownerId == Guid.Empty) return null;
            if (fType == FileType.CommonAudio && pType != PaperType.Listening) return null;//产品要求：这个现在只有听力测试才有服务器文件
            // For CommonAudio, only Listening papers get this far; the paper type and sub-paper id
            // are passed through unchanged.
            return SingletonClass<PaperManager>.Instance.GetPaperDownUrl(ownerId, pType, fType, subPaperId);
        }

    }
}
