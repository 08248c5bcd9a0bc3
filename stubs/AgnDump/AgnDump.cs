// Stand-in for AgnDump.exe, the outside tool that dumps an AGN file as XML beside it. Not the real tool:
// a stand-in FS9 file is stored as its XML dump already, so <name>.xml gets its content as it is.
static class AgnDump
{
    static void Main(string[] args)
    {
        string chemin = args[0].Replace('\\', '/');
        System.IO.File.Copy(chemin, System.IO.Path.ChangeExtension(chemin, ".xml"), true);
    }
}
