/*
 * Reply to starting or continuing homework: the log id, a timestamp and an Option block whose
 * HwSetting holds one itemSwitch flag.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    using DRAVOFEN.Student.PC.Model.Entities.Task;
    using Model;
    using global::System;
    using Newtonsoft.Json;

    public class HwLogResponse
    {

        [JsonProperty("id")]
        public string ID { get; set; }

        public Int64 timestamp { get; set; }

        public HwSetting Option { get; set; }
    }

    public class HwSetting
    {
        public bool itemSwitch { get; set; }
    }
}
