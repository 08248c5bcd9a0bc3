// Stand-in for agn2txt.exe, the outside tool that prints an AGN file as text. Not the real tool:
// a stand-in AGN file is stored in its text form, and a stand-in FS9 file as its XML dump (AgnDump's).
using System;
using System.Linq;
using System.Xml.Linq;

static class Agn2txt
{
    static void Main(string[] args)
    {
        string chemin = args[0].Replace('\\', '/');
        string texte = System.IO.File.ReadAllText(chemin);
        if (!texte.StartsWith("<"))
        {
            Console.Out.Write(texte);
        }
        else if (!texte.Contains("<FS9AutogenRect>"))
        {
            Console.Out.WriteLine(args[0] + " is not a supported AGN file");
        }
        else // fichier FS9 fait par Annotator
        {
            string nom = System.IO.Path.GetFileNameWithoutExtension(chemin);
            Console.Out.Write("Location " + nom.Substring(0, nom.Length - 2) + "\r\nVersion 1091777331\r\n");
            foreach (XElement rect in XDocument.Parse(texte).Descendants("FS9AutogenRect"))
            {
                Console.Out.Write("AGNRectangularVegetationFS9 " + string.Join(" ", new[] { "X", "Y", "Width", "Depth" }.Select(b => (string)rect.Element(b))) + "\r\n");
            }
        }
    }
}
