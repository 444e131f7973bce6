/*
 * Stores and reads text entries inside a pack file by wrapping UTF-8 text in memory streams for
 * the base class's Add and Extract. The indexer's getter returns null when extraction throws
 * FileNotFoundException. Its setter removes the first entry with that name, if any, before adding
 * the new text.
 */
using System.IO;
using System.Text;
using PritaTia.SSpacker;

namespace EvdaDex.SSstringPacker
{
    public class SSstringPackFile : SSPackFile
    {
        public SSstringPackFile(string fileName) : base(fileName)
        {
        }

        public string this[string innerFileName]
        {
            get
            {
                try
                {
                    return ExtractText(innerFileName);
                }
                catch (System.IO.FileNotFoundException)
                {
                    return null;
                }
            }
            set
            {
                foreach (FileHeader fileHeader in Files)
                {
                    if (fileHeader.Name == innerFileName)
                    {
                        Remove(fileHeader);
                        // Only the first matching header is removed, and breaking right after
                        // Remove stops the loop over Files once an entry is gone.
                        break;
                    }
                }

                AddText(value, innerFileName);
            }
        }

        public void AddText(string text, string innerFileName)
        {
            Add(new System.IO.MemoryStream(UTF8Encoding.UTF8.GetBytes(text)), innerFileName);
        }

        public string ExtractText(string innerFileName)
        {
            MemoryStream stream = new MemoryStream();
            Extract(GetHeader(innerFileName), stream);
            // Rewinding makes the reader start at the first extracted byte rather than wherever
            // writing stopped.
            stream.Position = 0;
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
