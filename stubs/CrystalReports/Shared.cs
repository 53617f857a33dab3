// Stand-in for the Crystal Reports runtime (CrystalDecisions.Shared), which isn't available here.
namespace CrystalDecisions.Shared
{
    public class PrintLayoutSettings
    {
        public enum PrintScaling { Scale, DoNotScale, PasteSize }

        public PrintScaling Scaling { get; set; }
    }

    // Margins in twips, as Crystal Reports takes them.
    public struct PageMargins
    {
        public int leftMargin, topMargin, rightMargin, bottomMargin;

        public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            this.leftMargin = leftMargin;
            this.topMargin = topMargin;
            this.rightMargin = rightMargin;
            this.bottomMargin = bottomMargin;
        }
    }
}
