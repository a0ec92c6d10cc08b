using System.Collections.Generic;

namespace DrawToolLib
{
    /// <summary>
    /// Move or resize of the selected objects: keeps clones of them before and after.
    /// </summary>
    class CommandChangeState : Command
    {
        private List<DrawObject> listBefore;
        private List<DrawObject> listAfter;

        public CommandChangeState(GraphicsList graphicsList)
        {
            listBefore = FillList(graphicsList);
        }

        /// <summary> Takes the state after the change. </summary>
        public void NewState(GraphicsList graphicsList)
        {
            listAfter = FillList(graphicsList);
        }

        public override void Undo(GraphicsList list)
        {
            ReplaceObjects(list, listBefore);
        }

        public override void Redo(GraphicsList list)
        {
            ReplaceObjects(list, listAfter);
        }

        // Puts clones of the stored objects in place of the objects with the same ID.
        private static void ReplaceObjects(GraphicsList graphicsList, List<DrawObject> list)
        {
            for (int i = 0; i < graphicsList.Count; i++)
            {
                foreach (DrawObject o in list)
                {
                    if (o.ID == graphicsList[i].ID)
                    {
                        graphicsList.Replace(i, o.Clone());
                        break;
                    }
                }
            }
        }

        private static List<DrawObject> FillList(GraphicsList graphicsList)
        {
            List<DrawObject> list = new List<DrawObject>();
            foreach (DrawObject o in graphicsList.Selection)
            {
                list.Add(o.Clone());
            }
            return list;
        }
    }
}
