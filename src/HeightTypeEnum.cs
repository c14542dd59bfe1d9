/*
 * Names the two kinds of height the code tells apart: title bars and menus.
 */
namespace changesize
{
    public enum HeightTypeEnum
    {
        Title,
        Menu,
    }
}
