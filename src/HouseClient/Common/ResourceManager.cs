using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace HouseClient.Common
{
    /// <summary>
    /// The images embedded in the program, by their name under the project folder.
    /// </summary>
    public class ResourceManager
    {
        private static Dictionary<string, Image> _images = new Dictionary<string, Image>();

        public static Image GetImage(string name)
        {
            lock (_images)
            {
                Image image;
                if (!_images.TryGetValue(name, out image))
                {
                    Assembly assembly = typeof(ResourceManager).Assembly;
                    using (Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + "." + name))
                    {
                        // A copy, since an image read from a stream needs the stream while it lives.
                        image = new Bitmap(Image.FromStream(stream));
                    }
                    _images.Add(name, image);
                }
                return image;
            }
        }
    }
}
