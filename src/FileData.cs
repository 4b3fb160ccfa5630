/*
 * Holds one file's name with extension and its full byte content.
 */
using System;

namespace WeatherMatePortableInstaller
{
    class FileData
    {
        public String FilenameAndExt { get; set; }

        public Byte[] Data { get; set; }
    }
}
