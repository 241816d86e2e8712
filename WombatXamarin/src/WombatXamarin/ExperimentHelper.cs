/*
 * Uses reflection over the static fields of a settings type, first to describe the experiments it
 * declares and later to set those fields from a server answer. A field counts as an experiment
 * when its type carries WombatExperimentAttribute, and the members of that type marked with
 * WombatExperimentOptionAttribute are its options. GetRequestString builds the request text from
 * these. ProcessResponseString maps each returned experiment id to its field and assigns the
 * chosen option. Both methods swallow any exception and keep whatever was done before it.
 */
using System.Collections.Generic;
using System.Reflection;

namespace WombatXamarin
{
    /// <summary>
    /// ExperimentHelper provides static methods on how to construct an experiment opts request
    /// </summary>
    internal static class ExperimentHelper
    {
        /// <summary>
        /// Given the type definition of an experiment settings, create a string representing the settings defined on a type
        /// </summary>
        /// <param name="experimentType">The type whose static fields hold the experiments</param>
        internal static string GetRequestString(System.Type experimentType)
        {
            var result = "";

            try
            {
                foreach (var field in experimentType.GetRuntimeFields())
                {
                    if (field.IsStatic)
                    {
                        // The attribute is read from the field's type, not the field, so two
                        // static fields of the same experiment type are both listed.
                        var typeInfoExperimentInfo = field.FieldType.GetTypeInfo();
                        var experiment = typeInfoExperimentInfo.GetCustomAttribute<WombatExperimentAttribute>();

                        if (experiment != null)
                        {
                            // Example: experiment 3 with options 1 and 2 produces 3_1-2-. and each
                            // further experiment appends its own block.
                            result += experiment.ExperimentId +"_";

                            foreach (var member in typeInfoExperimentInfo.DeclaredMembers)
                            {
                                var experimentOption = member.GetCustomAttribute<WombatExperimentOptionAttribute>();
                                if (experimentOption != null)
                                {
                                    result += experimentOption.OptionId;
                                    result += "-";
                                }
                            }

                            result += ".";
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }
        
        /// <summary>
        /// Given an experiment request string, find and set which experiment options were selected for the user
        /// </summary>
        internal static void ProcessResponseString(string response, System.Type experimentType)
        {
            // Keyed by experiment id; if two fields share an id, the later field in reflection
            // order wins.
            var experimentInfo = new Dictionary<long, FieldInfo>();
            try
            {
                foreach (var field in experimentType.GetRuntimeFields())
                {
                    if (field.IsStatic)
                    {
                        var typeInfoExperimentInfo = field.FieldType.GetTypeInfo();

                        //if we match the expieriment attribute
                        var experiment = typeInfoExperimentInfo.GetCustomAttribute<WombatExperimentAttribute>();
                        if (experiment != null)
                        {
                            experimentInfo[experiment.ExperimentId] = field;
                        }
                    }
                }

                // Each dot-separated entry is read as experimentId-optionId, so 3-2 picks option 2
                // of experiment 3. A part that is not a number, or an entry with no dash, throws
                // and ends processing of the remaining entries.
                var optionStrings = response.Split(new[] { '.' }, System.StringSplitOptions.RemoveEmptyEntries);
                foreach (var option in optionStrings)
                {
                    var split = option.Split('-');
                    long expId = long.Parse(split[0]);
                    long optId = long.Parse(split[1]);
                    // Ids that have no matching field are skipped.
                    if (experimentInfo.ContainsKey(expId))
                    {
                        foreach (var member in experimentInfo[expId].FieldType.GetTypeInfo().DeclaredMembers)
                        {
                            var experimentOption = member.GetCustomAttribute<WombatExperimentOptionAttribute>();
                            if (experimentOption != null && experimentOption.OptionId == optId)
                            {
                                // The target is null because the field is static. The value comes
                                // from Enum.Parse on the member's name, so the option members are
                                // expected to be enum values of the field's type.
                                experimentInfo[expId].SetValue(null, System.Enum.Parse(member.DeclaringType, member.Name));
                                break;
                            }
                        }

                    }
                }
            }
            catch {
            }
        }
    }
}
