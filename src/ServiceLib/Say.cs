/*
 * Provides one static method that returns the same fixed greeting text on every call.
 */
namespace ServiceLib
{
    public class Say
    {
        public static string SayHello()
        {
            return "Hello World";
        }
    }
}
