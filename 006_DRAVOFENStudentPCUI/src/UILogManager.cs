/*
 * Writes UI messages at debug level through a logger that is created on the first Log call and
 * reused afterwards.
 */
using DRAVOFEN.Utils;
using DRAVOFEN.Logger;

namespace DRAVOFEN.Student.PC.UI
{
    public class UILogManager : SingletonClass<UILogManager>
    {


        private ILogger log = null;

        public void Log(string msg)
        {
            if (log == null)
            {
                log = LogManager.GetLogger(typeof(UILogManager));
            }
            log.Debug(msg, null);
        }

    }
}
