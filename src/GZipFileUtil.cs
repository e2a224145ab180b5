using System.IO;
using System.IO.Compression;

/// <summary>
/// Gzip compression of whole files; the first argument is always the compressed file.
/// </summary>
internal static class GZipFileUtil
{
    /// <summary>
    /// Writes the file at sourcePath, compressed, to gzipPath (replacing what was there).
    /// </summary>
    internal static void CompressFile(string gzipPath, string sourcePath)
    {
        using (FileStream source = File.OpenRead(sourcePath))
        using (FileStream target = File.Create(gzipPath))
        using (GZipStream zip = new GZipStream(target, CompressionMode.Compress))
        {
            source.CopyTo(zip);
        }
    }

    /// <summary>
    /// Writes the content of the compressed file at gzipPath to targetPath.
    /// </summary>
    internal static void DecompressFile(string gzipPath, string targetPath)
    {
        using (FileStream source = File.OpenRead(gzipPath))
        using (GZipStream zip = new GZipStream(source, CompressionMode.Decompress))
        using (FileStream target = File.Create(targetPath))
        {
            zip.CopyTo(target);
        }
    }
}
