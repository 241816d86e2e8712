using System;

namespace Draronor
{
    /// <summary>
    /// One entry of Loader's catalogue: the content name, the kind of content, when it is loaded, and
    /// how many instances are kept (sound effects that may overlap keep more than one).
    /// </summary>
    public class Asset
    {
        public string Name;
        public Type Type;
        public LoadType LoadType;
        public int Count;

        public Asset(string name, Type type, LoadType loadType, int count)
        {
            Name = name;
            Type = type;
            LoadType = loadType;
            Count = count;
        }
    }
}
