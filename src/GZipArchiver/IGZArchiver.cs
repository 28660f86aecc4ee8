using System.IO; 

namespace GZipArchiver
{
    /// <summary>
    /// Contract for packing a directory into a compressed stream and unpacking it back.
    /// </summary>
    public interface IGZArchiver
    {
    /// <summary>
    /// Сжимает каноническую папку и добавляет выходной поток; 
    /// </summary>
        void Merge(string directoryName, Stream outputSteam);
    /// <summary>
    /// Распаковывает сжатый входной поток в директорию директория
    /// </summary>
        void UnMerge(Stream compressedStream, string directoryName);
    } 
} 
