/*
 * Holds the channel count, selected channel index and ports for logging.
 */
namespace obvilor
{
    public class LoggerModeParameter
    {
        public int cntChannel { get; set; }// = 2 or 1
        public int iStat { get; set; }// = 0 or 1
        public int[] ports { get; set; }
    }
}
