/*
 * Exposes a static SaveToFile method whose body is empty.
 */
namespace General
{
    public class Serializer
    {
        public static void SaveToFile(object item)
        {
        }
    }
}
