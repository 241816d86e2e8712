/*
 * Converts the two live settings objects held by AppSettingsManager to and from one JSON string
 * with embedded type names. SerializeToString snapshots both objects into a private wrapper.
 * DeserializeFromStringAndRestoreToGame parses a string back, checks each named type through
 * SettingsTypesBinder, and installs the objects only when both are present, then pads the theme
 * arrays. Both methods swallow exceptions and signal failure by returning null or by changing
 * nothing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Draronor
{
    [DataContract]
    public class GameSerializationData
    {
        [DataMember]
        private DraronorSettings DraronorSettings;
        [DataMember]
        private AppSettings AppSettings;

        private GameSerializationData()
        {
        }

        public static void DeserializeFromStringAndRestoreToGame(string s)
        {
            try
            {
                // Replace makes saved collections overwrite constructor defaults. The binder
                // rejects any $type outside the settings types, and that exception, like any other
                // raised while parsing, lands in the empty catch before anything is assigned.
                var data = JsonConvert.DeserializeObject<GameSerializationData>(s,
                    new JsonSerializerSettings
                    {
                        TypeNameHandling = TypeNameHandling.All,
                        ObjectCreationHandling = ObjectCreationHandling.Replace,
                        SerializationBinder = new SettingsTypesBinder()
                    }
                );

                // A save missing either object is ignored, so the two are never installed out of
                // step.
                if (data.AppSettings != null && data.DraronorSettings != null)
                {
                    AppSettingsManager.AppSettings = data.AppSettings;
                    AppSettingsManager.DraronorSettings = data.DraronorSettings;
                    AppSettingsManager.AppSettings.OnDeserialized();
                }
            }
            catch
            {
            }
        }


        public static string SerializeToString()
        {
            try
            {
                if (AppSettingsManager.AppSettings == null || AppSettingsManager.DraronorSettings == null)
                    return null;
                var data = new GameSerializationData();

                data.DraronorSettings = AppSettingsManager.DraronorSettings;
                data.AppSettings = AppSettingsManager.AppSettings;

                // TypeNameHandling.All writes a $type for each object and collection, which the
                // load side needs to rebuild the object-typed values in CurrentGameData.
                return JsonConvert.SerializeObject(data,
                    new JsonSerializerSettings
                    {
                        TypeNameHandling = TypeNameHandling.All,
                        ObjectCreationHandling = ObjectCreationHandling.Replace,
                    }
                );
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Binds only the types that saved settings hold: the game's own, plain values, and arrays,
        /// lists and dictionaries of them.
        /// </summary>
        private class SettingsTypesBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = base.BindToType(assemblyName, typeName);
                if (!IsSettingsType(type))
                    throw new JsonSerializationException("Type not allowed in saved settings: " + typeName);
                return type;
            }

            /// <summary>
            /// Recurses through array elements and List or Dictionary type arguments. For example,
            /// Dictionary&lt;string, List&lt;Guid&gt;&gt; passes because string, List&lt;Guid&gt;
            /// and then Guid all pass, while any other generic type, such as HashSet&lt;int&gt;, is
            /// refused.
            /// </summary>
            private static bool IsSettingsType(Type type)
            {
                if (type.IsArray)
                    return IsSettingsType(type.GetElementType());
                if (type.IsGenericType)
                {
                    var definition = type.GetGenericTypeDefinition();
                    return (definition == typeof(List<>) || definition == typeof(Dictionary<,>))
                        && type.GetGenericArguments().All(IsSettingsType);
                }
                return type.IsPrimitive || type == typeof(string) || type == typeof(Guid) || type == typeof(object)
                    || type.Assembly == typeof(GameSerializationData).Assembly
                    || type.Assembly == typeof(GameCore.Table).Assembly;
            }
        }
    }
}
