using DevExpress.Utils.Svg;

namespace SimplePackingDesktop.Properties
{
    /// <summary>The program's images; the art is missing, so each is a blank placeholder.</summary>
    internal static class Resources
    {
        internal static SvgImage undo { get; } = new SvgImage();

        internal static SvgImage redo { get; } = new SvgImage();

        internal static SvgImage security_warningcircled1 { get; } = new SvgImage();

        internal static SvgImage actions_checkcircled { get; } = new SvgImage();
    }
}
