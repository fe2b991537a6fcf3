using System.Drawing;
using System.Windows.Forms;
using Support;

namespace ZIPSelfExtractorMaker
{
    /// <summary>
    /// The base of the program's forms: the program's icon and font.
    /// </summary>
    public class CustomForm : Form
    {
        public CustomForm()
        {
            this.Icon = Resources.document_into;
            this.Font = new Font("Microsoft Sans Serif", 8.25F);
        }
    }

    /// <summary>
    /// A thin sunken separator line.
    /// </summary>
    public class NiceLine : Control
    {
        public NiceLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            this.TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = this.Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y - 1, this.Width, y - 1);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y, this.Width, y);
        }
    }

    /// <summary>
    /// A link label for web and mail addresses, underlined while the mouse is over it.
    /// </summary>
    public class URLLinkLabel : LinkLabel
    {
        public URLLinkLabel()
        {
            this.LinkBehavior = LinkBehavior.HoverUnderline;
        }
    }
}
