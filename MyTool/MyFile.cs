using System.IO;
using System.Text;

namespace MyTool
{
    public static class MyFile
    {
        public static void CreateFolderIfNotExists(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        public static void Write(string path, string text, bool append, Encoding encoding)
        {
            using (StreamWriter writer = new StreamWriter(path, append, encoding))
            {
                writer.Write(text);
            }
        }
    }
}
