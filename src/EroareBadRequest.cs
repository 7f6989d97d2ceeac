/*
 * Holds four error strings, all null until set, with no logic.
 */
namespace SyraVik
{
    public class EroareBadRequest
    {
        public string TimeStamp { get; set; }
        public string Status { get; set; }
        public string Error { get; set; }
        public string Message { get; set; }
    }
}
