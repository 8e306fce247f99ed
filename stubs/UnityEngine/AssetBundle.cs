// Stand-in for the Unity engine's AssetBundle and TextAsset. The engine's bundle format can't be had,
// so a bundle here is a zip with one file per asset: a ".json" file is a TextAsset holding its text,
// named without the extension as the engine names an asset, any other file a GameObject named by the
// file's whole name.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }

        public override string ToString() => text;
    }

    public class AssetBundle : Object
    {
        private readonly List<Object> assets = new List<Object>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Read))
            {
                foreach (var entry in zip.Entries.Where(e => e.Name.Length > 0))
                {
                    if (entry.Name.EndsWith(".json"))
                    {
                        using (var reader = new StreamReader(entry.Open()))
                            bundle.assets.Add(new TextAsset(reader.ReadToEnd()) { name = Path.GetFileNameWithoutExtension(entry.Name) });
                    }
                    else
                    {
                        bundle.assets.Add(new GameObject(entry.Name));
                    }
                }
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object =>
            assets.OfType<T>().FirstOrDefault(asset => asset.name == name);

        public T[] LoadAllAssets<T>() where T : Object => assets.OfType<T>().ToArray();
    }
}
