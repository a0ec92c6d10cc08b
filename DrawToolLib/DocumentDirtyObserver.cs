namespace DrawToolLib
{
    /// <summary>
    /// Told by GraphicsList when the document changes (usually a control).
    /// </summary>
    public interface DocumentDirtyObserver
    {
        void IsDirty(GraphicsList list);
    }
}
