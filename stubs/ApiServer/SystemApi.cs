// Stand-in for the API server's system, help and billing services: version check, the client's
// error log, FAQ, feedback with an attachment, the purchase page link, orders and the VIP offer.
// Billing stays unpaid: an order can be placed but is never paid here, so no request makes a
// student a VIP.
using System;
using System.Linq;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Order;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.System;
using DRAVOFEN.Student.PC.Model;

namespace ApiServer
{
    public static class SystemApi
    {
        public const string PRIVILEGE_PAGE = "student/Vip/Privilege";

        public static void Register(Router r)
        {
            r.Map<CheckVersionRequest, VersionResponse>((c, q) => Version(c), true);
            r.Map<PushVersionRequest, VersionResponse>((c, q) => Version(c), true);
            r.Map<SystemLogRequest, EmptyResponse>(Log, true);
            r.Map<FAQListRequest, object>((c, q) => c.State.Faq.OrderBy(p => p.Index).ToList(), true);
            r.Map<GetFeedbackTypesRequest, GetFeedbackTypesResponse>((c, q) => new GetFeedbackTypesResponse { Data = c.State.FeedbackTypes.ToArray() }, true);
            r.Map<GetReportFileTokenRequest, GetUpFileTokenResponse>((c, q) => Ticket(c, q.FileName, 0));
            r.Map<ReportRequest, CommonResponse>(Report);
            r.Map<GetMemberPlanAutoUrlRequest, CommonResponse>((c, q) => new CommonResponse { Code = "200", Message = string.Empty, Data = c.Url(PRIVILEGE_PAGE) });
            r.Map<OrderListRequest, OrderListResponse>(OrderList);
            r.Map<RecommendVipRequest, RecommendVipResponse>(RecommendVip);
            r.Map<PayOrderRequest, PayOrderResponse>(PayOrder);
        }

        private static VersionResponse Version(Call c)
        {
            var v = c.State.Version;
            return new VersionResponse
            {
                LastVersion = v.LastVersion,
                LastClientTitle = v.LastClientTitle,
                LastClientText = v.LastClientText,
                LastClientVersion = v.LastClientVersion,
                AllowMinVersion = v.AllowMinVersion,
                DownloadUrl = c.Url("files/media/" + v.Installer),
                Md5 = string.Empty
            };
        }

        private static EmptyResponse Log(Call c, SystemLogRequest q)
        {
            c.State.SystemLogs.Add(new SystemLog { AppName = q.AppName, Content = q.Content, Type = (int)q.Type, Time = ServerState.Now });
            ApiHost.Print("[client " + q.Type + "] " + q.Content);
            return new EmptyResponse();
        }

        /// <summary>
        /// An upload ticket: the file goes by multipart POST to this server, which answers with
        /// the token the client then submits.
        /// </summary>
        public static GetUpFileTokenResponse Ticket(Call c, string fileName, int biz)
        {
            var ticket = new UploadTicket { ID = Guid.NewGuid().ToString("N"), StudentID = c.Me.ID, FileName = fileName, Time = ServerState.Now };
            c.State.Tickets.Add(ticket);
            return new GetUpFileTokenResponse
            {
                Biz = biz,
                UploadTarget = StorageTypeEnum.Default,
                UploadUrl = c.Url("upload"),
                Filename = fileName,
                MultipartParams = new System.Collections.Generic.Dictionary<string, string> { { "ticket", ticket.ID } }
            };
        }

        /// <summary>
        /// A file the student uploaded with one of their tickets.
        /// </summary>
        public static Upload FindUpload(Call c, string token)
        {
            var upload = c.State.Uploads.FirstOrDefault(p => p.Token == token);
            var ticket = upload == null ? null : c.State.Tickets.FirstOrDefault(t => t.ID == upload.TicketID);
            if (ticket == null || ticket.StudentID != c.Me.ID || c.LoadFile(upload.File) == null)
                throw ServerError.Refused("上传的文件不存在，请重新上传");
            return upload;
        }

        public static byte[] Uploaded(Call c, string token)
        {
            return c.LoadFile(FindUpload(c, token).File);
        }

        private static CommonResponse Report(Call c, ReportRequest q)
        {
            var files = (q.Files ?? new ReportRequest.File[0]).Select(f => FindUpload(c, f.FileToken).File).ToList();
            var feedback = new Feedback
            {
                StudentID = c.Me.ID,
                TypeId = q.TypeId,
                TypeName = q.TypeName,
                Content = q.Content,
                Device = q.Device,
                HwId = q.TaskInfo?.HwId,
                LogId = q.TaskInfo?.LogId ?? Guid.Empty,
                Files = files,
                Time = ServerState.Now
            };
            // A resent report is kept once.
            if (!c.State.Feedback.Any(p => p.StudentID == feedback.StudentID && p.TypeId == feedback.TypeId && p.Content == feedback.Content && p.LogId == feedback.LogId))
                c.State.Feedback.Add(feedback);
            return new CommonResponse { Code = "200", Message = "感谢您的反馈" };
        }

        private static OrderListResponse OrderList(Call c, OrderListRequest q)
        {
            return new OrderListResponse
            {
                Orders = c.State.Orders.Where(p => p.StudentID == c.Me.ID).OrderByDescending(p => p.Time).Select(p =>
                {
                    var product = c.State.Products.First(x => x.ID == p.ProductID);
                    return new OrderItem { ID = p.ID, Title = product.Title, NO = p.NO, Total = product.TotalPrice, Price = product.Price, Time = p.Time, Status = p.Status };
                }).ToArray()
            };
        }

        /// <summary>
        /// The recommended VIP offer, for a student who is not a VIP and has not taken it up yet.
        /// </summary>
        private static RecommendVipResponse RecommendVip(Call c, RecommendVipRequest q)
        {
            var offer = c.State.Products.FirstOrDefault(p => p.Recommend && !c.State.Orders.Any(o => o.StudentID == c.Me.ID && o.ProductID == p.ID));
            if (offer == null || c.State.IsVip(c.Me))
                return new RecommendVipResponse { Url = string.Empty };
            return new RecommendVipResponse
            {
                Content = new FreeContent { ID = offer.ID, Title = offer.Title, Content = offer.Content, TotalPrice = offer.TotalPrice, Price = offer.Price, Discount = offer.Discount },
                Url = c.Url(PRIVILEGE_PAGE)
            };
        }

        /// <summary>
        /// Places an order (one unpaid order per product and student); payment cannot be made
        /// here, so the order stays unpaid and the student's VIP state does not change.
        /// </summary>
        private static PayOrderResponse PayOrder(Call c, PayOrderRequest q)
        {
            var product = c.State.Products.FirstOrDefault(p => p.ID == q.ProID);
            if (product == null)
                throw ServerError.NotFound("商品");
            var order = c.State.Orders.FirstOrDefault(p => p.StudentID == c.Me.ID && p.ProductID == product.ID && p.Status == "待支付");
            if (order == null)
            {
                order = new Order { ID = Guid.NewGuid(), StudentID = c.Me.ID, ProductID = product.ID, NO = DateTime.Now.ToString("yyyyMMddHHmmss") + c.State.Orders.Count.ToString("D4"), Time = ServerState.Now, Status = "待支付" };
                c.State.Orders.Add(order);
            }
            return new PayOrderResponse { ID = order.ID, IsPay = false, Remark = "订单未支付" };
        }
    }
}
