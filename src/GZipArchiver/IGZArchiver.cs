using System.IO; 

namespace GZipArchiver
{
    /// <summary>
    /// Contract for packing a directory into a compressed stream and unpacking it back.
    /// </summary>
    public interface IGZArchiver
    {
    /// <summary>
    /// Сжимает папку directoryName и пишет архив в выходной поток.
    /// </summary>
        void Merge(string directoryName, Stream outputStream);
    /// <summary>
    /// Распаковывает сжатый входной поток в папку directoryName.
    /// </summary>
        void UnMerge(Stream compressedStream, string directoryName);
    } 
} 
