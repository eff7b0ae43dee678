// Stand-in for the Glass button control (a styled button), called members only: a plain Button with
// the look settings the program's designer code sets; they are kept but do not change how it is drawn.
using System.Drawing;
using System.Windows.Forms;

namespace Glass
{
    public class GlassButton : Button
    {
        public GlassButton()
        {
            GlowColor = Color.White;
            InnerBorderColor = Color.Black;
            OuterBorderColor = Color.White;
            ShineColor = Color.White;
        }

        public Color GlowColor { get; set; }

        public Color InnerBorderColor { get; set; }

        public Color OuterBorderColor { get; set; }

        public Color ShineColor { get; set; }

        public bool FadeOnFocus { get; set; }
    }
}
