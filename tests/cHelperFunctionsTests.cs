using System;
using System.IO;
using melvatix;
using Xunit;

public class cHelperFunctionsTests
{
    private static string NewPath()
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lnk");
    }

    [Fact]
    public void CreateShortcut_ReadsBackTargetAndDescription()
    {
        string filename = NewPath();
        string sDesc;
        string sArguments;

        Assert.True(cHelperFunctions.CreateShortcut("tools/app.exe", filename, "<x a=\"1\">hello</x>"));
        Assert.Equal("tools/app.exe", cHelperFunctions.GetShortcutpath(filename, out sDesc, out sArguments));
        Assert.Equal("<x a=\"1\">hello</x>", sDesc);
        Assert.Equal(string.Empty, sArguments);
        File.Delete(filename);
    }

    [Fact]
    public void ExistingArguments_KeptOnUpdate_LostOnDelete()
    {
        string filename = NewPath();
        string sDesc;
        string sArguments;
        // Written in the stand-in's format, since nothing in the library sets arguments.
        using (BinaryWriter writer = new BinaryWriter(File.Create(filename)))
        {
            writer.Write("old.exe");
            writer.Write("-x 1");
            writer.Write("old");
        }

        Assert.Equal("old.exe", cHelperFunctions.GetShortcutpath(filename, out sDesc, out sArguments));
        Assert.Equal("old", sDesc);
        Assert.Equal("-x 1", sArguments);

        Assert.True(cHelperFunctions.CreateShortcut("new.exe", filename, "new"));
        Assert.Equal("new.exe", cHelperFunctions.GetShortcutpath(filename, out sDesc, out sArguments));
        Assert.Equal("new", sDesc);
        Assert.Equal("-x 1", sArguments);

        Assert.True(cHelperFunctions.CreateShortcut("other.exe", filename, "other", true));
        Assert.Equal("other.exe", cHelperFunctions.GetShortcutpath(filename, out sDesc, out sArguments));
        Assert.Equal("other", sDesc);
        Assert.Equal(string.Empty, sArguments);
        File.Delete(filename);
    }

    [Fact]
    public void Failures_ReturnFalseOrEmptyStrings()
    {
        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "b.lnk");
        Assert.False(cHelperFunctions.CreateShortcut("tools/app.exe", missing, "desc"));

        string filename = NewPath();
        string sDesc;
        string sArguments;
        File.WriteAllText(filename, "not a shortcut");
        Assert.Equal(string.Empty, cHelperFunctions.GetShortcutpath(filename, out sDesc, out sArguments));
        Assert.Equal(string.Empty, sDesc);
        Assert.Equal(string.Empty, sArguments);
        File.Delete(filename);
    }
}
