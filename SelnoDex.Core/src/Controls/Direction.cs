/*
 * Names the four sides, top, left, right and bottom.
 */
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
namespace SelnoDex.Core.Controls
{
    public enum Direction
    {
        Top,
        Left,
        Right,
        Bottom
    }
}
