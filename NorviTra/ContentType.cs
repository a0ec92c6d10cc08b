/*
 * Enumerates three content formats: Binary, Xml and Json.
 */
namespace NorviTra 
{
    public enum ContentType
    {
        Binary,Xml,Json
    }
}
