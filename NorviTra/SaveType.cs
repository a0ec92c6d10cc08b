/*
 * Lists three save modes: SaveNew, Save and SaveAs.
 */
namespace NorviTra 
{
    public enum SaveType
    {
        SaveNew,Save,SaveAs
    }
}
