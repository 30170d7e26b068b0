using System;

namespace Epic.Release.Distributed.ActionData;

/// <inheritdoc />
[Serializable]
public class RunSystemAssessmentData : IRunSystemAssessmentData
{
    /// <inheritdoc />
    public string Context { get; set; }
}
