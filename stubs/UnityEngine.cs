// Bản thay thế đơn giản cho Unity engine: chỉ những thành viên mà các script dùng.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public struct Vector3
    {
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class HideInInspectorAttribute : System.Attribute
    {
    }

    public static class Debug
    {
        /// <summary>
        /// Prints to standard output, unlike Unity, which logs to its console.
        /// </summary>
        public static void Log(object message) => System.Console.Out.WriteLine(message);
        public static void LogError(object message) => System.Console.Error.WriteLine(message);
    }
}

namespace UnityEngine.Splines
{
    public class SplineContainer : MonoBehaviour
    {
    }
}
