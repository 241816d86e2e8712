// Stand-in for Android's Resources: the screen's metrics, and the app's resources found by id. An id
// is looked up among the static fields of the generated Resource classes (Resource.Drawable,
// Resource.String, ...) of the loaded assemblies; its file ships beside that assembly, as
// Resources/drawable/<name>.png or an entry of Resources/values/strings.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        static readonly DisplayMetrics displayMetrics = new DisplayMetrics();
        static readonly Dictionary<int, FieldInfo> found = new Dictionary<int, FieldInfo>();

        public DisplayMetrics DisplayMetrics
        {
            get { return displayMetrics; }
        }

        public string GetString(int id)
        {
            FieldInfo field = Find(id);
            string file = ResourceFile(field, "values", "strings.xml");
            foreach (XElement element in XDocument.Load(file).Root.Elements("string"))
            {
                if ((string)element.Attribute("name") == field.Name)
                {
                    return element.Value;
                }
            }
            throw new NotFoundException("String resource " + field.Name + " is not in " + file);
        }

        public Drawable GetDrawable(int id)
        {
            FieldInfo field = Find(id);
            // Only a PNG in the unqualified drawable folder is read; Android also resolves
            // density-qualified folders and XML drawables.
            string file = ResourceFile(field, "drawable", field.Name + ".png");
            Bitmap bitmap = BitmapFactory.DecodeFile(file);
            if (bitmap == null)
            {
                throw new NotFoundException("Drawable resource " + field.Name + " cannot be decoded from " + file);
            }
            return new BitmapDrawable(bitmap);
        }

        static string ResourceFile(FieldInfo field, string folder, string name)
        {
            string assemblyFolder = System.IO.Path.GetDirectoryName(field.DeclaringType.Assembly.Location);
            return System.IO.Path.Combine(assemblyFolder, "Resources", folder, name);
        }

        static FieldInfo Find(int id)
        {
            lock (found)
            {
                if (!found.TryGetValue(id, out FieldInfo field))
                {
                    field = Search(id);
                    found[id] = field;
                }
                return field;
            }
        }

        static FieldInfo Search(int id)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (type.Name != "Resource")
                    {
                        continue;
                    }
                    foreach (Type kind in type.GetNestedTypes())
                    {
                        foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                        {
                            // The lookup ignores the kind of resource. An id shared by fields of
                            // different kinds or assemblies resolves to whichever comes first in
                            // assembly and type order. Android gives each resource its own id.
                            if (field.FieldType == typeof(int) && (int)field.GetValue(null) == id)
                            {
                                return field;
                            }
                        }
                    }
                }
            }
            throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
