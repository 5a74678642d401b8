namespace ASRepository
{
    /// <summary>
    /// The reference databases. Each maps to a connection string: the environment variable
    /// AS_DATABASE_&lt;name&gt;, or by default the file Database/&lt;name&gt;.sqlite beside this
    /// assembly, which is made from the shipped Database/Reference.sql when it is missing.
    /// </summary>
    public enum eDatabase
    {
        Astor,
        AISC
    }
}
