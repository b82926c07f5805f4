using System.Drawing;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Bilder der Schaltflächen; blanke Platzhalter.
    /// </summary>
    public static class ButtonImages
    {
        private static Image Blank()
        {
            return new Bitmap(16, 16);
        }

        public static Image PrintImage
        {
            get { return Blank(); }
        }

        public static Image GetCancelImage() { return Blank(); }
        public static Image GetLoginImage() { return Blank(); }
        public static Image CloseImage() { return Blank(); }
        public static Image SaveImage() { return Blank(); }
        public static Image ReportImage() { return Blank(); }
        public static Image cr() { return Blank(); }
        public static Image cq() { return Blank(); }
        public static Image cl() { return Blank(); }
    }
}
