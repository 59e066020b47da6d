/*
 * Checks ZipfileExpand's return codes: 0 after extracting and overwriting, -1 for a missing or
 * non-zip archive, and -2 for a target under /sys. Each test uses fresh folders under the temp
 * path.
 */
using System.IO;
using System.IO.Compression;
using CALRIVEX.Lib.ZipExpander;
using Xunit;

public class ZipExpandTests
{
    static string NewDir() => Directory.CreateDirectory(Path.GetTempPath() + Path.GetRandomFileName()).FullName;

    static string MakeZip()
    {
        string source = NewDir();
        Directory.CreateDirectory(source + "/sub");
        File.WriteAllText(source + "/top.txt", "new");
        File.WriteAllText(source + "/sub/inner.txt", "inner");
        // Entries are stored relative to source (top.txt, sub/inner.txt), and the zip sits beside
        // the folder rather than inside it.
        ZipFile.CreateFromDirectory(source, source + ".zip");
        return source + ".zip";
    }

    [Fact]
    public void ExtractsAndOverwrites()
    {
        string dir = NewDir();
        // Seeds an old copy so the test proves that extraction overwrites existing files rather
        // than failing.
        File.WriteAllText(dir + "/top.txt", "old");
        Assert.Equal(0, new ZipExpand().ZipfileExpand(MakeZip(), dir));
        Assert.Equal("new", File.ReadAllText(dir + "/top.txt"));
        Assert.Equal("inner", File.ReadAllText(dir + "/sub/inner.txt"));
    }

    [Fact]
    public void MissingOrCorruptArchiveAnswersMinusOne()
    {
        string dir = NewDir();
        File.WriteAllText(dir + "/not.zip", "not a zip");
        Assert.Equal(-1, new ZipExpand().ZipfileExpand(dir + "/missing.zip", dir));
        // A plain-text file named .zip must fail with the same -1 as an absent archive.
        Assert.Equal(-1, new ZipExpand().ZipfileExpand(dir + "/not.zip", dir));
    }

    [Fact]
    public void RefusedFolderAnswersMinusTwo()
    {
        Assert.Equal(-2, new ZipExpand().ZipfileExpand(MakeZip(), "/sys/zipexpand"));
    }
}
