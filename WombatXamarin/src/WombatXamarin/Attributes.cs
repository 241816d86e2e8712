using System;

namespace WombatXamarin
{
    /// <summary>
    /// Attribute to be used on experiments
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class WombatExperimentAttribute : Attribute
    {
        /// <summary>
        /// Placed on an enum type. ExperimentHelper finds it through the type of each static field
        /// in a settings class.
        /// </summary>
        public readonly int ExperimentId;
        public WombatExperimentAttribute(int id) { ExperimentId = id; }
    }

    /// <summary>
    /// Attribute to be used on experiment options
    /// </summary>
    public class WombatExperimentOptionAttribute : Attribute
    {
        /// <summary>
        /// Placed on that enum's members.
        /// </summary>
        public readonly int OptionId;
        public WombatExperimentOptionAttribute(int id) { OptionId = id; }
    }
}
