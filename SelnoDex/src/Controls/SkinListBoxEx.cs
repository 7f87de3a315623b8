namespace SelnoDex.Controls
{
    /// <summary>
    /// 辅助核算列表框（AuxListBox 中使用）
    /// </summary>
    public class SkinListBoxEx : CCWin.SkinControl.SkinListBox
    {
    }
}
