namespace LabelDesigner
{
    /// <summary>
    /// Defines the serialized layout.
    /// </summary>
    public enum ContentType
    {
        /// <summary>
        /// Binary serialization.
        /// </summary>
        Binary,
        /// <summary>
        /// Xml serialization.
        /// </summary>
        Xml,
        /// <summary>
        /// Json serialization.
        /// </summary>
        Json,
    }
}
