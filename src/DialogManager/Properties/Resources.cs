using System.Collections.Generic;
using System.Drawing;

namespace DialogManager.Properties
{
    /// <summary>
    /// The images of the dialogs. The image files are not part of the project, so each image is a blank
    /// (transparent) placeholder of the size its name gives (16 or 32 pixels), made once and then reused.
    /// </summary>
    internal static class Resources
    {
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        /// <summary>
        /// Gets the image of the given name, making its blank placeholder the first time.
        /// </summary>
        private static Bitmap GetImage(string name, int size)
        {
            lock (images)
            {
                Bitmap image;
                if (!images.TryGetValue(name, out image))
                {
                    image = new Bitmap(size, size);
                    images[name] = image;
                }
                return image;
            }
        }

        internal static Bitmap buttonUserAccount1 { get { return GetImage("buttonUserAccount1", 32); } }
        internal static Bitmap CalendarClock32 { get { return GetImage("CalendarClock32", 32); } }
        internal static Bitmap ConnectionSettings32 { get { return GetImage("ConnectionSettings32", 32); } }
        internal static Bitmap Copy16 { get { return GetImage("Copy16", 16); } }
        internal static Bitmap Cut16 { get { return GetImage("Cut16", 16); } }
        internal static Bitmap Delete16 { get { return GetImage("Delete16", 16); } }
        internal static Bitmap E_mailAddressExport16 { get { return GetImage("E_mailAddressExport16", 16); } }
        internal static Bitmap E_mailAddressImport16 { get { return GetImage("E_mailAddressImport16", 16); } }
        internal static Bitmap EditCoil16 { get { return GetImage("EditCoil16", 16); } }
        internal static Bitmap EmailAddress16 { get { return GetImage("EmailAddress16", 16); } }
        internal static Bitmap EmailProperties16 { get { return GetImage("EmailProperties16", 16); } }
        internal static Bitmap Help16 { get { return GetImage("Help16", 16); } }
        internal static Bitmap NetworkManagement32 { get { return GetImage("NetworkManagement32", 32); } }
        internal static Bitmap NetworkSettings32 { get { return GetImage("NetworkSettings32", 32); } }
        internal static Bitmap NG16 { get { return GetImage("NG16", 16); } }
        internal static Bitmap OK16 { get { return GetImage("OK16", 16); } }
        internal static Bitmap Paste16 { get { return GetImage("Paste16", 16); } }
        internal static Bitmap ProgramProtection32 { get { return GetImage("ProgramProtection32", 32); } }
        internal static Bitmap WebServer32 { get { return GetImage("WebServer32", 32); } }
    }
}
