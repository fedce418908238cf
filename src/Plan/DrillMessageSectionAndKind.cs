/*
 * Defines bit flags that select message sections, including combined values, and a separate enum
 * for message severity.
 */
namespace DrillProject.Data.Plan
{
    using System;
    using System.ComponentModel;
    using Base;

    [Flags]
    public enum DrillMessageSection
    {
        /// <summary>
        /// 15 sets all four single-bit sections: 1, 2, 4 and 8.
        /// </summary>
        [Description("Все")]
        All = 15,

        [Description("Объекты бурения. Кусты")]
        SourceObjectCluster = 1 << 0,

        [Description("Объекты бурения. Скважины")]
        SourceObjectWell = 1 << 1,

        /// <summary>
        /// Equals 3, so a flag test against it matches either the cluster section or the well
        /// section.
        /// </summary>
        [Description("Объекты бурения. Все")]
        SourceObjectAll = SourceObjectCluster | SourceObjectWell,

        [Description("Формирование плана")]
        BuildPlan = 1 << 2,

        [Description("Работы")]
        ResultWorks = 1 << 3,
    }

    public enum DrillMessageKind
    {
        None,
        Error,
        Warning,
        Information,
    }
}
