// The program's image resources. Both logos are blank placeholders (Resources/*.png), given as the XImage the
// report code draws.
using PdfSharp.Drawing;

namespace CWHR.Properties
{
    internal static class Resources
    {
        internal static XImage la_sci_sn_california_department_of_fish_and_wi_001
        {
            get { return image("la_sci_sn_california_department_of_fish_and_wi_001"); }
        }

        internal static XImage la_sci_sn_dornero_001
        {
            get { return image("la_sci_sn_dornero_001"); }
        }

        private static XImage image(string name)
        {
            return XImage.FromStream(typeof(Resources).Assembly.GetManifestResourceStream("CWHR.Resources." + name + ".png"));
        }
    }
}
