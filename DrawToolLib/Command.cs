namespace DrawToolLib
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    ///     <code>Command</code> is the abstract base class for all objects
    ///     that represent a modification to the model.
    /// </summary>
    public abstract class Command
    {
        #region Abstract Methods

        /// <summary>
        /// The target list is passed in on every call, so a command keeps only its own snapshot and
        /// never the list itself.
        /// </summary>
        public abstract void Undo( GraphicsList list );
        public abstract void Redo( GraphicsList list );

        #endregion
    }

    class CommandAdd : Command
    {
        private DrawObject drawObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandAdd"/> class.
        /// </summary>
        /// <param name="drawObject">The draw object.</param>
        public CommandAdd( DrawObject drawObject )
        {
            // Stores a clone so later edits to the live object do not change what Redo adds back.
            this.drawObject = drawObject.Clone();
        }

        /// <summary>
        /// undo
        /// </summary>
        /// <param name="list"></param>
        public override void Undo( GraphicsList list )
        {
            // Assumes the object this command added is still the last one in the list. If other
            // objects were added after it, a different object is removed.
            list.DeleteLastAddedObject();
        }

        
        /// <summary>
        /// 重複操作
        /// </summary>
        /// <param name="list"></param>
        public override void Redo( GraphicsList list )
        {
            list.UnselectAll();
            list.Add( drawObject );
        }
    }

    /// <summary>
    /// 刪除指令
    /// </summary>
    class CommandDelete : Command
    {
        private List<DrawObject> cloneList;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandDelete"/> class.
        /// </summary>
        /// <param name="graphicsList">The list.</param>
        public CommandDelete( GraphicsList graphicsList )
        {
            // Takes a snapshot of the selected objects only, at the time the command is built.
            cloneList = new List<DrawObject>();
            foreach ( DrawObject drawObject in graphicsList.Selection )
            {
                cloneList.Add( drawObject.Clone() );
            }
        }

        /// <summary>
        /// Undo
        /// </summary>
        /// <param name="list"></param>
        public override void Undo( GraphicsList list )
        {
            // Restored objects are appended at the end of the list, not put back at their old
            // positions.
            list.UnselectAll();
            foreach ( DrawObject drawObject in cloneList )
            {
                list.Add( drawObject );
            }
        }


        /// <summary>
        /// 重複操作
        /// </summary>
        /// <param name="list">The list.</param>
        public override void Redo( GraphicsList list )
        {
            int max = list.Count;
            // Walks backwards so RemoveAt does not shift indexes that are still to be visited.
            // Objects are matched by ID, so the clones added back by Undo are found too.
            for ( int i = max - 1; i >= 0; i-- )
            {
                bool foundObject = false;
                DrawObject currentObject = list[ i ];
                foreach ( DrawObject drawObject in cloneList )
                {
                    if ( currentObject.ID == drawObject.ID )
                    {
                        foundObject = true;
                        break;
                    }
                }
                if ( foundObject )
                {
                    list.RemoveAt( i );
                }
            }
        }
    }

    /// <summary>
    /// 刪除全部
    /// </summary>
    class CommandDeleteAll : Command
    {
        private List<DrawObject> cloneList;

        /// <summary>
        /// Initializes a new instance of the CommandDeleteAll class.
        /// </summary>
        /// <param name="graphicsList">The list.</param>
        public CommandDeleteAll( GraphicsList graphicsList )
        {
            cloneList = new List<DrawObject>();
            int max = graphicsList.Count;
            // Cloned in reverse list order, so Undo adds them back reversed: A, B, C comes back as
            // C, B, A.
            for ( int i = max - 1; i >= 0; i-- )
            {
                cloneList.Add( graphicsList[ i ].Clone() );
            }
        }

        public override void Undo( GraphicsList list )
        {
            foreach ( DrawObject drawObject in cloneList )
            {
                list.Add( drawObject );
            }
        }


        public override void Redo( GraphicsList list )
        {
            list.Clear();
        }
    }

    /// <summary>
    /// 新增列表
    /// </summary>
    class CommandAddList : Command
    {
        private List<DrawObject> objectList = new List<DrawObject>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandAddList"/> class.
        /// </summary>
        /// <param name="_list">The draw objects.</param>
        public CommandAddList( List<DrawObject> _list )
        {
            foreach ( DrawObject v in _list )
            {
                objectList.Add( v.Clone() );
            }
        }

        /// <summary>
        /// undo
        /// </summary>
        /// <param name="list"></param>
        public override void Undo( GraphicsList list )
        {
            // Removes as many trailing objects as were added, so this relies on the batch still
            // being at the end of the list.
            list.DeleteLastAddedObjectList( objectList.Count );
        }


        /// <summary>
        /// 重複操作
        /// </summary>
        /// <param name="list"></param>
        public override void Redo( GraphicsList list )
        {
            list.UnselectAll();
            list.AddList( objectList );
        }
    }
}
