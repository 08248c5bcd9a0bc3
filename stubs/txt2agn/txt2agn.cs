// Stand-in for txt2agn.exe, the outside tool that writes an AGN file from its text. Not the real tool:
// a stand-in AGN file is stored in its text form, so <dest>/<name>.agn gets the text as it is.
static class Txt2agn
{
    static void Main(string[] args)
    {
        string source = args[0].Replace('\\', '/');
        string dest = args[1].Replace('\\', '/');
        System.IO.File.Copy(source, System.IO.Path.Combine(dest, System.IO.Path.GetFileNameWithoutExtension(source) + ".agn"), true);
    }
}
