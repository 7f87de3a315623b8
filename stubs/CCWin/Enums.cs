// Stand-in for the CCWin (CSkin) library: only the enum values the project uses.
namespace CCWin
{
    public enum TitleType
    {
        None,
        Title,
        Logo,
        EffectTitle
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal,
        Hover
    }

    public enum RoundStyle
    {
        None,
        All,
        Top
    }
}

namespace CCWin.SkinControl
{
    public enum ArtTextStyle
    {
        None
    }

    public enum DrawStyle
    {
        Img,
        Draw
    }

    public enum StopStates
    {
        Normal,
        Hover,
        Pressed
    }
}
