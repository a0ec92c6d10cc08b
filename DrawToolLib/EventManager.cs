/*
 * Exposes four events (property set, property apply, document dirty and after draw), each paired
 * with a public method that raises it with the caller's sender and arguments. C# lets only the
 * declaring class invoke an event, so other code fires these through the methods.
 */
using System;
namespace DrawToolLib
{
    /// <summary>
    /// Relays property, dirty-document and after-draw notifications. Each raiser checks for null
    /// first, so raising with no subscribers does nothing.
    /// </summary>
    public class EventManager
    {
        public delegate void SetPropertyEventHandler( object sender, PropertyEventArgs e );
        public event SetPropertyEventHandler SetPropertyEvent;

        public delegate void ApplyPropertyEventHandler( object sender, PropertyEventArgs e );
        /// <summary>
        /// Declared with the SetPropertyEventHandler type, whose parameters match
        /// ApplyPropertyEventHandler, and raised by ApplyProperty.
        /// </summary>
        public event SetPropertyEventHandler ApplyPropertyEvent;

        public delegate void DocDirtyEventHandler( object sender, EventArgs e );
        public event DocDirtyEventHandler DocDirtyEvent;

        public void SetProperty( object sender, PropertyEventArgs e )
        {
            if ( SetPropertyEvent != null ) SetPropertyEvent ( sender, e );
        }

        public void ApplyProperty( object sender, PropertyEventArgs e )
        {
            if ( ApplyPropertyEvent != null ) ApplyPropertyEvent( sender, e );
        }

        public void DocDirty( object sender, EventArgs e )
        {
            if ( DocDirtyEvent != null ) DocDirtyEvent( sender, e );
        }

        public delegate void AfterToolDrawEventHandler( object sender, EventArgs e );
        public event AfterToolDrawEventHandler AfterDrawEvent;

        /// <summary>
        /// Handlers run synchronously in the order they subscribed.
        /// </summary>
        public void AfterDraw( object sender, EventArgs e )
        {
            if ( AfterDrawEvent != null ) AfterDrawEvent( sender, e );
        }
    }
}
