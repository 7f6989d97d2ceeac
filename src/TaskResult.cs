/*
 * Carries an operation's outcome, message and optional payloads. Both the parameterless and
 * message constructors set Success to false; only the bool constructor sets it otherwise.
 */
namespace SyraVik
{
    public class TaskResult
    {
        public TaskResult() : this("") { }
        public string Message { get; set; } = "";

        public TaskResult(string message)
        {
            Message = message;
            Success = false;
        }
        public TaskResult(bool success) => Success = success;
        public bool Success { get; set; }
        public object ExtraData { get; set; }
        public byte[] ByteData { get; set; }
    }
}
