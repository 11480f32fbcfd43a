/*
 * Submits student answers of several kinds and uploads their recordings or attachments. Each
 * upload takes two steps. First a token request (for a homework item, a free phoneme recording or
 * a report attachment) returns an upload ticket. Then Upload passes that ticket and the stream to
 * UpFileManager, whose returned file id becomes the FileToken in the submit request. Text answers
 * are not uploaded; their stream is read as UTF-8 and sent inline. Submit methods that return a
 * value return the id from the server's response.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class AnswerManager : SingletonClass<AnswerManager>
    {
        public void SubmitHearWrite(Answer answer)
        {
            if (answer == null) return;

            var item = new HearWriteAnswer { QuestionID = answer.Id };
            // Recording question types are uploaded and sent as a file token; every other type
            // sends the stream's text as the answer.
            if (answer.QuestType.Value.IsRecording())
            {
                item.FileToken = GetFileToken(answer.LogId, answer.Id, answer.Content);
            }
            else
            {
                item.UserAnswer = GetUserAnswer(answer.Content);
            }

            SubmitHearWriteRequest c = new SubmitHearWriteRequest
            {
                LogID = answer.LogId,
                Items = new[] { item },
            };
            c.Do();
        }

        public Guid SubmitText(Answer ans)
        {
            // Unlike the other Submit methods, this one throws on a null answer or content instead
            // of returning quietly.
            if (ans == null || ans.Content == null) throw new ParamIsEmptyException();
            var req = new SubmitTextRequest { LogId = ans.LogId, TextID = ans.Id, ContentType = ans.TopicType.Value, FileToken = GetFileToken(ans.LogId, ans.Id, ans.Content) };
            var resp = req.Do();
            return resp.Data.Id;
        }

        public Guid SubmitWord(Answer answer)
        {
            if (!answer.TopicType.HasValue) return Guid.Empty;

            var req = new ApiClient.Protocal.Answer.SubmitWordRequest { LogId = answer.LogId, WordID = answer.Id, ContentType = answer.TopicType.Value };
            // The content type decides what goes with the request. Audio uploads the recording,
            // the choice types send only the score, Symbol sends the text answer and the score,
            // and any other type throws.
            switch (answer.TopicType.Value)
            {
                case TopicContentType.Audio:
                    req.FileToken = GetFileToken(answer.LogId, answer.Id, answer.Content);
                    break;
                case TopicContentType.SingleChoice:
                case TopicContentType.MultipleChoice:
                    req.UserScore = answer.UserScore;
                    break;
                case TopicContentType.Symbol:
                    req.UserAnswer = GetUserAnswer(answer.Content);
                    req.UserScore = answer.UserScore;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("不支持的枚举类型");
            }

            var resp = req.Do();
            return resp.Data.Id;
        }

        public string SubmitRead(Answer answer)
        {
            if (answer == null) return string.Empty;
            var logId = answer.LogId;
            // The read item id comes from the answer's Key string, not from Id. Guid.Parse throws
            // on a string that is not a GUID.
            var readId = Guid.Parse(answer.Key);
            if (readId == Guid.Empty) return string.Empty;

            var fileToken = GetFileToken(logId, readId, answer.Content);
            // Returns empty without submitting when no upload token was obtained.
            if (string.IsNullOrEmpty(fileToken)) return string.Empty;

            var req = new SubmitReadRequest
            {
                LogId = answer.LogId,
                ReadID = readId,
                FileToken = fileToken,
            };
            var resp = req.Do();
            return resp?.Data?.Id;
        }

        /// <summary>
        /// 提交字母音素
        /// </summary>
        public string SubmitFreedomSymbol(string symbolId,Stream stream)
        {
            // symbolId must be an integer string, since long.Parse throws otherwise. An id of 0 or
            // a null stream returns empty without any request.
            var id = long.Parse(symbolId);
            if(id==0 || stream==null) return string.Empty;
            var req = new SubmitAlphaRequest()
            {
                Id = id,
                FileToken = GetAlphaFileToken(id,stream)
            };
            var resp = req.Do();
            return resp.Data.Id;
        }

        private string GetUserAnswer(Stream stream)
        {
            if (stream == null) return string.Empty;
            // Disposing the reader also closes the passed stream, so the answer's Content cannot
            // be read again afterwards.
            using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 获取音素自由跟读上传凭据
        /// </summary>
        public string GetAlphaFileToken(long id, Stream fileStream)
        {
            if (id == 0 || fileStream == null) return string.Empty;
            // The server is told the stream's length and a file name built from the id; for
            // example, id 42 gives "42.wav". Reading Length requires a seekable stream.
            var req = new GetAlphaUpFileTokenRequest()
            {
                Id=id,
                FileSize=fileStream.Length,
                FileName = $"{id}.wav"
            };
            var resp =(GetUpFileTokenResponse) req.Do();
            return Upload(resp, fileStream);
        }

        public string GetFileToken(Guid logId, Guid contentId, Stream fileStream)
        {
            if (logId == Guid.Empty || contentId == Guid.Empty || fileStream == null) return string.Empty;
            // Same ticket-then-upload pattern, keyed by log and content id. The file name is the
            // content GUID followed by ".wav".
            var req = new GetUpFileTokenRequest { LogId = logId, TopicId = contentId, FileSize = fileStream.Length, FileName = $"{contentId}.wav" };
            var resp =(GetUpFileTokenResponse) req.Do();
            return Upload(resp, fileStream);
        }

        public string GetAttachToken(string fileName, Stream fileStream)
        {
            if (string.IsNullOrEmpty(fileName) || fileStream == null) return string.Empty;
            var req = new GetReportFileTokenRequest { FileSize = fileStream.Length, FileName = fileName };
            var resp =(GetUpFileTokenResponse) req.Do();
            return Upload(resp, fileStream);
        }

        private string Upload(GetUpFileTokenResponse resp, Stream fileStream)
        {
            // A missing ticket yields an empty string, but a ticket whose upload returns no file
            // id throws ArgumentException. Callers therefore see a non-empty id, an empty string
            // or an exception.
            if (resp == null) return string.Empty;
            var fileId = UpFileManager.Instance.Upload(new UpFileParam
            {
                Biz = resp.Biz,
                Filename = resp.Filename,
                FileStream = fileStream,
                MultipartParams = resp.MultipartParams,
                UploadTarget = resp.UploadTarget,
                UploadUrl = resp.UploadUrl
            });

            if (string.IsNullOrEmpty(fileId)) throw new ArgumentException("上传文件失败");
            return fileId;
        }
    }
}
