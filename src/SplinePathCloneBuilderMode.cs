/// <summary>
/// Clone Position Modi
/// </summary>
public enum SplinePathCloneBuilderMode
{
    /// <summary>
    /// Clone Individual
    /// </summary>
    CloneIndividual,
    /// <summary>
    /// Clone Group
    /// </summary>
    CloneGroup
}
