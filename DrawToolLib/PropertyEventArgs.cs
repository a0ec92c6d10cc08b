/*
 * Event data carrying the draw area that raised a property request and whether it came from the
 * right-click menu, plus an Error flag that starts false and that handlers can set.
 */
namespace DrawToolLib
{
    #region Using Directives
    using System;
    #endregion

    public class PropertyEventArgs : EventArgs
    {
        private bool errorFlag;
        private GraphicsProperties properties;
        private bool isRightMenu;

        public PropertyEventArgs( DrawArea _drawarea , bool ismenu)
        { 
            DrawArea   = _drawarea;
            errorFlag   = false;
            isRightMenu = ismenu;
        }



        public bool Error
        {
            get { return errorFlag; }
            set { errorFlag = value; }
        }

        public GraphicsProperties Properties
        {
            get { return properties; }
        }

        public DrawArea DrawArea { get; set; }
        public bool IsRightMenu { get { return isRightMenu; } }
    }
}
