/*
 * Holds the process-wide service object that the application starts once. Start calls Init, which
 * registers a Guid field converter with the ORM mapper, then points the 7-Zip wrapper at its
 * native library, and then tries to raise the process priority. The single instance lives in a
 * nested static holder class, so it is built on first access to Instance. The private constructor
 * keeps any other copy from being made. Start calls Init itself, so callers need not call Init
 * first.
 */
using System.Diagnostics;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.ORM.Converter;
using DRAVOFEN.Student.PC.Core.Manager;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 服务类
    /// </summary>
    public class DRAVOFENServer
    {
        #region 初始化必要资源

        /// <summary>
        /// 默认构造函数
        /// </summary>
        private DRAVOFENServer()
        {
        }

        /// <summary>
        /// 服务的单例对象
        /// </summary>
        public static DRAVOFENServer Instance
        {
            get
            {
                // The holder's static readonly field is set once by the runtime's type
                // initializer, so only one instance is ever built, however many threads read
                // Instance.
                return DRAVOFENServerLoader.instance;
            }
        }

        /// <summary>
        /// 初始化必要资源
        /// </summary>
        public void Init()
        {
            // Ties the System.Guid type to the converter obtained from ConverterFactory, so the
            // mapper uses that converter for Guid values.
            ORM.Mapper.RegisterFieldValueConverter(typeof(System.Guid), ConverterFactory.Get(typeof(GuidConverter)));
        }
        #endregion

        #region  开启或停止服务

        /// <summary>
        /// 开启服务
        /// </summary>
        public void Start()
        {
            Init();
            // ZipHelper.TryGetEncrypt needs the library path set here, so this must run before any
            // archive is opened.
            ZipHelper.Init();
            try
            {
                // Setting the priority class can throw, for example without sufficient rights; the
                // empty catch lets startup go on at normal priority.
                Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;
            }
            catch { }
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        private void Stop()
        {
            log.Info("服务正在关闭...");
        }
        #endregion

        #region 日志

        /// <summary>
        /// 日志记录
        /// </summary>
        private static ILogger log = LogManager.GetLogger(typeof(DRAVOFENServer));

        #endregion

        #region 静态的TSKServerLoader对象

        /// <summary>
        /// 静态的TSKServerLoader对象
        /// </summary>
        private static class DRAVOFENServerLoader
        {
            /// <summary>
            /// DRAVOFENServer对象
            /// </summary>
            public readonly static DRAVOFENServer instance = new DRAVOFENServer();
        }
        #endregion
    }
}
