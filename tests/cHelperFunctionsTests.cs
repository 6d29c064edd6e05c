/*
 * xUnit tests that run cHelperFunctions against the file-based shortcut objects: each test makes a
 * fresh temp path, writes through CreateShortcut or a raw BinaryWriter, and checks what
 * GetShortcutpath returns. They cover a round trip, keeping or dropping earlier arguments, and
 * failures that give false or empty strings.
 */
using System;
using System.IO;
using melvatix;
using Xunit;

public class cHelperFunctionsTests
{
    private static string NewPath()
    {
        // The "N" format gives 32 hex digits without hyphens, so each test works on its own file.
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lnk");
    }

    private static void AssertShortcut(string filename, string linkPath, string sDescWanted, string sArgumentsWanted)
    {
        string sDesc;
        string sArguments;
        Assert.Equal(linkPath, cHelperFunctions.GetShortcutpath(filename, out sDesc, out sArguments));
        Assert.Equal(sDescWanted, sDesc);
        Assert.Equal(sArgumentsWanted, sArguments);
    }

    [Fact]
    public void CreateShortcut_ReadsBackTargetAndDescription()
    {
        string filename = NewPath();
        // Quotes and markup in the description check that it comes back unchanged.
        Assert.True(cHelperFunctions.CreateShortcut("tools/app.exe", filename, "<x a=\"1\">hello</x>"));
        AssertShortcut(filename, "tools/app.exe", "<x a=\"1\">hello</x>", string.Empty);
        File.Delete(filename);
    }

    [Fact]
    public void ExistingArguments_KeptOnUpdate_LostOnDelete()
    {
        string filename = NewPath();
        // Written in the stand-in's format, since nothing in the library sets arguments.
        using (BinaryWriter writer = new BinaryWriter(File.Create(filename)))
        {
            // The order must be target, arguments, description, the order in which the shortcut
            // reads them.
            writer.Write("old.exe");
            writer.Write("-x 1");
            writer.Write("old");
        }

        AssertShortcut(filename, "old.exe", "old", "-x 1");

        Assert.True(cHelperFunctions.CreateShortcut("new.exe", filename, "new"));
        // Without the delete flag, the earlier arguments survive the update.
        AssertShortcut(filename, "new.exe", "new", "-x 1");

        Assert.True(cHelperFunctions.CreateShortcut("other.exe", filename, "other", true));
        AssertShortcut(filename, "other.exe", "other", string.Empty);
        File.Delete(filename);
    }

    [Fact]
    public void Failures_ReturnFalseOrEmptyStrings()
    {
        // The random folder is never created, so writing the file there fails and false is
        // expected.
        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "b.lnk");
        Assert.False(cHelperFunctions.CreateShortcut("tools/app.exe", missing, "desc"));

        string filename = NewPath();
        File.WriteAllText(filename, "not a shortcut");
        // This text can't be read as three length-prefixed strings, so all three results are
        // expected to be empty.
        AssertShortcut(filename, string.Empty, string.Empty, string.Empty);
        File.Delete(filename);
    }
}
