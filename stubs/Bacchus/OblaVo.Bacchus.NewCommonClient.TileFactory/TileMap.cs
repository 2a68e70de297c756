// Stand-in for the host application's framework: the launchpad tiles a module registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace OblaVo.Bacchus.NewCommonClient.TileFactory
{
    /// <summary>Where a tile's class lives and which module it belongs to.</summary>
    public class TileMapItem
    {
        public TileMapItem(string assemblyName, string typeName, Enum moduleKey)
        {
            AssemblyName = assemblyName;
            TypeName = typeName;
            ModuleKey = moduleKey;
        }

        public string AssemblyName { get; private set; }
        public string TypeName { get; private set; }
        public Enum ModuleKey { get; private set; }

        /// <summary>Creates the tile control.</summary>
        public Control CreateTile()
        {
            Assembly assembly = Assembly.Load(AssemblyName);
            Type type = assembly.GetType(TypeName, true);
            return (Control)Activator.CreateInstance(type);
        }
    }

    /// <summary>Tiles by key, in the order they were added.</summary>
    public class TileMap : IEnumerable<KeyValuePair<string, TileMapItem>>
    {
        private readonly List<KeyValuePair<string, TileMapItem>> mItems = new List<KeyValuePair<string, TileMapItem>>();

        public void Add(TileMapItem item, string key)
        {
            if (item == null || key == null)
            {
                throw new ArgumentNullException(item == null ? "item" : "key");
            }
            mItems.RemoveAll(p => p.Key == key);
            mItems.Add(new KeyValuePair<string, TileMapItem>(key, item));
        }

        public TileMapItem this[string key]
        {
            get
            {
                foreach (KeyValuePair<string, TileMapItem> pair in mItems)
                {
                    if (pair.Key == key)
                    {
                        return pair.Value;
                    }
                }
                return null;
            }
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        public IEnumerator<KeyValuePair<string, TileMapItem>> GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
