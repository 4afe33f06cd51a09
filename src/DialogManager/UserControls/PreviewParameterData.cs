/*
 * Plain data holder for an ON day and time and an OFF day and time.
 */
using System;
namespace DialogManager.UserControls
{
    public class PreviewParameterData
    {
        public string ONDay { get; set; }
        public TimeSpan ONTime { get; set; }
        public string OFFDay { get; set; }
        public TimeSpan OFFTime { get; set; }
    }
}
