/*
 * Serializes a drawing as a picture area followed by a graphics list through ISerializable.
 * GetObjectData writes the area and then the list, and the deserialization constructor reads them
 * back in that same order.
 */
namespace DrawToolLib
{
    #region using directives
    using System;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Security.Permissions;
    #endregion

    /// <summary>
    /// Base class for storing the data that will be serialized.
    /// </summary>
    [ Serializable ]
    public class DrawDataSerialization : ISerializable
    {
        public DrawDataSerialization()
        {
        }

        public DrawDataSerialization( SerializationInfo info, StreamingContext context )
        {
            // The area is created at zero size before its stored values are loaded into it.
            Area = new PictureArea( new System.Drawing.Size( 0, 0 ) );
            Area.LoadFromStream( info );
            // Load the list
            List = new GraphicsList();
            List.LoadFromStream( info );
        }

        /// <summary>
        /// Callers must hold serialization-formatter permission.
        /// </summary>
        [ SecurityPermissionAttribute( SecurityAction.Demand, SerializationFormatter = true ) ]
        public virtual void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // SAVE area
            Area.SaveToStream( info );

            List.SaveToStream( info );
        }

        public void GetXMLData( XmlDocument doc )
        {
        }

        public PictureArea Area { get; set; }

        public GraphicsList List { get; set; }
    }
}
